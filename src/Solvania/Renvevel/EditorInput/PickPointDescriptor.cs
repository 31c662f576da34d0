/*
 * Value type describing one pick point as a kind, a point on a line and a direction, with two
 * equality tests. IsEqualTo with a Tolerance defers the point and vector comparisons to the
 * geometry types. The one-argument IsEqualTo compares all six coordinates exactly and backs the ==
 * and != operators. Both tests require the kinds to match.
 */
using System;
using System.Runtime.CompilerServices;
using Solvania.Renvevel;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal;
using g = Gcad;
using gs = Solvania.Renvevel;
using c = Gcad.Cmds;

namespace Solvania.Renvevel.EditorInput
{
    using System;
    using System.Runtime.InteropServices;

    using c = Gcad.Cmds;
    using s = Gcad.Runtime.Interop.Services;

    public struct PickPointDescriptor
    {
        private PickPointKind mKind;
        private Point3d mPoint;
        private Vector3d mDirection;
        /// <summary>
        /// Stores the three values as given, without normalizing the direction.
        /// </summary>
        public PickPointDescriptor(PickPointKind kind, Point3d pointOnLine, Vector3d direction)
        {
            this.mKind = kind;
            this.mPoint = pointOnLine;
            this.mDirection = direction;
        }

        public override string ToString()
        {
            return this.ToString(null);
        }

        public string ToString(IFormatProvider provider)
        {
            // Produces "(kind,point,direction)", each part rendered by its own ToString.
            return string.Format("({0},{1},{2})", this.mKind, this.mPoint, this.mDirection);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEqualTo(PickPointDescriptor a, Tolerance tolerance)
        {
            int num;
            if ((this.mKind == a.mKind) && (this.mPoint.IsEqualTo(a.mPoint, tolerance) && this.mDirection.IsEqualTo(a.mDirection, tolerance)))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEqualTo(PickPointDescriptor a)
        {
            int num;
            // Exact comparison: a point of (1,2,3) against (1,2,3.0000001) is unequal here, though
            // the tolerance overload may accept it. Any NaN coordinate makes the result false,
            // even against the same descriptor.
            if ((this.mKind == a.mKind) && ((this.mPoint.X == a.mPoint.X) && ((this.mPoint.Y == a.mPoint.Y) && ((this.mPoint.Z == a.mPoint.Z) && ((this.mDirection.X == a.mDirection.X) && ((this.mDirection.Y == a.mDirection.Y) && (this.mDirection.Z == a.mDirection.Z)))))))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// Uses the default value-type hash rather than one computed here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(PickPointDescriptor a, PickPointDescriptor b)
        {
            // Negation of the exact IsEqualTo, so != is true exactly when == is false.
            return (a.IsEqualTo(b) ? 0 : 1) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(PickPointDescriptor a, PickPointDescriptor b)
        {
            return a.IsEqualTo(b);
        }

        public Point3d PointOnLine
        {
            get
            {
                return this.mPoint;
            }
        }

        public Vector3d Direction
        {
            get
            {
                return this.mDirection;
            }
        }

        public PickPointKind Kind
        {
            get
            {
                return this.mKind;
            }
        }
    }
}
