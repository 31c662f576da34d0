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

    /// <summary>
    /// Result of an entity prompt: the picked object id and the point at which it was picked.
    /// </summary>
    public class PromptEntityResult : PromptResult
    {
        private ObjectId mValue;
        private Point3d mPickPoint;

        public override string ToString()
        {
            return this.ToString(null);
        }

        /// <summary>
        /// Appends "(id,), point" to the base text.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            string str = base.ToString(provider) + string.Format("({0},), {1}", this.mValue, this.mPickPoint);
            GC.KeepAlive(this);
            return str;
        }

        public Point3d PickedPoint
        {
            get
            {
                return this.mPickPoint;
            }
        }

        public ObjectId ObjectId
        {
            get
            {
                return this.mValue;
            }
        }

        internal PromptEntityResult(PromptStatus status, string result, ObjectId value, Point3d pickPoint) : base(status, result)
        {
            this.mValue = value;
            this.mPickPoint = pickPoint;
        }
    }
}
