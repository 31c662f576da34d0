/*
 * Holds a transform matrix and an array of container object ids, both read-only through Transform
 * and GetContainers. ToString writes "(" and the matrix, then each container id with no separator,
 * then ")".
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

    public class SelectionDetails
    {
        private Matrix3d mMat;
        private ObjectId[] mContainers;

        /// <summary>
        /// Returns the field itself, so callers share the array with this instance.
        /// </summary>
        public ObjectId[] GetContainers()
        {
            return this.mContainers;
        }

        public override string ToString()
        {
            return this.ToString(null);
        }

        public string ToString(IFormatProvider provider)
        {
            ObjectId[] ids;
            int num;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.AppendFormat("({0}", this.mMat);
            num = 0;
            ids = this.mContainers;
            // For a matrix M and containers [A, B] the loop yields "(MAB)"; with an empty array it
            // yields "(M)".
            if (0 < ids.Length)
            {
                do
                {
                    builder.AppendFormat("{0}", this.mContainers[num]);
                    num++;
                    ids = this.mContainers;
                }
                while (num < ids.Length);
            }
            builder.Append(")");
            string str = builder.ToString();
            GC.KeepAlive(this);
            return str;
        }

        public Matrix3d Transform
        {
            get
            {
                return this.mMat;
            }
        }
    }
}
