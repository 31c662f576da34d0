using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;

namespace Solvania.Renvevel.Internal
{
    /// <summary>
    /// Defines the entry points for INTERNAL extension module initialization 
    /// and termination.
    /// </summary>
	public class ExtensionApplication : Solvania.Renvevel.Runtime.IExtensionApplication
	{
        public ExtensionApplication()
        {
        }

        /// <summary>
        /// Called upon initialization of INTERNAL extension module.
        /// </summary>
        public virtual void Initialize()
        {
            // The core application must be initialised before the extension loader, which is
            // started second.
            Solvania.Renvevel.ApplicationServices.Core.Application.Initialize();
            Solvania.Renvevel.ApplicationServices.ExtensionLoader.Initialize();
        }

        /// <summary>
        /// Called upon unloading of INTERNAL extension module.
        /// </summary>
        public virtual void Terminate()
        {
            // Shutdown runs in reverse order: the loader stops before the core application cleans
            // up, so loaded extensions never outlive the core.
            Solvania.Renvevel.ApplicationServices.ExtensionLoader.Terminate();
            Solvania.Renvevel.ApplicationServices.Core.Application.CleanUp();
        }
	}
}
