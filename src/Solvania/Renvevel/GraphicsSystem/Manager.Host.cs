using System;

namespace Solvania.Renvevel.GraphicsSystem
{
    public partial class Manager
    {
        private void reactorAddRef(int eventBit) => throw new NotImplementedException("see issue: Graphics system: manager, GS module and module wrappers");

        private void reactorRelease(int eventBit) => throw new NotImplementedException("see issue: Graphics system: manager, GS module and module wrappers");

        internal static unsafe void ReleaseGraphicsKernel(GcGsGraphicsKernel* kernel) => throw new NotImplementedException("see issue: Graphics system: manager, GS module and module wrappers");
    }
}
