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

        /// <summary>
        /// From the command layer: the entity name (its first word is the object id) and the pick
        /// point as three doubles. Either may be null when nothing was picked.
        /// </summary>
        internal unsafe PromptEntityResult(int retcode, string stringResult, long* name, double* pt) : base(retcode, stringResult)
        {
            this.mValue = name == null ? ObjectId.Null : new ObjectId(new System.IntPtr(name[0]));
            this.mPickPoint = pt == null ? new Point3d() : new Point3d(pt[0], pt[1], pt[2]);
        }

        /// <summary>
        /// From the editor: the picked object id and point, null when nothing was picked, and the
        /// keyword text.
        /// </summary>
        internal unsafe PromptEntityResult(Gcad.PromptStatus returnStatus, GcDbObjectId* entPicked, GcGePoint3d* pickPoint, char* keyword) : base(returnStatus, keyword)
        {
            this.mValue = entPicked == null ? ObjectId.Null : new ObjectId(new System.IntPtr(entPicked->m_id));
            this.mPickPoint = pickPoint == null ? new Point3d() : new Point3d(pickPoint->x, pickPoint->y, pickPoint->z);
        }
    }
}
