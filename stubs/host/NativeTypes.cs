// Stand-in for the native CAD program (the host): the native classes this program reaches through
// pointers. Most are opaque here; a layout is given only where the program reads or writes fields
// (ids and points by value, array data at offset 0, the sizes the program allocates).
using System.Runtime.InteropServices;

// ---- values passed by value or read field by field ----

/// <summary>A native object id: the 8-byte id value.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcDbObjectId
{
    public long m_id;
}

[StructLayout(LayoutKind.Sequential)]
internal struct GcGePoint3d
{
    public double x, y, z;
}

[StructLayout(LayoutKind.Sequential)]
internal struct GcGeVector3d
{
    public double x, y, z;
}

/// <summary>A 4x4 transform, row by row.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcGeMatrix3d
{
    public fixed double entry[16];
}

/// <summary>A native dynamic array of object ids: the data pointer sits at offset 0.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct ObjectIdArray
{
    public GcDbObjectId* mpArray;
    public int mPhysicalLen;
    public int mLogicalLen;
    public int mGrowLen;

    public int length() => mLogicalLen;
}

/// <summary>A link of a native result-buffer chain: next link, type code, value.</summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
internal unsafe struct resbuf
{
    [FieldOffset(0)] public resbuf* rbnext;
    [FieldOffset(8)] public short restype;
    [FieldOffset(16)] public double rreal;
    [FieldOffset(16)] public GcGePoint3d rpoint;
    [FieldOffset(16)] public short rint;
    [FieldOffset(16)] public int rlong;
    [FieldOffset(16)] public long rlname0;
    [FieldOffset(24)] public long rlname1;
    [FieldOffset(16)] public char* rstring;
}

/// <summary>A native selection-set or entity name: two longs.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct ads_name
{
    public long id0, id1;
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct GcString { }

/// <summary>A path to a subentity: the ids from the outermost container down, and the subentity.</summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct GcDbFullSubentPath
{
    public ObjectIdArray m_objectIds;
    public int m_subentType;
    public long m_subentIndex;
}



/// <summary>A native runtime value: its type pointer sits at offset 0.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct GcRxValue
{
    public GcRxValueType* m_type;
}

internal struct GcRxValueType { }

[StructLayout(LayoutKind.Sequential)]
internal struct GcDMMNode
{
    public int nodeNumber;
}

[StructLayout(LayoutKind.Sequential)]
internal struct GCPL_PREVIEWENDPLOT
{
    public int nStatus;
    public int actualEndStatus;
}

internal struct GcRxObjMod { }

internal enum GcXrefSubCommand { }

/// <summary>A native dynamic array of 16-byte plot entries: the data pointer sits at offset 0.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcPlDSDEntries
{
    public byte* mpArray;
    public int mPhysicalLen;
    public int mLogicalLen;
    public int mGrowLen;

    public int length() => mLogicalLen;
}

/// <summary>A native dynamic array of 16-byte plot-config entries: the data pointer sits at offset 0.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcPlPlotConfigInfoArray
{
    public byte* mpArray;
    public int mPhysicalLen;
    public int mLogicalLen;
    public int mGrowLen;

    public int length() => mLogicalLen;
}

// ---- opaque native classes ----

internal struct GcBaseObjectPtr { }
internal struct GcRxEventReactor { }
internal struct GcRxDbCoreSvr { }
internal struct GcDbDatabase { }
internal struct GcDbObject { }
internal struct GcDbEntity { }
internal struct GcDbStub { }
internal struct GcDbIdMapping { }
internal struct GcDbDimData { }
internal struct GcDbLayerTableRecord { }
internal struct GcDbCore { }
internal struct GcCmColor { }
internal struct GcGeCurve3d { }
internal struct GcGePlane { }
internal struct GcGeBoundBlock2d { }
internal struct GcGeEntity2d { }
internal struct GcGiDrawable { }
internal struct GcApLongTransactionManager { }
internal struct GcTransactionManager { }

internal struct GcEdInputContextReactor { }
/// <summary>The input point of a point monitor or filter, with what the host knows of it.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcEdInputPoint
{
    public char* m_toolTipText;
    public GcDb.OsnapMask m_osnapMask;
    public GcDb.OsnapMask m_osnapOverrides;
    public int m_history;
    public int m_pointComputed;
    public GcGiViewportDraw* m_drawContext;
    public GcApDocument* m_document;

    public char* toolTipText() => m_toolTipText;
    public GcDb.OsnapMask osnapMask() => m_osnapMask;
    public GcDb.OsnapMask osnapOverrides() => m_osnapOverrides;
    public int history() => m_history;
    public bool pointComputed() => m_pointComputed != 0;
    public GcGiViewportDraw* drawContext() => m_drawContext;
    public GcApDocument* document() => m_document;
}
internal struct GcEdInputPointFilter { }
/// <summary>What a point filter hands back to the host.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcEdInputPointFilterResult
{
    public char* m_toolTipText;
    public int m_displayOsnapGlyph;
    public int m_retry;

    public char* toolTipText() => m_toolTipText;
    public bool displayOsnapGlyph() => m_displayOsnapGlyph != 0;
    public void setDisplayOsnapGlyph(bool value) => m_displayOsnapGlyph = value ? 1 : 0;
    public bool retry() => m_retry != 0;
    public void setRetry(bool value) => m_retry = value ? 1 : 0;
}
internal struct GcEdInputPointMonitor { }
internal struct GcEdInputPointMonitorResult { }
internal struct GcEdSSGetFilter { }
internal struct GcEdUIContext { }
internal struct GcGsReactorEx { }
/// <summary>The progress of a plot (8 bytes, as the program frees it).</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcPlPlotProgress
{
    internal enum SheetCancelStatus
    {
        kSheetContinue = 0,
        kSheetCanceledByCancelButton = 1,
    }

    internal enum PlotCancelStatus
    {
        kPlotContinue = 0,
        kPlotCanceledByCaller = 1,
    }
}
internal struct GcPlPlotInfoValidator { }
internal struct GcPlPlotConfig { }
internal struct GcPlPlotConfigInfo { }
internal struct GcPlDSDData { }
internal struct GcPlDSDEntry { }
internal struct Gc3dDwfNavTreeNode { }
internal struct GcPublishReactor { }
internal struct GcPublishReactorInfo { }
internal struct GcPublishUIReactor { }
internal struct GcPublishUIReactorInfo { }
internal struct GcPublishSheetInfo { }
internal struct GcPublishBeginJobInfo { }
internal struct GcPublishBeforeJobInfo { }
internal struct GcPublishAggregationInfo { }
internal struct GcDMMReactor { }
internal struct GcDMMWideString { }
internal struct GcDMMResourceInfo { }
internal struct GcDMMEPlotProperty { }
internal struct GcDMMEPlotProperties { }
internal struct GcDMMXMLAttribute { }
internal struct GcDMMSheetReactorInfo { }
internal struct GcDMMEntityReactorInfo { }
internal struct GcNameValuePair { }
internal struct CGdUiPathname { }
internal struct CHcSystem { }
internal struct CHcSessionContext { }
internal struct IGcadApplication { }
internal struct IGcadDocument { }
internal struct GccoremgdModule { }
internal struct RxObjectBlock { }
internal struct PublishExecuteParam { }

// ---- native arrays (data pointer at offset 0) ----

internal struct CurveArrayRef { }
internal struct DimDataPointerHolder { }
internal struct HandleArray { }
internal struct ObjectFactoryArray { }
internal struct GcStringArray { }
internal struct CharPointerArray { }
internal struct IntArray { }
internal struct NameValuePairArray { }
internal struct Point3dArray { }
internal struct ElementRefHolder { }
internal struct IndexArray { }
internal struct SubentIndexArray { }
internal struct SubentPathListPointer { }
internal struct TransformResultBuffer { }
internal struct ArrayBufferA { }
internal struct ArrayBufferB { }
internal struct CopyableArray { }
