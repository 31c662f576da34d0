/*
 * Result of a nested entity prompt, extending the entity result with a transform and an array of
 * container ids. Each internal constructor first lets the base fill in the status, object id and
 * pick point. It then converts the native matrix to a Matrix3d and fills the containers from a
 * native list through InitContainers.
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

    public sealed partial class PromptNestedEntityResult : PromptEntityResult
    {
        private Matrix3d mMat;
        /// <summary>
        /// GetContainers hands back this array itself, so callers share it.
        /// </summary>
        private ObjectId[] mContainers;

        public ObjectId[] GetContainers()
        {
            return this.mContainers;
        }

        public sealed override string ToString()
        {
            return this.ToString(null);
        }

        public string ToString(IFormatProvider provider)
        {
            string str = base.ToString(provider) + string.Format("({0},), {1}", this.mMat, this.mContainers);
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

        internal unsafe PromptNestedEntityResult(int retcode, string stringResult, long* name, double* pt, c.ng* xform, resbuf* containers) : base(retcode, stringResult, name, pt)
        {
            // The command-layer constructor takes its transform as c.ng and converts it with
            // GdsMatrixToMgd; the editor constructor below uses GeMatrixToMgd for a GcGeMatrix3d.
            this.mMat = EditorUtilities.GdsMatrixToMgd(xform);
            this.InitContainers(containers);
        }

        internal unsafe PromptNestedEntityResult(Gcad.PromptStatus returnStatus, GcDbObjectId* entPicked, GcGePoint3d* pickPoint, GcGeMatrix3d* xform, resbuf* referenceStack, char* pKeyword) : base(returnStatus, entPicked, pickPoint, pKeyword)
        {
            this.mMat = EditorUtilities.GeMatrixToMgd(xform);
            this.InitContainers(referenceStack);
        }
    }
}
