/*
 * Carries one point-monitor callback's data to managed handlers. The constructor stores the native
 * input, monitor-result and monitor pointers and wraps the input as an InputPointContext, which is
 * the only part exposed. That context reads the native input record on each access, so it is
 * usable only while the callback's pointers are valid.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

using Rtm = Valrolio.Quavirel.Runtime;
using Gem = Valrolio.Quavirel.GraphicsSystem;

namespace Valrolio.Quavirel.EditorInput
{
    public sealed class PointMonitorEventArgs : EventArgs, IDisposable
    {
        private void DisposeConcrete()
        {
            throw new Valrolio.Quavirel.Runtime.Exception(Rtm.ErrorStatus.NotImplementedYet);
        }

        unsafe internal PointMonitorEventArgs(Gem.GcEdInputPoint* pInputParams, Gem.GcEdInputPointMonitorResult* pResultParams, Gem.GcMgPointMonitor* pMonitor)
        {
            mpMonitor = pMonitor;
            mpInputParams = pInputParams;
            mpResultParams = pResultParams;
            // Created once here, so every read of Context returns the same wrapper.
            mpContext = new InputPointContext(mpInputParams);
        }

        public InputPointContext Context
        {
            get
            {
                return mpContext;
            }
        }

        private InputPointContext mpContext;
        private unsafe Gem.GcMgPointMonitor* mpMonitor;
        private unsafe Gem.GcEdInputPoint* mpInputParams;
        private unsafe Gem.GcEdInputPointMonitorResult* mpResultParams;

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeConcrete();
            }
        }

        // Public dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
