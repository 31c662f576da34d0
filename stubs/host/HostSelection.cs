// Stand-in for the native CAD program (the host): what it knows of a selection (how each object
// was picked, its graphics marker, the pick points), its selection sets by name, its native id
// arrays and result-buffer chains, and the viewport-draw context it hands to point monitors.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>A pick point of a selection: its kind (0 infinite line, 1 ray, 2 segment), point and direction.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcEdPickPoint
{
    public int kind;
    public GcGePoint3d point;
    public GcGeVector3d direction;
}

/// <summary>
/// How one object was selected: method (0 none, 1 pick point, 2 window, 3 crossing, 4 fence),
/// graphics marker and pick points.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcEdSelectionInfo
{
    public int method;
    public long gsMarker;
    public int pointCount;
    public GcEdPickPoint* points;
}

/// <summary>The selection details of a selection and of its sub-selection, by index.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcEdSelectionSetService
{
    public GcEdSelectionInfo* m_selection;
    public int m_selectionCount;
    public GcEdSelectionInfo* m_subSelection;
    public int m_subSelectionCount;

    /// <summary>The details of one selected object, or null when the host has none for it.</summary>
    public GcEdSelectionInfo* selectionInfo(bool subSelection, int index)
    {
        GcEdSelectionInfo* infos = subSelection ? m_subSelection : m_selection;
        int count = subSelection ? m_subSelectionCount : m_selectionCount;
        return index >= 0 && index < count ? infos + index : null;
    }
}

/// <summary>The viewport-draw context the host hands out while drawing: a runtime object.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcGiViewportDraw
{
    public GcRxObject m_header;

    private sealed class Vtbl : GcRxObjectVtbl
    {
        public override string className => "AcGiViewportDraw";
    }

    public static unsafe GcGiViewportDraw* Create()
    {
        var draw = (GcGiViewportDraw*)Module1.@new((ulong)sizeof(GcGiViewportDraw));
        GcRxObject.Construct(&draw->m_header, new Vtbl());
        return draw;
    }
}

internal partial class Module1
{
    private static readonly Dictionary<long, List<long>> s_selectionSets = new Dictionary<long, List<long>>();
    private static long s_nextSelectionSet = 1;

    /// <summary>
    /// Adds an entity to a selection set: with no entity and no set, makes a new empty set; with no
    /// set, a new set holding the entity. The result names the set.
    /// </summary>
    internal static unsafe int gcedSSAdd(ads_name* entity, ads_name* set, ads_name* result)
    {
        List<long> members;
        if (set == null)
        {
            members = new List<long>();
            result->id0 = s_nextSelectionSet++;
            result->id1 = 0;
            s_selectionSets.Add(result->id0, members);
        }
        else if (!s_selectionSets.TryGetValue(set->id0, out members))
        {
            return RTERROR;
        }
        else
        {
            *result = *set;
        }
        if (entity != null && !members.Contains(entity->id0))
        {
            members.Add(entity->id0);
        }
        return RTNORM;
    }

    internal static unsafe int gcedSSLength(ads_name* set, int* length)
    {
        if (!s_selectionSets.TryGetValue(set->id0, out List<long> members))
        {
            return RTERROR;
        }
        *length = members.Count;
        return RTNORM;
    }

    internal static unsafe int gcedSSName(ads_name* set, int index, ads_name* entity)
    {
        if (!s_selectionSets.TryGetValue(set->id0, out List<long> members) || index < 0 || index >= members.Count)
        {
            return RTERROR;
        }
        entity->id0 = members[index];
        entity->id1 = 0;
        return RTNORM;
    }

    internal static unsafe int gcedSSFree(ads_name* set)
    {
        return s_selectionSets.Remove(set->id0) ? RTNORM : RTERROR;
    }

    /// <summary>Frees a result-buffer chain, strings included.</summary>
    internal static unsafe void gcutRelRb(resbuf* chain)
    {
        while (chain != null)
        {
            resbuf* next = chain->rbnext;
            if (Solvania.Renvevel.Runtime.Marshaler.HoldsString(chain->restype))
            {
                Marshal.FreeHGlobal((IntPtr)chain->rstring);
            }
            delete(chain, (ulong)sizeof(resbuf));
            chain = next;
        }
    }

    /// <summary>A native id array holding the ids given.</summary>
    internal static unsafe ObjectIdArray* NewObjectIdArray(params long[] ids)
    {
        var array = (ObjectIdArray*)@new((ulong)sizeof(ObjectIdArray));
        array->mpArray = (GcDbObjectId*)@new((ulong)(Math.Max(ids.Length, 1) * sizeof(GcDbObjectId)));
        array->mPhysicalLen = ids.Length;
        array->mLogicalLen = ids.Length;
        for (int i = 0; i < ids.Length; i++)
        {
            array->mpArray[i].m_id = ids[i];
        }
        return array;
    }

    internal static unsafe void DeleteObjectIdArray(ObjectIdArray* array)
    {
        delete(array->mpArray, 0);
        delete(array, 0);
    }
}
