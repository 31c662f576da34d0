/*
 * Event data for objects added to a selection. It carries the flags, the full selection and the
 * added objects, each wrapped for later conversion. Dispose runs an empty cleanup step and then
 * suppresses finalization.
 */
using System;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class SelectionAddedEventArgs : EventArgs, IDisposable
	{
		SelectionFlags mFlags;

		SelectionSetDelayMarshalled mAddedObjects;

		SelectionSetDelayMarshalled mSelection;

		unsafe GcEdSelectionSetService *mSelSetService = null;

		internal unsafe SelectionAddedEventArgs(int ssgetFlags, GcEdSelectionSetService *service, ObjectIdArray *selectionSet, ObjectIdArray *subSelectionSet)
		{
			mFlags = (SelectionFlags)ssgetFlags;
			// A null native set leaves the matching property null; the sub-selection set is
			// wrapped with true as the last argument and the full selection with false.
			if (selectionSet != null)
				mSelection = new SelectionSetDelayMarshalled(selectionSet, service, false);
			if (subSelectionSet != null)
				mAddedObjects = new SelectionSetDelayMarshalled(subSelectionSet, service, true);
			mSelSetService = service;
		}

		public void AddSubEntity(SelectedSubObject value)
		{
			// Always throws NotImplementedYet, whatever value is passed.
			throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public SelectionSet AddedObjects => mAddedObjects;

		public SelectionSet Selection => mSelection;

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
