using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.Runtime;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Geometry;
using GcDb;
using Solvania.Renvevel.EditorInput;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// Context in which input point methods on Editor are called.
    /// This context object is passed to monitors and filters for input points in the Editor.
    /// This context is designed only to be instantiated internally by the host application and is designed to be valid only
    /// while a call to GetPoint (or other methods supporting custom monitors and filters) is active.
    /// </summary>
    ///
    public sealed partial class InputPointContext : System.IDisposable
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
        private unsafe void DisposeInternal()
        {
            // Clearing the pointer makes every later property read pass null to the native
            // helpers.
            mpImp = null;
        }
        public CustomObjectSnapMode[] GetCustomObjectSnapModes()
        {
            // Returns the stored array itself, not a copy.
            return mCustomOsnapModes;
        }

        public CustomObjectSnapMode[] GetCustomObjectSnapOverrides()
        {
            return mCustomOsnapModeOverrides;
        }

        public unsafe string ToolTipText
        {
            get
            {
                // Copies the native tooltip text into a managed string, so the result stays valid
                // after the input point goes away.
                string text = new string(NativePointInputContextExtensions.TooltipText(mpImp));
                System.GC.KeepAlive(this);
                return text;
            }
        }

        public unsafe ObjectSnapMasks ObjectSnapMask
        {
            get
            {
                // The native mask is cast directly, so its bits must line up with ObjectSnapMasks.
                GcDb.OsnapMask mode = NativePointInputContextExtensions.ObjectSnapMask(mpImp);
                System.GC.KeepAlive(this);
                return (ObjectSnapMasks)mode;
            }
        }

        public unsafe ObjectSnapMasks ObjectSnapOverrides
        {
            get
            {
                GcDb.OsnapMask mode = NativePointInputContextExtensions.ObjectSnapOverrides(mpImp);
                System.GC.KeepAlive(this);
                return (ObjectSnapMasks)mode;
            }
        }

        public unsafe PointHistoryBits History
        {
            get
            {
                // The native integer is cast directly to PointHistoryBits, so the bit values must
                // match.
                int hist = NativePointInputContextExtensions.History(mpImp);
                System.GC.KeepAlive(this);
                return (PointHistoryBits)hist;
            }
        }

        public unsafe bool PointComputed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool comp = NativePointInputContextExtensions.PointComputed(mpImp);
                System.GC.KeepAlive(this);
                return comp;
            }
        }

        public unsafe ViewportDraw DrawContext
        {
            get
            {
                // The draw context wrapper is created with false as the second argument, so the
                // native object is assumed to belong to the host.
                ViewportDraw vp = (ViewportDraw)RXObject.Create((System.IntPtr)NativePointInputContextExtensions.DrawContext(mpImp), false);
                System.GC.KeepAlive(this);
                return vp;
            }
        }

        public unsafe Document Document
        {
            get
            {
                // Maps the native document pointer back to the managed Document through the
                // document manager.
                Document doc = Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.LookupDocument(NativePointInputContextExtensions.DocumentPointer(mpImp));
                System.GC.KeepAlive(this);
                return doc;
            }
        }

        /// <summary>
        /// Native input point. It is valid only while the point input call is active, as the class
        /// summary states.
        /// </summary>
        private unsafe GcEdInputPoint *mpImp;
        private Curve3d[] mAlignmentPaths;
        private CustomObjectSnapMode[] mCustomOsnapModes;
        private CustomObjectSnapMode[] mCustomOsnapModeOverrides;
        private FullSubentityPath[] mPickedEntities;
        private FullSubentityPath[] mKeyEntities;
    }
}
