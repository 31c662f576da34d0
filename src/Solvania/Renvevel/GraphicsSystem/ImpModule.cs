/*
 * Each override calls straight through to the native module object from GetImpObj on every use.
 * Name makes a new managed string from the native module name on each read.
 */
using System;

namespace Solvania.Renvevel.GraphicsSystem
{
    /// <summary>A module over the host's runtime module object.</summary>
    public partial class ImpModule
    {
        public override unsafe void Unload() => GetImpObj()->unload();

        public override unsafe void Initialize() => GetImpObj()->initialize();

        public override unsafe void Uninitialize() => GetImpObj()->uninitialize();

        public override unsafe string Name => new string(GetImpObj()->moduleName());

        public override unsafe IntPtr Handle => GetImpObj()->handle();
    }
}
