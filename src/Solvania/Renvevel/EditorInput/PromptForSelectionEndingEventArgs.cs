/*
 * Carries the flags and selection set given to handlers when a selection prompt is ending. The
 * constructor turns the raw flag bits into SelectionFlags and wraps the native id array in a
 * SelectionSetDelayMarshalled, which gets the same selection-set service pointer that this object
 * keeps. Disposal follows the usual pattern: the public Dispose routes to Dispose(true) and then
 * suppresses finalization.
 */
using Solvania.Renvevel.Runtime;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.EditorInput
{
    public sealed class PromptForSelectionEndingEventArgs : System.EventArgs, System.IDisposable
    {
        /// <summary>
        /// Adding a sub-element is not implemented yet.
        /// </summary>
        public void AddSubEntity(SelectedSubObject value)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Gets the selection related options according to which the selection set was created.
        /// </summary>
        public SelectionFlags Flags => mFlags;

        /// <summary>
        /// Gets the selection set.
        /// </summary>
        public SelectionSet Selection => mpSelection;

        // Internal constructor
        internal unsafe PromptForSelectionEndingEventArgs(Gcad.PromptStatus returnStatus, int ssgetFlags, GcEdSelectionSetService* service, ObjectIdArray * selectionSet)
        {
            // The int is cast bit for bit, so flag bits with no named SelectionFlags member are
            // kept in the value.
            mFlags = (SelectionFlags)ssgetFlags;
            mpSelection = new SelectionSetDelayMarshalled(selectionSet, service, true);
            mpSelSetService = service;
        }

        private SelectionFlags mFlags;
        private unsafe SelectionSetDelayMarshalled mpSelection;
        private unsafe GcEdSelectionSetService* mpSelSetService;

        private void DisposeInternal()
        {
        }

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
            // KeepAlive keeps this instance reachable until Dispose has finished.
            System.GC.KeepAlive(this);
        }
    }
}
