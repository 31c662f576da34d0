// Stand-in for the sibling managed API (not part of this program): the marshaler between managed
// values and the host's native data: result-buffer chains (a typed value per link; the type code
// says which field holds the value, as the host's DXF group codes and result types do) and
// subentity paths.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.Runtime
{
    public static class Marshaler
    {
        private enum ValueKind { String, Point, Real, Short, Int32, Name, None }

        // Result types of the host's own functions.
        private const int RTREAL = 5001, RTPOINT = 5002, RTSHORT = 5003, RTSTR = 5005, RTENAME = 5006, RT3DPOINT = 5009, RTLONG = 5010;

        private static ValueKind KindOf(int code)
        {
            switch (code)
            {
                case RTREAL: return ValueKind.Real;
                // RTPOINT is the host's 2D point type. This stub reads and writes it as a Point3d
                // with a z value, while the managed API gives a Point2d for it.
                case RTPOINT: case RT3DPOINT: return ValueKind.Point;
                case RTSHORT: return ValueKind.Short;
                case RTSTR: return ValueKind.String;
                case RTENAME: return ValueKind.Name;
                case RTLONG: return ValueKind.Int32;
            }
            // Here 1004 is handled as a string, and codes 310-319 fall through to None, so their
            // links carry no value. The host keeps both as binary chunks.
            if (code == -4 || (code >= 0 && code <= 9) || (code >= 100 && code <= 109) || (code >= 300 && code <= 309)
                || (code >= 410 && code <= 419) || (code >= 430 && code <= 439) || (code >= 470 && code <= 479) || (code >= 999 && code <= 1009))
                return ValueKind.String;
            if ((code >= 10 && code <= 17) || (code >= 110 && code <= 112) || code == 210 || (code >= 1010 && code <= 1013))
                return ValueKind.Point;
            if ((code >= 38 && code <= 59) || (code >= 140 && code <= 149) || (code >= 460 && code <= 469) || (code >= 1014 && code <= 1059))
                return ValueKind.Real;
            if ((code >= 60 && code <= 79) || (code >= 170 && code <= 179) || (code >= 270 && code <= 289) || (code >= 370 && code <= 389)
                || (code >= 400 && code <= 409) || (code >= 1060 && code <= 1070))
                return ValueKind.Short;
            if ((code >= 90 && code <= 99) || (code >= 420 && code <= 429) || (code >= 440 && code <= 459) || code == 1071)
                return ValueKind.Int32;
            if (code == -1 || code == -2 || (code >= 330 && code <= 369))
                return ValueKind.Name;
            return ValueKind.None;
        }

        /// <summary>Whether a link of this type code owns a native string.</summary>
        internal static bool HoldsString(int code) => KindOf(code) == ValueKind.String;

        /// <summary>A native chain holding the values in order; zero for no values.</summary>
        public static unsafe IntPtr TypedValuesToResbuf(TypedValue[] values)
        {
            resbuf* head = null, tail = null;
            foreach (TypedValue value in values ?? new TypedValue[0])
            {
                var link = (resbuf*)Module1.@new((ulong)sizeof(resbuf));
                link->restype = value.TypeCode;
                switch (KindOf(value.TypeCode))
                {
                    case ValueKind.String:
                        link->rstring = (char*)Marshal.StringToHGlobalUni((string)value.Value);
                        break;
                    case ValueKind.Point:
                        var point = (Point3d)value.Value;
                        link->rpoint = new GcGePoint3d { x = point.X, y = point.Y, z = point.Z };
                        break;
                    case ValueKind.Real:
                        link->rreal = Convert.ToDouble(value.Value);
                        break;
                    case ValueKind.Short:
                        link->rint = Convert.ToInt16(value.Value);
                        break;
                    case ValueKind.Int32:
                        link->rlong = Convert.ToInt32(value.Value);
                        break;
                    case ValueKind.Name:
                        link->rlname0 = ((ObjectId)value.Value).OldIdPtr.ToInt64();
                        break;
                }
                if (head == null)
                    head = link;
                else
                    tail->rbnext = link;
                tail = link;
            }
            return (IntPtr)head;
        }

        /// <summary>The values of a native chain, in order; an empty array for a zero pointer.</summary>
        public static unsafe TypedValue[] ResbufToTypedValues(IntPtr chain)
        {
            var values = new List<TypedValue>();
            for (var link = (resbuf*)chain; link != null; link = link->rbnext)
            {
                object value;
                switch (KindOf(link->restype))
                {
                    case ValueKind.String: value = new string(link->rstring); break;
                    case ValueKind.Point: value = new Point3d(link->rpoint.x, link->rpoint.y, link->rpoint.z); break;
                    case ValueKind.Real: value = link->rreal; break;
                    case ValueKind.Short: value = link->rint; break;
                    case ValueKind.Int32: value = link->rlong; break;
                    case ValueKind.Name: value = new ObjectId(new IntPtr(link->rlname0)); break;
                    default: value = null; break;
                }
                values.Add(new TypedValue(link->restype, value));
            }
            return values.ToArray();
        }

        /// <summary>A managed copy of a native subentity path.</summary>
        public static unsafe FullSubentityPath CopyToManagedFullSubentityPath(IntPtr path)
        {
            var native = (GcDbFullSubentPath*)path;
            var ids = new ObjectId[native->m_objectIds.length()];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = new ObjectId(new IntPtr(native->m_objectIds.mpArray[i].m_id));
            }
            return new FullSubentityPath(ids, new IntPtr(native->m_subentIndex));
        }
    }
}
