/*
 * Wraps a filter as an array of TypedValue entries. The array is built either from a native resbuf
 * list through Marshaler.ResbufToTypedValues or from a caller's array kept as given.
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

    public sealed class SelectionFilter
    {
        private TypedValue[] mValue;
        internal unsafe SelectionFilter(resbuf* buf)
        {
            this.mValue = gs.Runtime.Marshaler.ResbufToTypedValues(new IntPtr(buf));
        }

        public SelectionFilter(TypedValue[] value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// Returns the stored array, not a copy, so edits by the caller change this filter.
        /// </summary>
        public TypedValue[] GetFilter()
        {
            return this.mValue;
        }
    }
}
