/*
 * Wraps a native point-filter result so managed handlers can read its tooltip and read or change
 * its glyph and retry flags. Each property goes straight to the native record on every access and
 * keeps no managed copy. A setter's value is therefore visible to the native side at once, and the
 * wrapped pointer must stay valid while the object is used.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

using Valrolio.Quavirel.Runtime;
using Rtm = Valrolio.Quavirel.Runtime;
using Gem = Valrolio.Quavirel.GraphicsSystem;

namespace Valrolio.Quavirel.EditorInput
{
    public sealed class PointFilterResult : IDisposable
    {
        private void DisposeConcrete()
        {
            throw new Valrolio.Quavirel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        unsafe internal PointFilterResult(Gem.GcEdInputPointFilterResult* @params, Gem.GcMgPointFilter* pFilter)
        {
            mpImp = @params;
            mpFilter = pFilter;
        }

        public unsafe string ToolTipText
        {
            get
            {
                // A null native tooltip yields String.Empty, which is what the String(char*)
                // constructor returns for a null pointer.
                return new string(IntPtr.Zero != new IntPtr(mpImp->getToolTipText()) ? mpImp->getToolTipText() : (char*)0);
            }
        }

        public unsafe bool DisplayObjectSnapGlyph
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mpImp->getDisplayObjectSnapGlyph();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mpImp->setDisplayObjectSnapGlyph(value);
            }
        }

        public unsafe bool Retry
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mpImp->getRetry();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes through immediately; reading Retry afterwards returns whatever the native
                // record now holds.
                mpImp->setRetry(value);
            }
        }

        private unsafe Gem.GcEdInputPointFilterResult* mpImp;
        private unsafe Gem.GcMgPointFilter* mpFilter;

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
