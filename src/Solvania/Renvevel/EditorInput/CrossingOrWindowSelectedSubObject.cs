/*
 * Subentity counterpart of the crossing or window selection record. The base class holds the full
 * subentity path, and this class adds a pick-point descriptor array that stays null until the
 * internal SetPickPoints assigns it.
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

    public sealed class CrossingOrWindowSelectedSubObject : SelectedSubObject
    {
        private PickPointDescriptor[] mDescriptor;
        public CrossingOrWindowSelectedSubObject(FullSubentityPath path, SelectionMethod method, IntPtr gsMarker) : base(path, method, gsMarker)
        {
        }

        [Obsolete("Use overload taking IntPtr instead.")]
        public CrossingOrWindowSelectedSubObject(FullSubentityPath path, SelectionMethod method, long gsMarker) : base(path, method, gsMarker)
        {
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so callers share it with this instance.
        /// </summary>
        public PickPointDescriptor[] GetPickPoints()
        {
            return this.mDescriptor;
        }

        /// <summary>
        /// Delegates to the provider overload with null, so the base class's provider-aware text is
        /// used.
        /// </summary>
        public sealed override string ToString()
        {
            return this.ToString(null);
        }

        public string ToString(IFormatProvider provider)
        {
            string str = base.ToString(provider) + string.Format("{0}", this.mDescriptor);
            GC.KeepAlive(this);
            return str;
        }

        /// <summary>
        /// Internal, so only code in this assembly can attach the descriptors; passing null clears
        /// them again.
        /// </summary>
        internal void SetPickPoints(PickPointDescriptor[] value)
        {
            this.mDescriptor = value;
        }
    }
}
