/*
 * Records an object chosen by a single pick, pairing the base id, method and marker with one
 * pick-point descriptor supplied at construction. Because the descriptor is a struct, PickPoint
 * returns a copy, and nothing here changes the stored value after the constructor.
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

    public sealed class PickPointSelectedObject : SelectedObject
    {
        private PickPointDescriptor mDescriptor;
        /// <summary>
        /// The IntPtr and long overloads store the descriptor identically; only the marker's route
        /// into the base differs.
        /// </summary>
        public PickPointSelectedObject(ObjectId id, SelectionMethod method, IntPtr gsMarker, PickPointDescriptor descriptor) : base(id, method, gsMarker)
        {
            this.mDescriptor = descriptor;
        }

        [Obsolete("Use overload taking IntPtr instead.")]
        public PickPointSelectedObject(ObjectId id, SelectionMethod method, long gsMarker, PickPointDescriptor descriptor) : base(id, method, gsMarker)
        {
            this.mDescriptor = descriptor;
        }

        public sealed override string ToString()
        {
            return this.ToString(null);
        }

        /// <summary>
        /// Appends the descriptor's own text, "(kind,point,direction)", directly after the base
        /// text with no separator.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            string str = base.ToString(provider) + string.Format("{0}", this.mDescriptor);
            GC.KeepAlive(this);
            return str;
        }

        public PickPointDescriptor PickPoint
        {
            get
            {
                return this.mDescriptor;
            }
        }
    }
}
