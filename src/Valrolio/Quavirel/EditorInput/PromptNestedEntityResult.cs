/*
 * Result of a nested-entity prompt that keeps a transform and the container ids on top of the base
 * entity result. It is filled by one of two internal constructors from native data. One converts a
 * raw xform through GdsMatrixToMgd and the other converts a native matrix through GeMatrixToMgd.
 * Both pass the container chain to InitContainers.
 */
using System;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Geometry;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed partial class PromptNestedEntityResult : PromptEntityResult
	{
		Matrix3d mMat;

		ObjectId[] mContainers;

		public ObjectId[] GetContainers()
		{
			// Returns the stored array itself, not a copy, so changes made by the caller show up
			// in this result.
			return mContainers;
		}

		public sealed override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			// Appends "(matrix,), " followed by the container ids joined with no separator; a null
			// container array prints as nothing.
			return base.ToString(provider) + string.Format(provider, "({0},), {1}", mMat, string.Concat(mContainers ?? new ObjectId[0]));
		}

		public Matrix3d Transform => mMat;

		internal unsafe PromptNestedEntityResult(int retcode, string stringResult, long *name, double *pt, xform *xform, resbuf *containers)
			: base(retcode, stringResult, name, pt)
		{
			mMat = EditorUtilities.GdsMatrixToMgd(xform);
			InitContainers(containers);
		}

		internal unsafe PromptNestedEntityResult(Gcad.PromptStatus returnStatus, GcDbObjectId *entPicked, GcGePoint3d *pickPoint, GcGeMatrix3d *xform, resbuf *referenceStack, char *pKeyword)
			: base(returnStatus, entPicked, pickPoint, pKeyword)
		{
			mMat = EditorUtilities.GeMatrixToMgd(xform);
			InitContainers(referenceStack);
		}
	}
}
