/*
 * Abstract base for a collection of SelectedObject items reached by index and Count. It builds
 * copy helpers and a text form on top of those two members. FromObjectIds creates a fully
 * marshalled set from ids. In this class Dispose(true) reaches DisposeConcrete, which throws
 * NotImplementedYet.
 */
using System;
using System.Collections;
using System.Text;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
	public abstract class SelectionSet : ICollection, IDisposable
	{
		public abstract ObjectId[] GetObjectIds();

		public abstract IEnumerator GetEnumerator();

		public abstract int Count { get; }

		public abstract SelectedObject this[int index] { get; }

		void ICollection.CopyTo(Array a, int index)
		{
			// Array.SetValue throws InvalidCastException if the target element type cannot hold a
			// SelectedObject.
			for (int i = 0; i < Count; i++)
				a.SetValue(this[i], i + index);
		}

		public void CopyTo(SelectedObject[] array, int index)
		{
			// Writes item i to array[i + index], so Count 3 with index 2 fills slots 2 to 4; a
			// too-small array throws IndexOutOfRangeException after the earlier slots are already
			// written.
			for (int i = 0; i < Count; i++)
				array[i + index] = this[i];
		}

		bool ICollection.IsSynchronized => false;

		object ICollection.SyncRoot => null;

		public static SelectionSet FromObjectIds(ObjectId[] ids)
		{
			// A null array gives a null set, not an empty one.
			if (ids == null)
				return null;

			return new SelectionSetFullyMarshalled(ids);
		}

		public override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("(");
			for (int i = 0; i < Count; i++)
				stringBuilder.Append(this[i].ToString());
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		protected SelectionSet()
		{
		}

		void DisposeConcrete()
		{
			throw new Valrolio.Quavirel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		protected virtual void Dispose(bool disposing)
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
