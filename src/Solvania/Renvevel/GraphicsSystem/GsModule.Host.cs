using System;

namespace Solvania.Renvevel.GraphicsSystem
{
    public partial class GsModule
    {
        private void addEvent(int eventBit) => throw new NotImplementedException("see issue: Graphics system: manager, GS module and module wrappers");

        private void removeEvent(int eventBit) => throw new NotImplementedException("see issue: Graphics system: manager, GS module and module wrappers");
    }
}
