using Solvania.Renvevel.Runtime;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// The result to be computed for given input point context from a call to a point filter.
    /// </summary>

    public sealed class PointFilterResult : System.IDisposable
    {
        /// <summary>
        /// Action to perform when this object is disposed or finalized
        /// </summary>
        /// <param name="disposing">Is true if when disposing, false if finalizing</param>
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
        /// Always throws, so Dispose on a filter result raises an exception instead of returning.
        /// </summary>
        private void DisposeInternal()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Gets the tooltip strings to be displayed on the Editor.
        /// </summary>
        public unsafe string ToolTipText
        {
            get
            {
                // Copies the native tooltip text into a managed string.
                string tooltip = new string(NativeInputPointFilterResultExtensions.InputPointFilterResult_ToolTip(mpImp));
                System.GC.KeepAlive(this);
                return tooltip;
            }
        }

        /// <summary>
        /// Gets or sets a Boolean indicating whether to draw the object snap markers on the Editor.
        /// </summary>
        public unsafe bool DisplayObjectSnapGlyph
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool display = NativeInputPointFilterResultExtensions.InputPointFilterResult_GetDisplayOsnapGlyph(mpImp);
                System.GC.KeepAlive(this);
                return display;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes straight through to the native result, so the host sees the change at
                // once.
                NativeInputPointFilterResultExtensions.InputPointFilterResult_SetDisplayOsnapGlyph(mpImp, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets a Boolean input point reset the filter set.
        /// </summary>
        public unsafe bool Retry
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retry = NativeInputPointFilterResultExtensions.InputPointFilterResult_GetRetry(mpImp);
                System.GC.KeepAlive(this);
                return retry;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes straight through to the native result.
                NativeInputPointFilterResultExtensions.InputPointFilterResult_SetRetry(mpImp, value);
                System.GC.KeepAlive(this);
            }
        }

        internal unsafe PointFilterResult(GcEdInputPointFilterResult* @params, GcMgPointFilter * pFilter)
        {
            mpImp = @params;
            mpFilter = pFilter;
        }

        private unsafe GcEdInputPointFilterResult* mpImp;
        private unsafe GcMgPointFilter* mpFilter;
    }
}
