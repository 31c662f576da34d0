/*
 * Checks that starting the extension application installs the runtime's synchronization context
 * and makes the application services available, and that terminating it puts back the context that
 * was there before. The assembly attribute runs all tests one at a time because they share host
 * state.
 */
using Solvania.Renvevel.ApplicationServices.Core;
using Solvania.Renvevel.Internal;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solvania.Renvevel.Tests
{
    public class StartTests
    {
        [Fact]
        public void InitializeThenTerminateKeepsTheApplicationServices()
        {
            var previous = System.Threading.SynchronizationContext.Current;
            var start = new ExtensionApplication();

            start.Initialize();
            Assert.IsType<Runtime.SynchronizationContext>(System.Threading.SynchronizationContext.Current);
            Assert.NotNull(Application.DocumentManager);
            Assert.NotNull(Application.UserConfigurationManager);
            Assert.NotNull(Application.Publisher);

            start.Terminate();
            Assert.Same(previous, System.Threading.SynchronizationContext.Current);
        }
    }
}
