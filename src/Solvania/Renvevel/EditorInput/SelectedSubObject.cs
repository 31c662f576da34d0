/*
 * Record for one selected subentity: its full subentity path, selection method, graphics system
 * marker and optional details, all fixed at construction or read-only. Both constructors set the
 * path, method and marker. The marker is narrowed to a 32-bit int and widened again when read
 * through GraphicsSystemMarker or GraphicsSystemMarkerPtr.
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

    using c = Gcad.Cmds;
    using s = Gcad.Runtime.Interop.Services;

    public class SelectedSubObject
    {
        private FullSubentityPath mPath;
        private SelectionMethod mMethod;
        private SelectionDetails mDetails;
        private int mGsMarker;
        public SelectedSubObject(FullSubentityPath path, SelectionMethod method, IntPtr gsMarker)
        {
            this.mPath = path;
            this.mMethod = method;
            // ToInt32 throws OverflowException for a 64-bit marker outside the int range.
            this.mGsMarker = gsMarker.ToInt32();
        }

        [Obsolete("Use overload taking IntPtr instead.")]
        public SelectedSubObject(FullSubentityPath path, SelectionMethod method, long gsMarker)
        {
            this.mPath = path;
            this.mMethod = method;
            // The cast is explicit, so a long beyond the int range is narrowed rather than
            // rejected; unchecked, 4294967297 becomes 1.
            this.mGsMarker = (int) gsMarker;
        }

        public override string ToString()
        {
            return this.ToString(null);
        }

        public string ToString(IFormatProvider provider)
        {
            object[] args = new object[4];
            args[0] = this.mMethod;
            args[1] = this.mGsMarker;
            args[2] = this.mDetails;
            args[3] = this.mPath;
            // The text has no surrounding parentheses: "method, marker, details, path". The
            // subclasses and SelectedObject.ToString wrap it or append to it.
            string str = string.Format("{0}, {1}, {2}, {3}", args);
            GC.KeepAlive(this);
            return str;
        }

        [Obsolete("Use GraphicsSystemMarkerPtr instead.")]
        public long GraphicsSystemMarker
        {
            get
            {
                return (long) this.mGsMarker;
            }
        }

        public IntPtr GraphicsSystemMarkerPtr
        {
            get
            {
                IntPtr ptr = new IntPtr(this.mGsMarker);
                // new IntPtr(int) keeps the sign, so a negative stored marker reads back as a
                // negative pointer-sized value.
                GC.KeepAlive(this);
                return ptr;
            }
        }

        public SelectionDetails OptionalDetails
        {
            get
            {
                return this.mDetails;
            }
        }

        public SelectionMethod SelectionMethod
        {
            get
            {
                return this.mMethod;
            }
        }

        public FullSubentityPath FullSubentityPath
        {
            get
            {
                return this.mPath;
            }
        }
    }
}
