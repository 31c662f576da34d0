/*
 * Event payload for the end of an entity prompt, holding the result and a native selection set
 * service pointer handed in by the internal constructor. It follows the dispose pattern: Dispose()
 * calls Dispose(true), which runs DisposeManaged, then suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using Solvania.Renvevel;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal;
using g = Gcad;
using gs = Solvania.Renvevel;
using c = Gcad.Cmds;

namespace Solvania.Renvevel.EditorInput
{
    using System;
    using System.Runtime.InteropServices;

    using c = Gcad.Cmds;
    using s = Gcad.Runtime.Interop.Services;

    public sealed class PromptForEntityEndingEventArgs : System.EventArgs, IDisposable
    {
        private PromptEntityResult mResult;
        /// <summary>
        /// Nothing in this class frees this pointer, so its lifetime stays with the code that
        /// supplied it.
        /// </summary>
        private unsafe GcEdSelectionSetService* mpSelSetService;
        public PromptEntityResult Result
        {
            get
            {
                return this.mResult;
            }
        }

        internal unsafe PromptForEntityEndingEventArgs(PromptEntityResult result, GcEdSelectionSetService* service)
        {
            this.mResult = result;
            this.mpSelSetService = service;
        }

        private void DisposeManaged()
        {
        }

        /// <summary>
        /// A false argument skips the managed cleanup step entirely.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
