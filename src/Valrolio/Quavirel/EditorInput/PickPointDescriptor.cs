/*
 * Value type describing a picked point as a kind tag, a point on the pick line and the line's
 * direction. It has two equality checks. IsEqualTo with a Tolerance compares the point and
 * direction within that tolerance. The tolerance-free IsEqualTo is the one that backs == and !=.
 */
using System;
using Valrolio.Quavirel.Geometry;

namespace Valrolio.Quavirel.EditorInput
{
	public struct PickPointDescriptor
	{
		PickPointKind mKind;

		Point3d mPoint;

		Vector3d mDirection;

		public PickPointDescriptor(PickPointKind kind, Point3d pointOnLine, Vector3d direction)
		{
			mKind = kind;
			mPoint = pointOnLine;
			mDirection = direction;
		}

		public override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			// The provider is not used, and the output is "(kind,point,direction)", built from
			// each field's own ToString.
			return string.Format("({0},{1},{2})", mKind, mPoint, mDirection);
		}

		public bool IsEqualTo(PickPointDescriptor a, Tolerance tolerance)
		{
			// Kind must match exactly; only the point and the direction are compared within the
			// tolerance.
			if (mKind == a.mKind && mPoint.IsEqualTo(a.mPoint, tolerance) && mDirection.IsEqualTo(a.mDirection, tolerance))
				return true;
			else
				return false;
		}

		public bool IsEqualTo(PickPointDescriptor a)
		{
			if (mKind == a.mKind && mPoint == a.mPoint && mDirection == a.mDirection)
				return true;
			else
				return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static bool operator !=(PickPointDescriptor a, PickPointDescriptor b)
		{
			return !a.IsEqualTo(b);
		}

		public static bool operator ==(PickPointDescriptor a, PickPointDescriptor b)
		{
			return a.IsEqualTo(b);
		}

		public Point3d PointOnLine => mPoint;

		public Vector3d Direction => mDirection;

		public PickPointKind Kind => mKind;
	}
}
