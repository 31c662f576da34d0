/*
 * Event data for objects removed from a selection. It carries the flags, the full selection, the
 * removed objects and native index arrays for the removed entries. The two sets are wrapped for
 * later conversion, while the index pointers are stored raw. Dispose runs an empty cleanup step
 * and then suppresses finalization.
 */
using System;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class SelectionRemovedEventArgs : EventArgs, IDisposable
	{
		SelectionFlags mFlags;

		SelectionSetDelayMarshalled mSelection;

		SelectionSetDelayMarshalled mRemovedObjects;

		unsafe IndexArray *mpRemoveIndces = null;

		unsafe SubentIndexArray *m_pRemoveSubentIndeces = null;

		unsafe GcEdSelectionSetService *mSelSetService = null;

		internal unsafe SelectionRemovedEventArgs(int ssgetFlags, GcEdSelectionSetService *service, ObjectIdArray *selectionSet, ObjectIdArray *subSelectionSet, IndexArray *removeIndexes, SubentIndexArray *removeSubentIndeces)
		{
			mFlags = (SelectionFlags)ssgetFlags;
			// A null native set leaves Selection or RemovedObjects null; the sub-selection set is
			// wrapped with true and the full selection with false.
			if (selectionSet != null)
				mSelection = new SelectionSetDelayMarshalled(selectionSet, service, false);
			if (subSelectionSet != null)
				mRemovedObjects = new SelectionSetDelayMarshalled(subSelectionSet, service, true);
			mpRemoveIndces = removeIndexes;
			m_pRemoveSubentIndeces = removeSubentIndeces;
			mSelSetService = service;
		}

		public SelectionSet Selection => mSelection;

		public SelectionSet RemovedObjects => mRemovedObjects;

		public SelectionFlags Flags => mFlags;

		void DisposeConcrete()
		{
		}

		protected void Dispose(bool disposing)
		{
			if (disposing)
				DisposeConcrete();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
