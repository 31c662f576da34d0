using Solvania.Renvevel.Runtime;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// Parameters for an event raised when a point is being picked by the user in the Editor
    /// and appropriate handlers are notified of attempts to select points, allowing
    /// the result to be altered or completely filtered before it is returned to its
    /// point, displacement, or distance prompting call to the Editor.
    /// </summary>

    public sealed class PointFilterEventArgs : System.EventArgs, System.IDisposable
    {
        /// <summary>
        /// Gets or sets a Boolean value that indicates whether to call next input filter in a chain.
        /// </summary>
        public bool CallNext
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbCallNext;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbCallNext = value;
            }
        }

        /// <summary>
        /// Gets the various results computed for the given input point context.
        /// </summary>
        public PointFilterResult Result => mpResult;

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

        internal unsafe PointFilterEventArgs(GcEdInputPoint * pInputParams, GcEdInputPointFilterResult * pResultParams, GcMgPointFilter* pFilter)
        {
            mpFilter = pFilter;
            mpInputParams = pInputParams;
            mpResultParams = pResultParams;
            mpContext = new Solvania.Renvevel.EditorInput.InputPointContext(mpInputParams);
            // The result wraps the native filter result pointer, so it is only valid while the
            // filter call runs.
            PointFilterResult result = new PointFilterResult(mpResultParams, mpFilter);
            mpResult = result;
            // Both objects were just created with new, so this branch always sets CallNext to true
            // by default.
            if (mpContext != null && result != null)
                mbCallNext = true;
            else
                mbCallNext = false;
        }

        private bool mbCallNext = false;
        private InputPointContext mpContext;
        private PointFilterResult mpResult;
        private unsafe GcMgPointFilter* mpFilter;
        private unsafe GcEdInputPoint* mpInputParams;
        private unsafe GcEdInputPointFilterResult* mpResultParams;
    }
}
