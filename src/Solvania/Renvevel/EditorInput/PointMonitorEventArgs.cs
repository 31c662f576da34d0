using Solvania.Renvevel.Runtime;
using System.Runtime.InteropServices;


namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// Parameters for an event raised when a point is picked,
    /// allowing the handler to examine the picked point.
    /// </summary>
    public sealed class PointMonitorEventArgs : System.EventArgs, System.IDisposable
    {
        /// <summary>
        /// Gets the various contextual information about the context in which the input points were picked.
        /// </summary>
        public  InputPointContext Context => mpContext;

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                 DisposeInternal();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Always throws, so Dispose on these args raises an exception.
        /// </summary>
        private void DisposeInternal()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        internal unsafe PointMonitorEventArgs(GcEdInputPoint * pInputParams, GcEdInputPointMonitorResult * pResultParams, GcMgPointMonitor * pMonitor)
        {
            mpMonitor = pMonitor;
            mpInputParams = pInputParams;
            mpResultParams = pResultParams;
            // The context wraps the same native input pointer, so it shares that pointer's
            // lifetime.
            mpContext = new Solvania.Renvevel.EditorInput.InputPointContext(mpInputParams);
        }

        private InputPointContext mpContext;
        private unsafe GcMgPointMonitor* mpMonitor;
        private unsafe GcEdInputPoint* mpInputParams;
        private unsafe GcEdInputPointMonitorResult* mpResultParams;
    }
}
