/*
 * Managed records of what a selection picked. SelectedObject holds an object id, the selection
 * method, a graphics-system marker, optional details and optional subentity records.
 * SelectedSubObject holds the same for one subentity path. Each has pick-point, crossing-or-window
 * and fence subclasses that add PickPointDescriptor values. Every class routes ToString() to its
 * own ToString(IFormatProvider), where subclasses write the base text first and their descriptor
 * text after it.
 */
using System;
using System.Text;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Geometry;

namespace Valrolio.Quavirel.EditorInput
{
	public class SelectedObject
	{
		/// <summary>
		/// Kept as int whichever constructor runs; GraphicsSystemMarkerPtr widens it back to a
		/// pointer.
		/// </summary>
		int mGsMarker;

		ObjectId mId;

		SelectionMethod mMethod;

		SelectionDetails mDetails;

		SelectedSubObject[] mSubentities;

		public SelectedObject(ObjectId id, SelectionMethod method, System.IntPtr gsMarker)
		{
			// IntPtr.ToInt32 throws OverflowException when the marker does not fit in 32 bits in a
			// 64-bit process.
			mGsMarker = gsMarker.ToInt32();
			mId = id;
			mMethod = method;
		}

		[Obsolete("Use overload taking IntPtr instead.")]
		public SelectedObject(ObjectId id, SelectionMethod method, long gsMarker)
		{
			// Explicit cast to int, so out-of-range values lose their high bits unless the code
			// runs in a checked context.
			mGsMarker = (int)gsMarker;
			mId = id;
			mMethod = method;
		}

		/// <summary>
		/// In the subentity form, method and marker keep their defaults (the marker is 0), and the
		/// subSelections array is stored without copying.
		/// </summary>
		public SelectedObject(ObjectId id, SelectedSubObject[] subSelections)
		{
			mId = id;
			mSubentities = subSelections;
		}

		public SelectedSubObject[] GetSubentities()
		{
			// Returns the stored array itself, or null when the object was built by a constructor
			// that takes no subentities.
			return mSubentities;
		}

		public override string ToString()
		{
			return ToString(null);
		}

		/// <summary>
		/// This overload is not virtual, so a call through a SelectedObject reference formats only
		/// the base part; the parameterless ToString is virtual and does reach a subclass's own
		/// overload.
		/// </summary>
		public string ToString(IFormatProvider provider)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Opens with "(id,method,marker,details" using each value's own ToString; the provider
			// only reaches the subentity calls.
			stringBuilder.Append(string.Format("({0},{1},{2},{3}", new object[] { mId, mMethod, mGsMarker, mDetails }));
			if (mSubentities != null)
			{
				for (int index = 0; index < mSubentities.Length; ++index)
				{
					// The comma is written even for a null entry, so two subentities with the
					// second one null give "(id,method,marker,details,sub0,)".
					stringBuilder.Append(",");
					SelectedSubObject selectedSubObject = mSubentities[index];
					if (selectedSubObject != null)
						stringBuilder.Append(selectedSubObject.ToString(provider));
				}
			}
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public SelectionDetails OptionalDetails
		{
			get
			{
				return mDetails;
			}
			[Obsolete("This API will be removed in a future release.")]
			set
			{
				mDetails = value;
			}
		}

		[Obsolete("Use GraphicsSystemMarkerPtr instead.")]
		public long GraphicsSystemMarker => mGsMarker;

		public System.IntPtr GraphicsSystemMarkerPtr
		{
			get
			{
				// new IntPtr(int) sign-extends in a 64-bit process, so a marker that came in
				// through the IntPtr constructor comes back with the same value.
				return new System.IntPtr(mGsMarker);
			}
		}

		public SelectionMethod SelectionMethod
		{
			get
			{
				return mMethod;
			}
			[Obsolete("This API will be removed in a future release.")]
			set
			{
				mMethod = value;
			}
		}

		public ObjectId ObjectId => mId;

	}

	/// <summary>
	/// Selected object from a single pick, carrying one descriptor for that pick.
	/// </summary>
	public sealed class PickPointSelectedObject : SelectedObject
	{
		PickPointDescriptor mDescriptor;

		public PickPointSelectedObject(ObjectId id, SelectionMethod method, System.IntPtr gsMarker, PickPointDescriptor descriptor)
			: base(id, method, gsMarker)
		{
			mDescriptor = descriptor;
		}

		[Obsolete("Use overload taking IntPtr instead.")]
		public PickPointSelectedObject(ObjectId id, SelectionMethod method, long gsMarker, PickPointDescriptor descriptor)
			: base(id, method, gsMarker)
		{
			mDescriptor = descriptor;
		}

		public sealed override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			// Writes the base text and then the descriptor's parameterless ToString, for example
			// "(id,method,marker,details)(kind,point,direction)".
			return base.ToString(provider) + string.Format("{0}", mDescriptor);
		}

		public PickPointDescriptor PickPoint => mDescriptor;
	}

	public sealed class CrossingOrWindowSelectedObject : SelectedObject
	{
		/// <summary>
		/// Stays null until SetPickPoints runs, because the public constructors take no
		/// descriptors.
		/// </summary>
		PickPointDescriptor[] mDescriptor;

		public CrossingOrWindowSelectedObject(ObjectId id, SelectionMethod method, System.IntPtr gsMarker)
			: base(id, method, gsMarker)
		{
		}

		[Obsolete("Use overload taking IntPtr instead.")]
		public CrossingOrWindowSelectedObject(ObjectId id, SelectionMethod method, long gsMarker)
			: base(id, method, gsMarker)
		{
		}

		public PickPointDescriptor[] GetPickPoints()
		{
			return mDescriptor;
		}

		public sealed override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Adds an extra outer pair of parentheses, for example
			// "((id,method,marker,details)(k,p,d)(k,p,d))".
			stringBuilder.Append("(");
			stringBuilder.Append(base.ToString(provider));
			PickPointDescriptor[] array = mDescriptor;
			if (array != null)
			{
				for (int index = 0; index < array.Length; index++)
				{
					// Entries follow one another with no separator, and PickPointDescriptor
					// ignores the provider it is given.
					stringBuilder.Append(array[index].ToString(provider));
				}
			}
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		internal void SetPickPoints(PickPointDescriptor[] value)
		{
			// Stores the array as given, replacing any earlier pick points.
			mDescriptor = value;
		}
	}

	public sealed class FenceSelectedObject : SelectedObject
	{
		PickPointDescriptor[] mDescriptor;

		public FenceSelectedObject(ObjectId id, SelectionMethod method, System.IntPtr gsMarker, PickPointDescriptor[] descriptors)
			: base(id, method, gsMarker)
		{
			mDescriptor = descriptors;
		}

		[Obsolete("Use overload taking IntPtr instead.")]
		public FenceSelectedObject(ObjectId id, SelectionMethod method, long gsMarker, PickPointDescriptor[] descriptors)
			: base(id, method, gsMarker)
		{
			mDescriptor = descriptors;
		}

		/// <summary>
		/// Returns the stored array itself, so callers can see and change this object's points.
		/// </summary>
		public PickPointDescriptor[] GetIntersectionPoints()
		{
			return mDescriptor;
		}

		public sealed override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			// Descriptors follow the base text with no separator, and a null array adds nothing.
			return base.ToString(provider) + string.Concat(mDescriptor ?? new PickPointDescriptor[0]);
		}
	}

	/// <summary>
	/// Selection record for one subentity path, the element type returned by
	/// SelectedObject.GetSubentities.
	/// </summary>
	public class SelectedSubObject
	{
		FullSubentityPath mPath;

		SelectionMethod mMethod;

		SelectionDetails mDetails;

		int mGsMarker;

		public SelectedSubObject(FullSubentityPath path, SelectionMethod method, System.IntPtr gsMarker)
		{
			mPath = path;
			mMethod = method;
			// Follows the same OverflowException rule as SelectedObject's IntPtr constructor.
			mGsMarker = gsMarker.ToInt32();
		}

		[Obsolete("Use overload taking IntPtr instead.")]
		public SelectedSubObject(FullSubentityPath path, SelectionMethod method, long gsMarker)
		{
			mPath = path;
			mMethod = method;
			mGsMarker = (int)gsMarker;
		}

		public override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			// Has no surrounding parentheses, unlike SelectedObject, for example "method, marker,
			// details, path", and a null value prints as empty.
			return string.Format("{0}, {1}, {2}, {3}", new object[] { mMethod, mGsMarker, mDetails, mPath });
		}

		[Obsolete("Use GraphicsSystemMarkerPtr instead.")]
		public long GraphicsSystemMarker => mGsMarker;

		public System.IntPtr GraphicsSystemMarkerPtr
		{
			get
			{
				return new System.IntPtr(mGsMarker);
			}
		}

		public SelectionDetails OptionalDetails => mDetails;

		public SelectionMethod SelectionMethod => mMethod;

		public FullSubentityPath FullSubentityPath => mPath;
	}

	public sealed class PickPointSelectedSubObject : SelectedSubObject
	{
		PickPointDescriptor mDescriptor;

		public PickPointSelectedSubObject(FullSubentityPath path, SelectionMethod method, System.IntPtr gsMarker, PickPointDescriptor descriptor)
			: base(path, method, gsMarker)
		{
			mDescriptor = descriptor;
		}

		[Obsolete("Use overload taking IntPtr instead.")]
		public PickPointSelectedSubObject(FullSubentityPath path, SelectionMethod method, long gsMarker, PickPointDescriptor descriptor)
			: base(path, method, gsMarker)
		{
			mDescriptor = descriptor;
		}

		public sealed override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			// Writes the base text and then the descriptor, for example "method, marker, details,
			// path(k,p,d)".
			return base.ToString(provider) + string.Format("{0}", mDescriptor);
		}

		public PickPointDescriptor PickPoint => mDescriptor;
	}

	public sealed class CrossingOrWindowSelectedSubObject : SelectedSubObject
	{
		/// <summary>
		/// Stays null until SetPickPoints runs.
		/// </summary>
		PickPointDescriptor[] mDescriptor;

		public CrossingOrWindowSelectedSubObject(FullSubentityPath path, SelectionMethod method, System.IntPtr gsMarker)
			: base(path, method, gsMarker)
		{
		}

		[Obsolete("Use overload taking IntPtr instead.")]
		public CrossingOrWindowSelectedSubObject(FullSubentityPath path, SelectionMethod method, long gsMarker)
			: base(path, method, gsMarker)
		{
		}

		public PickPointDescriptor[] GetPickPoints()
		{
			return mDescriptor;
		}

		public sealed override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			// Unlike the object-level version, this adds no outer parentheses; a null array adds
			// nothing.
			return base.ToString(provider) + string.Concat(mDescriptor ?? new PickPointDescriptor[0]);
		}

		internal void SetPickPoints(PickPointDescriptor[] value)
		{
			mDescriptor = value;
		}
	}

	public sealed class FenceSelectedSubObject : SelectedSubObject
	{
		PickPointDescriptor[] mDescriptor;

		public FenceSelectedSubObject(FullSubentityPath path, SelectionMethod method, System.IntPtr gsMarker, PickPointDescriptor[] descriptors)
			: base(path, method, gsMarker)
		{
			mDescriptor = descriptors;
		}

		[Obsolete("Use overload taking IntPtr instead.")]
		public FenceSelectedSubObject(FullSubentityPath path, SelectionMethod method, long gsMarker, PickPointDescriptor[] descriptors)
			: base(path, method, gsMarker)
		{
			mDescriptor = descriptors;
		}

		public PickPointDescriptor[] GetIntersectionPoints()
		{
			return mDescriptor;
		}

		public sealed override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			// Descriptors are appended directly after the base text; a null array adds nothing.
			return base.ToString(provider) + string.Concat(mDescriptor ?? new PickPointDescriptor[0]);
		}
	}
}
