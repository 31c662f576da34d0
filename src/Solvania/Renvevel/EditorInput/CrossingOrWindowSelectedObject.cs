/*
 * Represents an object picked by a crossing or window selection, adding an optional array of
 * pick-point descriptors to the base selection data. The array is attached after construction
 * through SetPickPoints. GetPickPoints returns it as-is, and ToString appends each entry to the
 * base text.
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

    public sealed class CrossingOrWindowSelectedObject : SelectedObject
    {
        /// <summary>
        /// Null until SetPickPoints runs, since neither constructor sets it.
        /// </summary>
        private PickPointDescriptor[] mDescriptor;
        public CrossingOrWindowSelectedObject(ObjectId id, SelectionMethod method, IntPtr gsMarker) : base(id, method, gsMarker)
        {
        }

        [Obsolete("Use overload taking IntPtr instead.")]
        public CrossingOrWindowSelectedObject(ObjectId id, SelectionMethod method, long gsMarker) : base(id, method, gsMarker)
        {
        }

        public PickPointDescriptor[] GetPickPoints()
        {
            return this.mDescriptor;
        }

        public sealed override string ToString()
        {
            return this.ToString(null);
        }

        public string ToString(IFormatProvider provider)
        {
            // Builds "(" + base text + each descriptor's text with no separator + ")". For base
            // text B and one descriptor D the result is "(BD)", and a null or empty array gives
            // "(B)".
            StringBuilder builder = new StringBuilder();
            builder.Append("(");
            builder.Append(base.ToString(provider));
            PickPointDescriptor[] descriptorArray;
            int num = 0;
            descriptorArray = this.mDescriptor;
            if (descriptorArray != null && 0 < descriptorArray.Length)
            {
                do
                {
                    builder.Append(this.mDescriptor[num].ToString(provider));
                    num++;
                    descriptorArray = this.mDescriptor;
                }
                while (num < descriptorArray.Length);
            }
            builder.Append(")");
            string str = builder.ToString();
            GC.KeepAlive(this);
            return str;
        }

        /// <summary>
        /// Stores the caller's array reference, so later changes to that array show through
        /// GetPickPoints and ToString.
        /// </summary>
        internal void SetPickPoints(PickPointDescriptor[] value)
        {
            this.mDescriptor = value;
        }
    }
}
