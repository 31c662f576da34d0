/*
 * Subentity form of the fence selection record: the base keeps the full subentity path, method and
 * marker, and this class keeps the descriptor array passed to its constructor. No member reassigns
 * the array, and GetIntersectionPoints returns that same reference rather than a copy.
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

    public sealed class FenceSelectedSubObject : SelectedSubObject
    {
        private PickPointDescriptor[] mDescriptor;
        /// <summary>
        /// Neither overload validates or copies descriptors; a null argument stays null and is what
        /// GetIntersectionPoints later returns.
        /// </summary>
        public FenceSelectedSubObject(FullSubentityPath path, SelectionMethod method, IntPtr gsMarker, PickPointDescriptor[] descriptors) : base(path, method, gsMarker)
        {
            this.mDescriptor = descriptors;
        }

        [Obsolete("Use overload taking IntPtr instead.")]
        public FenceSelectedSubObject(FullSubentityPath path, SelectionMethod method, long gsMarker, PickPointDescriptor[] descriptors) : base(path, method, gsMarker)
        {
            this.mDescriptor = descriptors;
        }

        public PickPointDescriptor[] GetIntersectionPoints()
        {
            return this.mDescriptor;
        }

        /// <summary>
        /// Routes through the provider overload with a null provider.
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
    }
}
