// Stand-in for the native CAD program (the host): the native functions the program's glue calls
// (the C runtime, the runtime-object, string, array and container helpers of the host). Those that
// no job of the program reaches are declared as imports from the host library and have no body
// here; the others are written in the files of the jobs that reach them.
using System.Runtime.InteropServices;

internal partial class Module1
{
    private const string Host = "gcad";

    // C runtime
    [DllImport(Host)] internal static extern unsafe void memmove(void* destination, void* source, ulong count);
    /// <summary>
    /// In this stub _errno is imported from the host library, whereas the C runtime itself exports
    /// _errno and returns a pointer to the calling thread's errno value.
    /// </summary>
    [DllImport(Host)] internal static extern unsafe int* _errno();
    [DllImport(Host)] internal static extern void _invalid_parameter_noinfo();
    [DllImport(Host)] internal static extern unsafe void* fhl(ulong size);
    [DllImport(Host)] internal static extern void fhk();
    [DllImport(Host)] internal static extern unsafe void fau(void* destination, ulong destinationBytes, void* source, ulong sourceBytes);
    [DllImport(Host)] internal static extern unsafe void fky(void* destination, ulong destinationBytes, void* source, ulong sourceBytes);
    [DllImport(Host)] internal static extern unsafe void fok(void* destination, ulong destinationBytes, void* source, ulong sourceBytes);
    [DllImport(Host)] internal static extern unsafe void fwd(void* destination, ulong destinationBytes, void* source, ulong sourceBytes);
    [DllImport(Host)] internal static extern unsafe void CheckedMemCopyB(void* destination, ulong destinationBytes, void* source, ulong sourceBytes);
    [DllImport(Host)] internal static extern unsafe void CheckedMemCopyD(void* destination, ulong destinationBytes, void* source, ulong sourceBytes);
    [DllImport(Host)] internal static extern unsafe void CheckedMemCopyE(void* destination, ulong destinationBytes, void* source, ulong sourceBytes);

    // Containers of the recent-document table
    [DllImport(Host)] internal static extern unsafe ulong fcx(FloatBuffer* table, GcApRecentDocument** key);
    [DllImport(Host)] internal static extern unsafe void fcd(sd* buffer);
    [DllImport(Host)] internal static extern unsafe void fcj(SizedBlock25* iterator);
    [DllImport(Host)] internal static extern unsafe void fem(FloatBuffer* table, SizedBlock29* target, SizedBlock28* value);
    [DllImport(Host)] internal static extern void fbg(ulong target);
    [DllImport(Host)] internal static extern uint hdz(ulong value);

    // Native arrays
    [DllImport(Host)] internal static extern unsafe void fvw(ObjectFactoryArray* array, int length);
    [DllImport(Host)] internal static extern unsafe void foi(ObjectIdArray* target, ObjectIdArray* source);
    [DllImport(Host)] internal static extern unsafe void CopyArrayContents(CopyableArray* target, CopyableArray* source);
    [DllImport(Host)] internal static extern unsafe void SetArrayBufferALength(ArrayBufferA* buffer, int length);
    [DllImport(Host)] internal static extern unsafe void SetArrayBufferBLength(ArrayBufferB* buffer, int length);
    [DllImport(Host)] internal static extern unsafe void SetDsdEntryLength(GcPlDSDEntries* array, int length);
    [DllImport(Host)] internal static extern unsafe void DestructEntries(GcPlDSDEntries* array, int flags);

    // Strings
    [DllImport(Host)] internal static extern unsafe void gcutDelBuffer(void** buffer);
    [DllImport(Host)] internal static extern unsafe char* hel(GcString* text, uint index);
    [DllImport(Host)] internal static extern unsafe void hda(sbyte* text);
    [DllImport(Host)] internal static extern unsafe void* hbr(ulong size);
    [DllImport(Host)] internal static extern unsafe void hce(GcString* target, void* source);
    [DllImport(Host)] internal static extern unsafe void* hcf(ATL.mb* text);
    [DllImport(Host)] internal static extern unsafe void DestroyGcString(GcString* text);
    [DllImport(Host)] internal static extern unsafe void FreeBlock(GcString* text);
    [DllImport(Host)] internal static extern unsafe void FreeNativeMemory(char* text);
    [DllImport(Host)] internal static extern unsafe void FreeMemory(sbyte* text);

    // Runtime objects, database and services
    [DllImport(Host)] internal static extern unsafe void hef(GcApRecentDocumentIterator* iterator);
    [DllImport(Host)] internal static extern unsafe CHcSystem* hcv();
    [DllImport(Host)] internal static extern unsafe void* hcz();
    [DllImport(Host)] internal static extern unsafe void* hgo();
    [DllImport(Host)] [return: MarshalAs(UnmanagedType.U1)] internal static extern unsafe bool hdd(GcRxObject* obj, void* rxClass);
    [DllImport(Host)] internal static extern unsafe void hfg(GcDbObject* obj);
    [DllImport(Host)] internal static extern unsafe void hht(GcDbFullSubentPath* path);
    [DllImport(Host)] internal static extern unsafe void fjy(GcMgUserInteraction* interaction);
    [DllImport(Host)] internal static extern unsafe void ftm(GcMgTransient* transient);
    [DllImport(Host)] internal static extern unsafe RxObjectBlock* fuc(RxObjectBlock* block);
    [DllImport(Host)] internal static extern unsafe void fum(GccoremgdModule* module);
    [DllImport(Host)] internal static extern unsafe void enw(GcRxValue* target, GcRxValue* source, [MarshalAs(UnmanagedType.U1)] bool flag);
    [DllImport(Host)] internal static extern unsafe void* gcrxGetService(int service);
    [DllImport(Host)] internal static extern unsafe void* gCurDocCtx();
    [DllImport(Host)] internal static extern unsafe void* gDocMgrCtx();
    [DllImport(Host)] internal static extern unsafe Gcad.ErrorStatus gcdbOpenObject(GcDbObject** obj, GcDbObjectId id, GcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased, void* reserved);
    [DllImport(Host)] internal static extern unsafe Gcad.ErrorStatus gcdbOpenObject(GcDbEntity** entity, GcDbObjectId id, GcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased);
    [DllImport(Host)] internal static extern unsafe void DestroyRxObject(GcRxObject* obj);
    [DllImport(Host)] internal static extern unsafe void DestroyEntity2d(GcGeEntity2d* entity);

    // Publishing data
    [DllImport(Host)] internal static extern unsafe void DestroyDMMEPlotProperties(GcDMMEPlotProperties* properties);
    [DllImport(Host)] internal static extern unsafe void DestroyDMMEPlotProperty(GcDMMEPlotProperty* property);
    [DllImport(Host)] internal static extern unsafe void DestroyDMMResourceInfo(GcDMMResourceInfo* info);
    [DllImport(Host)] internal static extern unsafe void DestroyDMMXmlAttribute(GcDMMXMLAttribute* attribute);
    [DllImport(Host)] internal static extern unsafe void InitDsdData(GcPlDSDData* data);
    [DllImport(Host)] internal static extern unsafe void DestroyDsdData(GcPlDSDData* data);

    // Documents
    [DllImport(Host)] internal static extern unsafe Gcad.ErrorStatus gcapUnlockDocument(GcApDocument* document);

    // User input
    [DllImport(Host)] internal static extern unsafe int gcedFindFile(char* name, char* result, ulong size);

    // COM and MFC
    [DllImport(Host)] internal static extern unsafe int VariantClear(tagVARIANT* variant);
    [DllImport(Host)] internal static extern unsafe void exr(ATL.CComVariant* variant, char* text);
    [DllImport(Host)] internal static extern void _com_issue_error(int hr);
    [DllImport(Host)] internal static extern void AfxThrowMemoryException();
    [DllImport(Host)] internal static extern void AfxThrowOleException(int hr);
}
