using System;

namespace Solvania.Renvevel.GraphicsSystem
{
    public partial class ImpModule
    {
        public override void Unload() => throw new NotImplementedException("see issue: Graphics system: manager, GS module and module wrappers");

        public override void Initialize() => throw new NotImplementedException("see issue: Graphics system: manager, GS module and module wrappers");

        public override void Uninitialize() => throw new NotImplementedException("see issue: Graphics system: manager, GS module and module wrappers");

        public override string Name => throw new NotImplementedException("see issue: Graphics system: manager, GS module and module wrappers");

        public override IntPtr Handle => throw new NotImplementedException("see issue: Graphics system: manager, GS module and module wrappers");
    }
}
