/*
 * Carries the result of a removal from a selection set: the flags, the set after the removal, the
 * removed objects, and native arrays describing the removed indexes and subentity indexes. The
 * constructor wraps each non-null id array in a SelectionSetDelayMarshalled, and all wrappers
 * share one selection-set service. This class stores the index arrays and the service pointer but
 * never reads them itself.
 */
using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.EditorInput
{
    public sealed class SelectionRemovedEventArgs : System.EventArgs, System.IDisposable
    {
        /// <summary>
        /// Gets the modified selection set, that is the selection set after this operation.
        /// </summary>
        public SelectionSet Selection => mSelection;

        /// <summary>
        /// Gets the selection changes caused by this operation.
        /// </summary>
        public SelectionSet RemovedObjects => mRemovedObjects;

        /// <summary>
        /// Gets the selection options that are associated with this operation.
        /// </summary>
        public SelectionFlags Flags => mFlags;

        // Internal constructor
        internal unsafe SelectionRemovedEventArgs(int ssgetFlags, GcEdSelectionSetService* service, ObjectIdArray* selectionSet, ObjectIdArray* subSelectionSet,
            IndexArray* removeIndexes, SubentIndexArray* removeSubentIndeces)
        {
            mFlags = (SelectionFlags)ssgetFlags;
            // The full set is wrapped with false and the removed objects with true.
            // SelectionAddedEventArgs pairs its full set and its added objects the same way.
            if (selectionSet != null)
                mSelection = new SelectionSetDelayMarshalled(selectionSet, service, false);
            // A null subSelectionSet leaves RemovedObjects null, so handlers must check it before
            // use.
            if (subSelectionSet != null)
                mRemovedObjects = new SelectionSetDelayMarshalled(subSelectionSet, service, true);
            // Only the pointers are kept; the arrays they point to are not copied into managed
            // memory.
            mpRemoveIndces = removeIndexes;
            m_pRemoveSubentIndeces = removeSubentIndeces;
            mSelSetService = service;
        }

        private SelectionFlags mFlags;
        private SelectionSetDelayMarshalled mSelection = null;
        private SelectionSetDelayMarshalled mRemovedObjects = null;
        private unsafe IndexArray* mpRemoveIndces;
        private unsafe SubentIndexArray* m_pRemoveSubentIndeces;
        private unsafe GcEdSelectionSetService* mSelSetService;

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
            System.GC.KeepAlive(this);
        }
    }
}
