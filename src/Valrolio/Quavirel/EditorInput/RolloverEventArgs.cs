/*
 * Event data for a rollover. Both native subentity paths are converted to managed
 * FullSubentityPath values at construction, so no pointer is kept. Picked is read-only, while
 * handlers may replace Highlighted.
 */
using System;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Geometry;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class RolloverEventArgs : EventArgs
	{
		FullSubentityPath mSubentPath;

		FullSubentityPath mHighlightPath;

		internal unsafe RolloverEventArgs(GcDbFullSubentPath *subEntityPath, GcDbFullSubentPath *highlightPath)
		{
			mSubentPath = Marshaler.CopyToManagedFullSubentityPath((System.IntPtr)subEntityPath);
			mHighlightPath = Marshaler.CopyToManagedFullSubentityPath((System.IntPtr)highlightPath);
		}

		public FullSubentityPath Picked => mSubentPath;

		public FullSubentityPath Highlighted
		{
			get
			{
				return mHighlightPath;
			}
			set
			{
				mHighlightPath = value;
			}
		}
	}
}
