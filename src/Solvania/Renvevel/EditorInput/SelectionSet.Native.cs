using System;
using System.Collections;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.EditorInput
{
    public abstract partial class SelectionSet
    {
        /// <summary>
        /// Names a new native selection set of the host that holds this set's objects.
        /// </summary>
        internal unsafe void GetAdsName(ads_name* name)
        {
            Module1.gcedSSAdd(null, null, name);
            foreach (ObjectId id in GetObjectIds())
            {
                var entity = new ads_name { id0 = id.OldIdPtr.ToInt64() };
                Module1.gcedSSAdd(&entity, name, name);
            }
        }
    }

    internal sealed partial class SelectionSetFullyMarshalled
    {
        /// <summary>One record per id, selected by no graphical method.</summary>
        internal SelectionSetFullyMarshalled(ObjectId[] ids)
        {
            m_imp = new ArrayList(ids.Length);
            foreach (ObjectId id in ids)
                m_imp.Add(new SelectedObject(id, SelectionMethod.NonGraphical, IntPtr.Zero));
        }
    }

    public sealed partial class SelectionSetDelayMarshalled
    {
        /// <summary>
        /// Copies the ids of the host's array (none for a null array); the records are made when
        /// read, from what the host's selection service tells of each index.
        /// </summary>
        internal unsafe SelectionSetDelayMarshalled(ObjectIdArray* ids, GcEdSelectionSetService* service, bool isSubSelection)
        {
            int count = ids == null ? 0 : ids->length();
            mIds = new ObjectId[count];
            for (int i = 0; i < count; i++)
                mIds[i] = new ObjectId(new IntPtr(Module1.GetObjectIdAt(ids, i)->m_id));
            mSelSetService = service;
            mbIsSubSelectionIndex = isSubSelection;
        }

        /// <summary>
        /// The record of the object at index, by how the host says it was selected: a pick point
        /// gives a PickPointSelectedObject, a window or crossing a CrossingOrWindowSelectedObject,
        /// a fence a FenceSelectedObject, with their pick points; otherwise a plain record.
        /// </summary>
        public override unsafe SelectedObject this[int index]
        {
            get
            {
                ObjectId id = mIds[index];
                GcEdSelectionInfo* info = mSelSetService == null ? null : mSelSetService->selectionInfo(mbIsSubSelectionIndex, index);
                if (info == null)
                    return new SelectedObject(id, SelectionMethod.NonGraphical, IntPtr.Zero);

                var method = (SelectionMethod)info->method;
                var marker = new IntPtr(info->gsMarker);
                var points = new PickPointDescriptor[info->pointCount];
                for (int i = 0; i < points.Length; i++)
                {
                    GcEdPickPoint* point = info->points + i;
                    points[i] = new PickPointDescriptor((PickPointKind)point->kind,
                        new Point3d(point->point.x, point->point.y, point->point.z),
                        new Vector3d(point->direction.x, point->direction.y, point->direction.z));
                }
                switch (method)
                {
                    case SelectionMethod.PickPoint:
                        return new PickPointSelectedObject(id, method, marker, points.Length > 0 ? points[0] : new PickPointDescriptor());
                    case SelectionMethod.Window:
                    case SelectionMethod.Crossing:
                        var area = new CrossingOrWindowSelectedObject(id, method, marker);
                        area.SetPickPoints(points);
                        return area;
                    case SelectionMethod.Fence:
                        return new FenceSelectedObject(id, method, marker, points);
                    default:
                        return new SelectedObject(id, method, marker);
                }
            }
        }
    }

    public sealed partial class InputPointContext
    {
        /// <summary>Wraps the host's input point; the host gives no custom snaps or paths here.</summary>
        internal unsafe InputPointContext(GcEdInputPoint* input)
        {
            mpImp = input;
            mCustomOsnapModes = new CustomObjectSnapMode[0];
            mCustomOsnapModeOverrides = new CustomObjectSnapMode[0];
            mAlignmentPaths = new Curve3d[0];
            mPickedEntities = new FullSubentityPath[0];
            mKeyEntities = new FullSubentityPath[0];
        }
    }

    public sealed partial class SelectionTextInputEventArgs
    {
        /// <summary>
        /// What the handler hands back to the host: its message (a string link) followed by the
        /// objects to add (a name link each); null when it set neither.
        /// </summary>
        internal unsafe resbuf* GetResbuf()
        {
            var values = new System.Collections.Generic.List<TypedValue>();
            if (mMsg != null)
                values.Add(new TypedValue(5005, mMsg));
            if (mIds != null)
                foreach (ObjectId id in mIds)
                    values.Add(new TypedValue(5006, id));
            return (resbuf*)Runtime.Marshaler.TypedValuesToResbuf(values.ToArray());
        }
    }
}
