/*
 * Base record for one object in a selection: its object id, how it was selected, a graphics system
 * marker held as a 32-bit int, optional selection details and optional subentity selections. The
 * marker constructors set the id, method and marker. The subentity constructor sets only the id
 * and subentities, leaving the marker 0 and the method at its default. ToString joins these fields
 * and each subentity's text into one parenthesized string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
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

    public class SelectedObject
    {
        /// <summary>
        /// Stored as an int; both public marker properties widen it back out, to long or to IntPtr.
        /// </summary>
        private int mGsMarker;
        private ObjectId mId;
        private SelectionMethod mMethod;
        private SelectionDetails mDetails;
        private SelectedSubObject[] mSubentities;

        public SelectedObject(ObjectId id, SelectionMethod method, IntPtr gsMarker)
        {
            // IntPtr.ToInt32 throws OverflowException when a 64-bit marker does not fit in an int.
            this.mGsMarker = gsMarker.ToInt32();
            this.mId = id;
            this.mMethod = method;
        }

        [Obsolete("Use overload taking IntPtr instead.")]
        public SelectedObject(ObjectId id, SelectionMethod method, long gsMarker)
        {
            // Explicit cast: outside a checked context, a value beyond the int range keeps only
            // its low 32 bits, so 4294967297 becomes 1.
            this.mGsMarker = (int) gsMarker;
            this.mId = id;
            this.mMethod = method;
        }

        public SelectedObject(ObjectId id, SelectedSubObject[] subSelections)
        {
            this.mId = id;
            this.mSubentities = subSelections;
        }

        public SelectedSubObject[] GetSubentities()
        {
            return this.mSubentities;
        }

        public override string ToString()
        {
            return this.ToString(null);
        }

        public string ToString(IFormatProvider provider)
        {
            object[] args;
            SelectedSubObject subObject;
            StringBuilder builder = new StringBuilder();
            args = new object[4];
            args[0] = this.mId;
            args[1] = this.mMethod;
            args[2] = this.mGsMarker;
            args[3] = this.mDetails;
            // Opens with "(id,method,marker,details". A null details value formats as an empty
            // field, so a record without details ends in a comma.
            builder.Append(string.Format("({0},{1},{2},{3}", args));
            if (this.mSubentities != null)
            {
                int num;
                num = 0;
                if (0 < this.mSubentities.Length)
                {
                    do
                    {
                        // Every subentity slot adds a comma, even a null one, so two subentities
                        // where the second is null give "(...,S0,)".
                        builder.Append(",");
                        subObject = this.mSubentities[num];
                        if (subObject != null)
                        {
                            builder.Append(subObject.ToString(provider));
                        }
                        num++;
                    }
                    while (num < this.mSubentities.Length);
                }
            }
            builder.Append(")");
            string str = builder.ToString();
            GC.KeepAlive(this);
            return str;
        }

        public SelectionDetails OptionalDetails
        {
            get
            {
                return this.mDetails;
            }
            // The setters are internal, so only this assembly can change the details or method
            // after construction.
            internal set
            {
                this.mDetails = value;
            }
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
                GC.KeepAlive(this);
                return ptr;
            }
        }

        public SelectionMethod SelectionMethod
        {
            get
            {
                return this.mMethod;
            }
            internal set
            {
                this.mMethod = value;
            }
        }

        public ObjectId ObjectId
        {
            get
            {
                return this.mId;
            }
        }
    }
}
