/*
 * Selection set held entirely in managed memory as an ArrayList of SelectedObject items, with the
 * ids gathered from those items on demand.
 */
using System.Collections;
using System.Security.Permissions;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
	sealed partial class SelectionSetFullyMarshalled : SelectionSet
	{
		ArrayList m_imp;

		public override sealed IEnumerator GetEnumerator()
		{
			return m_imp.GetEnumerator();
		}

		public override sealed ObjectId[] GetObjectIds()
		{
			// Builds a new array on each call; an item that is not a SelectedObject throws
			// InvalidCastException.
			ObjectId[] ids = new ObjectId[Count];
			for (int i = 0; i < Count; i++)
				ids[i] = ((SelectedObject)m_imp[i]).ObjectId;
			return ids;
		}

		public override SelectedObject this[int index]
		{
			get
			{
				return (SelectedObject)m_imp[index];
			}
		}

		public override sealed int Count => m_imp.Count;
	}
}
