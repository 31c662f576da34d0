/*
 * Gives a managed, read-only view of a native input-point record held through mpImp. Each property
 * calls the native getter on every read and converts the result: raw snap and history values are
 * cast to flag enums, the draw context is wrapped as a ViewportDraw, and the native document is
 * mapped to its managed Document. Nothing is cached for these, so each value reflects the native
 * record at the moment of access, and mpImp must stay valid while the object is in use. The custom
 * object-snap arrays are returned as the stored arrays themselves.
 */
using System;
using System.Runtime.InteropServices;

using Valrolio.Quavirel.ApplicationServices;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Geometry;
using Valrolio.Quavirel.GraphicsInterface;
using Valrolio.Quavirel.GraphicsSystem;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
    public sealed class InputPointContext : IDisposable
    {
        private unsafe GcEdInputPoint* mpImp;
        private Curve3d[] mAlignmentPaths;
        private CustomObjectSnapMode[] mCustomOsnapModes;
        private CustomObjectSnapMode[] mCustomOsnapModeOverrides;
        private FullSubentityPath[] mPickedEntities;
        private FullSubentityPath[] mKeyEntities;

        private void DisposeConcrete()
        {
            throw new Valrolio.Quavirel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so changes a caller makes to its elements
        /// are seen by later callers; GetCustomObjectSnapOverrides behaves the same way.
        /// </summary>
        public CustomObjectSnapMode[] GetCustomObjectSnapModes()
        {
            return mCustomOsnapModes;
        }

        public CustomObjectSnapMode[] GetCustomObjectSnapOverrides()
        {
            return mCustomOsnapModeOverrides;
        }

        public unsafe String ToolTipText
        {
            get
            {
                // A null native tooltip becomes String.Empty, because the String(char*)
                // constructor returns an empty string for a null pointer; when the text exists,
                // the native getter is called twice.
                return new String(IntPtr.Zero != new IntPtr(mpImp->get_toolTipText()) ? mpImp->get_toolTipText() : (char*)0);
            }
        }

        public unsafe ObjectSnapMasks ObjectSnapMask
        {
            get
            {
                return (ObjectSnapMasks)mpImp->get_snapMode();
            }
        }

        public unsafe ObjectSnapMasks ObjectSnapOverrides
        {
            get
            {
                return (ObjectSnapMasks)mpImp->get_snapOverrides();
            }
        }

        public unsafe PointHistoryBits History
        {
            get
            {
                return (PointHistoryBits)mpImp->get_history();
            }
        }

        public unsafe Boolean PointComputed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mpImp->get_computed();
            }
        }

        public unsafe ViewportDraw DrawContext
        {
            get
            {
                // The native draw context goes through RXObject.Create and is then cast to
                // ViewportDraw, so the cast throws InvalidCastException if the created object is
                // not a ViewportDraw.
                return (ViewportDraw)Runtime.RXObject.Create(new IntPtr(mpImp->get_drawContext()), false);
            }
        }

        public unsafe Document Document
        {
            get
            {
                // Maps the native document back to its managed Document through the application's
                // document manager.
                return ApplicationServices.Core.Application.DocumentManager.LookupDocument(mpImp->get_document());
            }
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                DisposeConcrete();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
