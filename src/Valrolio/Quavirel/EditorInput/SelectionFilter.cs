/*
 * Wraps a list of TypedValue filter entries. They come either from a native resbuf chain converted
 * by Marshaler.ResbufToTypedValues or from a managed array stored as is.
 */
using System;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class SelectionFilter
	{
		TypedValue[] mValue;

		internal unsafe SelectionFilter(resbuf *buf)
		{
			mValue = Marshaler.ResbufToTypedValues(new System.IntPtr(buf));
		}
		public SelectionFilter(TypedValue[] value)
		{
			mValue = value;
		}

		public TypedValue[] GetFilter()
		{
			// Returns the held array, not a copy.
			return mValue;
		}
	}
}
