using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// Event data for objects added during selection. It holds the whole new selection and the
    /// newly added part as separate sets.
    /// </summary>
    public sealed class SelectionAddedEventArgs : System.EventArgs , System.IDisposable
    {
        /// <summary>
        /// Gets the selection flags associated with this selection.
        /// </summary>
        public SelectionFlags Flags => mFlags;

        /// <summary>
        /// Adding a sub-element is not implemented yet.
        /// </summary>
        public void AddSubEntity(SelectedSubObject value)
        {
            // Always throws, so handlers cannot add sub-entities through this event.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Gets the objects newly added to the selection set.
        /// </summary>
        public SelectionSet AddedObjects => mAddedObjects;

        /// <summary>
        /// Gets the complete new selection set value, including items newly added in this input pass.
        /// </summary>
        public SelectionSet Selection => mSelection;

        // Internal constructor
        internal unsafe SelectionAddedEventArgs(int ssgetFlags, GcEdSelectionSetService* service, ObjectIdArray *selectionSet, ObjectIdArray *subSelectionSet)
        {               
            // The native flag integer is cast directly, so its bits must line up with
            // SelectionFlags.
            mFlags = (SelectionFlags)ssgetFlags;
            // A null native array leaves Selection null, so handlers must allow for a missing set.
            if (selectionSet != null)
                mSelection = new SelectionSetDelayMarshalled(selectionSet, service, false);
            // The added objects come from the sub-selection array and are flagged as such. A null
            // array leaves AddedObjects null.
            if (subSelectionSet != null)
                mAddedObjects = new SelectionSetDelayMarshalled(subSelectionSet, service, true);
            mSelSetService = service;
        }

        private SelectionFlags mFlags;
        private SelectionSetDelayMarshalled mAddedObjects = null;
        private SelectionSetDelayMarshalled mSelection = null;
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
            // Keeps the args alive until disposal finishes.
            System.GC.KeepAlive(this);
        }
    }
}
