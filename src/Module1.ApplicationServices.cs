/*
 * Connects native callbacks and native pointer slots to the managed application services objects,
 * using three repeated patterns. First, a handle slot is a 64-bit cell that holds the IntPtr of a
 * GCHandle pointing at an Application, Document, DocumentCollection or UserConfigurationManager.
 * Create, Copy or CreateNull fill the slot; Get reads the object back; Assign retargets a handle
 * that already exists; Free releases the handle and zeroes the slot, so it must come last. Second,
 * reactor, COM and string slots are initialised, detached (handed out and zeroed) or released
 * through gcrxRelease. Third, callbacks from native reactors are forwarded into static Application
 * members, and failing VARIANT HRESULTs become exceptions.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Copies the leading 64-bit word of rhs into target directly. This is the same word that
    /// GetRxValueType reads as the type pointer. The pair is then handed to enw with a false flag,
    /// and target is returned so calls can be chained.
    /// </summary>
    internal static unsafe GcRxValue* AssignRxValue(GcRxValue* target, GcRxValue* rhs)
    {
        *(long*)target = *(long*)rhs;
        enw(target, rhs, false);
        return target;
    }

    /// <summary>
    /// Reads the first 64-bit word of the value as a GcRxValueType pointer. Nothing checks for
    /// null, so value must point at a live GcRxValue.
    /// </summary>
    internal static unsafe GcRxValueType* GetRxValueType(GcRxValue* value)
    {
        return *(GcRxValueType**)value;
    }

    /// <summary>
    /// The reactor argument is not consulted. Only the native args travel on, wrapped in a managed
    /// event args object, and the event is raised with a null sender.
    /// </summary>
    internal static unsafe void RaiseBeginExtraction(GcMgExtractorReactor* reactor, GcDwgExtractor.BeginExtractionEventArgs* args)
    {
        Solvania.Renvevel.ApplicationServices.Core.Application.raise_BeginExtraction(null, new Solvania.Renvevel.ApplicationServices.BeginExtractionEventArgs(args));
    }

    /// <summary>
    /// Mirrors RaiseBeginExtraction for the end of extraction: it ignores the reactor, wraps the
    /// native args and raises with a null sender.
    /// </summary>
    internal static unsafe void RaiseEndExtraction(GcMgExtractorReactor* reactor, GcDwgExtractor.EndExtractionEventArgs* args)
    {
        Solvania.Renvevel.ApplicationServices.Core.Application.raise_EndExtraction(null, new Solvania.Renvevel.ApplicationServices.EndExtractionEventArgs(args));
    }

    /// <summary>
    /// The slot stores the GCHandle's IntPtr widened to a long, and FromIntPtr rebuilds the handle
    /// from it. A zeroed slot, such as one that FreeApplicationHandle has already cleared, makes
    /// FromIntPtr throw InvalidOperationException. A slot made by CreateNullApplicationHandle
    /// yields null. A target of another type makes the cast throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Solvania.Renvevel.ApplicationServices.Core.Application GetApplicationFromHandle(ApplicationHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Solvania.Renvevel.ApplicationServices.Core.Application)gcHandle.Target;
    }

    /// <summary>
    /// Has no parameters and passes no state; it only triggers the managed idle notification.
    /// </summary>
    internal static void RaiseIdle()
    {
        Solvania.Renvevel.ApplicationServices.Core.Application.OnIdle();
    }

    /// <summary>
    /// The U1 marshalling means the native caller supplies the flag as a single byte, where 0 is
    /// false and any other value is true.
    /// </summary>
    internal static void RaiseModal([MarshalAs(UnmanagedType.U1)] bool enterModal)
    {
        Solvania.Renvevel.ApplicationServices.Core.Application.OnModal(enterModal);
    }

    /// <summary>
    /// Passes the native message pointer through untouched and returns the managed handler's int
    /// result unchanged to the native caller.
    /// </summary>
    internal static unsafe int PreTranslateMessage(tagMSG* msg)
    {
        return Solvania.Renvevel.ApplicationServices.Core.Application.OnPreTranslateMessage(msg);
    }

    /// <summary>
    /// Returns its argument unchanged. It gives callers a typed entry point that performs no
    /// conversion.
    /// </summary>
    internal static unsafe GcDwgExtractor.ExtractorReactor* ToExtractorReactor(GcDwgExtractor.ExtractorReactor* reactor)
    {
        return reactor;
    }

    /// <summary>
    /// Zeroes the COM pointer slot before checking nullValue, so the slot is null on both paths.
    /// With nullValue 0 the slot is cleared and returned. With any other value, for example 1, the
    /// slot is still cleared and the error code is then raised through _com_issue_error.
    /// </summary>
    internal static unsafe ComObjectPtr* InitComObjectPtr(ComObjectPtr* pointer, int nullValue)
    {
        *(long*)pointer = 0L;
        if (nullValue != 0)
        {
            _com_issue_error(unchecked((int)0x80004003));
        }
        return pointer;
    }

    /// <summary>
    /// Returns the interface pointer stored in the slot. When the slot is null the error code is
    /// raised instead, and null is returned only if _com_issue_error comes back without throwing.
    /// </summary>
    internal static unsafe IGcadApplication* GetComApplication(ComApplicationPtr* pointer)
    {
        IGcadApplication* application = *(IGcadApplication**)pointer;
        if (application != null)
        {
            return application;
        }
        _com_issue_error(unchecked((int)0x80004003));
        return null;
    }

    /// <summary>
    /// Follows the same steps as InitComObjectPtr for the application slot: clear the slot first,
    /// then raise the error for any nonzero nullValue.
    /// </summary>
    internal static unsafe ComApplicationPtr* InitComApplicationPtr(ComApplicationPtr* pointer, int nullValue)
    {
        *(long*)pointer = 0L;
        if (nullValue != 0)
        {
            _com_issue_error(unchecked((int)0x80004003));
        }
        return pointer;
    }

    /// <summary>
    /// Hands the stored reactor pointer back without calling gcrxRelease and zeroes the slot. The
    /// reference therefore leaves the slot intact, and a later ReleaseAppReactorPtr on the same
    /// slot finds null and does nothing.
    /// </summary>
    internal static unsafe CApplicationReactorImpl* DetachAppReactorPtr(AppReactorPtr* pointer)
    {
        CApplicationReactorImpl* reactor = *(CApplicationReactorImpl**)pointer;
        *(long*)pointer = 0L;
        return reactor;
    }

    /// <summary>
    /// Releases the held reactor only when the slot is non-null. The slot is zeroed after
    /// gcrxRelease, so calling this a second time sees null and does not release again.
    /// </summary>
    internal static unsafe void ReleaseAppReactorPtr(AppReactorPtr* pointer)
    {
        CApplicationReactorImpl* reactor = *(CApplicationReactorImpl**)pointer;
        if (reactor != null)
        {
            gcrxRelease(reactor);
            *(long*)pointer = 0L;
        }
    }

    /// <summary>
    /// Returns the stored string pointer and zeroes the slot. After this, the slot no longer refers
    /// to the buffer, and the returned pointer is the only link to it.
    /// </summary>
    internal static unsafe sbyte* DetachNativeString(NativeStringPtr* pointer)
    {
        sbyte* text = *(sbyte**)pointer;
        *(long*)pointer = 0L;
        return text;
    }

    /// <summary>
    /// Reads the stored pointer without changing the slot.
    /// </summary>
    internal static unsafe sbyte* GetNativeStringPointer(NativeStringPtr* pointer)
    {
        return *(sbyte**)pointer;
    }

    /// <summary>
    /// Hands the stored pointer to hda. The slot itself keeps its value after the call.
    /// </summary>
    internal static unsafe void FreeNativeString(NativeStringPtr* pointer)
    {
        hda(*(sbyte**)pointer);
    }

    /// <summary>
    /// Stores the pointer returned by hbr(size) in the slot. Whatever the slot held before is
    /// overwritten.
    /// </summary>
    internal static unsafe NativeStringPtr* AllocNativeString(NativeStringPtr* pointer, ulong size)
    {
        *(void**)pointer = hbr(size);
        return pointer;
    }

    /// <summary>
    /// Resolves the source slot to its Application first, then points the GCHandle already held in
    /// target at that object. No new handle is allocated, so target must already hold a live
    /// handle, for instance one from CreateNullApplicationHandle. Afterwards both slots reach the
    /// same Application through two separate handles, and each must be freed on its own.
    /// </summary>
    internal static unsafe ApplicationHandle* AssignApplicationHandle(ApplicationHandle* target, ApplicationHandle* source)
    {
        Solvania.Renvevel.ApplicationServices.Core.Application application = GetApplicationFromHandle(source);
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)target));
        gcHandle.Target = application;
        return target;
    }

    /// <summary>
    /// Frees the GCHandle, which lets the Application be collected if nothing else refers to it,
    /// and then zeroes the slot. A repeated call or a later Get on this slot hands FromIntPtr a
    /// zero and throws InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeApplicationHandle(ApplicationHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates a second GCHandle to the object held by source. The long value in target is
    /// overwritten without being freed, so target should not already own a handle. The two slots
    /// must later be freed separately.
    /// </summary>
    internal static unsafe ApplicationHandle* CopyApplicationHandle(ApplicationHandle* target, ApplicationHandle* source)
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
        *(long*)target = (long)GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
        return target;
    }

    /// <summary>
    /// GCHandle.Alloc with one argument creates a Normal handle, which keeps the Application
    /// reachable until FreeApplicationHandle runs on this slot.
    /// </summary>
    internal static unsafe ApplicationHandle* CreateApplicationHandle(ApplicationHandle* handle, Solvania.Renvevel.ApplicationServices.Core.Application application)
    {
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(application));
        return handle;
    }

    /// <summary>
    /// Follows the same steps as ReleaseAppReactorPtr: it releases only a non-null reactor, then
    /// zeroes the slot so the release cannot repeat.
    /// </summary>
    internal static unsafe void ReleaseAppReactorPtrValue(AppReactorPtr* pointer)
    {
        CApplicationReactorImpl* reactor = *(CApplicationReactorImpl**)pointer;
        if (reactor != null)
        {
            gcrxRelease(reactor);
            *(long*)pointer = 0L;
        }
    }

    /// <summary>
    /// Passes the slot and the reactor to hbz, reinterpreted as a base object pointer slot and an
    /// rx object. The mod argument is not passed on.
    /// </summary>
    internal static unsafe AppReactorPtr* InitAppReactorPtr(AppReactorPtr* pointer, CApplicationReactorImpl* reactor, GcRxObjMod mod)
    {
        hbz((GcBaseObjectPtr*)pointer, (GcRxObject*)reactor);
        return pointer;
    }

    /// <summary>
    /// GCHandle.Alloc accepts null, so this produces a live handle whose Target is null.
    /// GetApplicationFromHandle then returns null for it, and AssignApplicationHandle can later
    /// retarget it to a real Application.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ApplicationHandle* CreateNullApplicationHandle(ApplicationHandle* handle)
    {
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    /// <summary>
    /// Accepts the native database callback and returns without reading any argument. The numbered
    /// OnDatabaseEvent handlers that follow behave the same way, and overloads sharing a number
    /// differ only in their parameter lists.
    /// </summary>
    internal static unsafe void OnDatabaseEvent01(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent02(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent03(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent04(GcRxEventReactor* reactor, GcDbDatabase* database, char* text)
    {
    }

    internal static unsafe void OnDatabaseEvent05(GcRxEventReactor* reactor, GcDbDatabase* database, char* text)
    {
    }

    internal static unsafe void OnDatabaseEvent06(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent07(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent08(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent09(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent10(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent11(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent12(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent13(GcRxEventReactor* reactor, GcDbDatabase* database, GcGeMatrix3d* transform, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnDatabaseEvent13(GcRxEventReactor* reactor, GcDbDatabase* database, char* text, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnDatabaseEvent14(GcRxEventReactor* reactor, GcDbDatabase* database, GcDbIdMapping* idMap, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnDatabaseEvent15(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent16(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent17(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent18(GcRxEventReactor* reactor, GcDbDatabase* database, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnDatabaseEvent18(GcRxEventReactor* reactor, GcDbDatabase* database, GcDbDatabase* otherDatabase, GcDbObjectId objectId)
    {
    }

    /// <summary>
    /// The point argument is a pointer to a pointer, and it is not written. Whatever the caller
    /// placed there is left as it was.
    /// </summary>
    internal static unsafe void OnDatabaseEvent18(GcRxEventReactor* reactor, GcDbDatabase* database, GcDbDatabase* otherDatabase, GcGePoint3d** point)
    {
    }

    internal static unsafe void OnDatabaseEvent19(GcRxEventReactor* reactor, GcDbDatabase* database, GcDbIdMapping* idMap, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnDatabaseEvent20(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent21(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent22(GcRxEventReactor* reactor, GcDbDatabase* database, GcDbIdMapping* idMap)
    {
    }

    internal static unsafe void OnDatabaseEvent23(GcRxEventReactor* reactor, GcDbDatabase* database, GcDbIdMapping* idMap)
    {
    }

    /// <summary>
    /// The status pointer is not written, so the caller's ErrorStatus value is left unchanged.
    /// </summary>
    internal static unsafe void OnDatabaseEvent24(GcRxEventReactor* reactor, GcDbIdMapping* idMap, Gcad.ErrorStatus* status)
    {
    }

    internal static unsafe void OnDatabaseEvent25(GcRxEventReactor* reactor, GcDbIdMapping* idMap)
    {
    }

    internal static unsafe void OnDatabaseEvent26(GcRxEventReactor* reactor, GcDbIdMapping* idMap)
    {
    }

    internal static unsafe void OnDatabaseEvent27(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent28(GcRxEventReactor* reactor, GcDbDatabase* database, char* text, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnDatabaseEvent29(GcRxEventReactor* reactor, GcDbDatabase* database, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnDatabaseEvent30(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent31(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent32(GcRxEventReactor* reactor, GcDbObjectId objectId, GcDbObjectId otherObjectId)
    {
    }

    internal static unsafe void OnDatabaseEvent33(GcRxEventReactor* reactor, GcDbDatabase* database, GcDbObjectId objectId, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnDatabaseEvent34(GcRxEventReactor* reactor, GcDbDatabase* database, char* text, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnDatabaseEvent35(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent36(GcRxEventReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnDatabaseEvent37(GcRxEventReactor* reactor, GcDbDatabase* database, int value, GcDbObjectId objectId)
    {
    }

    internal static unsafe void OnDatabaseEvent38(GcRxEventReactor* reactor, GcDbDatabase* database, int value, char* text)
    {
    }

    internal static unsafe void OnDatabaseEvent39(GcRxEventReactor* reactor, GcDbDatabase* database, int value, char* text)
    {
    }

    internal static unsafe void OnDatabaseEvent40(GcRxEventReactor* reactor, GcDbDatabase* database, int value, GcDbObjectId objectId)
    {
    }

    internal static unsafe void OnDatabaseEvent41(GcRxEventReactor* reactor, int value, GcDbObjectId objectId, char* text)
    {
    }

    internal static unsafe void OnDatabaseEvent42(GcRxEventReactor* reactor, GcDbDatabase* database, int value, GcDbObjectId objectId)
    {
    }

    internal static unsafe void OnDatabaseEvent43(GcRxEventReactor* reactor, GcDbDatabase* database, int value, GcDbObjectId objectId)
    {
    }

    internal static unsafe void OnDatabaseEvent44(GcRxEventReactor* reactor, GcDbDatabase* database, char* text)
    {
    }

    internal static unsafe void OnDatabaseEvent45(GcRxEventReactor* reactor, GcDbDatabase* database, char* text)
    {
    }

    /// <summary>
    /// Accepts the native editor callback and returns without acting. The numbered OnEditorEvent
    /// handlers that follow are empty in the same way, including the overload pairs that take
    /// either an int or a U1-marshalled bool.
    /// </summary>
    internal static unsafe void OnEditorEvent01(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent02(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent03(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent04(GcEditorReactor* reactor, GcDbDatabase* database, char* text)
    {
    }

    internal static unsafe void OnEditorEvent05(GcEditorReactor* reactor, GcDbDatabase* database, char* text)
    {
    }

    internal static unsafe void OnEditorEvent06(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent07(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent08(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent09(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent10(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent11(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent12(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent13(GcEditorReactor* reactor, GcDbDatabase* database, GcGeMatrix3d* transform, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnEditorEvent13(GcEditorReactor* reactor, GcDbDatabase* database, char* text, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnEditorEvent14(GcEditorReactor* reactor, GcDbDatabase* database, GcDbIdMapping* idMap, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnEditorEvent15(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent16(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent17(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent18(GcEditorReactor* reactor, GcDbDatabase* database, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnEditorEvent18(GcEditorReactor* reactor, GcDbDatabase* database, GcDbDatabase* otherDatabase, GcDbObjectId objectId)
    {
    }

    internal static unsafe void OnEditorEvent18(GcEditorReactor* reactor, GcDbDatabase* database, GcDbDatabase* otherDatabase, GcGePoint3d** point)
    {
    }

    internal static unsafe void OnEditorEvent19(GcEditorReactor* reactor, GcDbDatabase* database, GcDbIdMapping* idMap, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnEditorEvent20(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent21(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent22(GcEditorReactor* reactor, GcDbDatabase* database, GcDbIdMapping* idMap)
    {
    }

    internal static unsafe void OnEditorEvent23(GcEditorReactor* reactor, GcDbDatabase* database, GcDbIdMapping* idMap)
    {
    }

    internal static unsafe void OnEditorEvent24(GcEditorReactor* reactor, GcDbIdMapping* idMap, Gcad.ErrorStatus* status)
    {
    }

    internal static unsafe void OnEditorEvent25(GcEditorReactor* reactor, GcDbIdMapping* idMap)
    {
    }

    internal static unsafe void OnEditorEvent26(GcEditorReactor* reactor, GcDbIdMapping* idMap)
    {
    }

    internal static unsafe void OnEditorEvent27(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent28(GcEditorReactor* reactor, GcDbDatabase* database, char* text, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnEditorEvent29(GcEditorReactor* reactor, GcDbDatabase* database, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnEditorEvent30(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent31(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent32(GcEditorReactor* reactor, GcDbObjectId objectId, GcDbObjectId otherObjectId)
    {
    }

    internal static unsafe void OnEditorEvent33(GcEditorReactor* reactor, GcDbDatabase* database, GcDbObjectId objectId, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnEditorEvent34(GcEditorReactor* reactor, GcDbDatabase* database, char* text, GcDbDatabase* otherDatabase)
    {
    }

    internal static unsafe void OnEditorEvent35(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent36(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent37(GcEditorReactor* reactor, GcDbDatabase* database, int value, GcDbObjectId objectId)
    {
    }

    internal static unsafe void OnEditorEvent38(GcEditorReactor* reactor, GcDbDatabase* database, int value, char* text)
    {
    }

    internal static unsafe void OnEditorEvent39(GcEditorReactor* reactor, GcDbDatabase* database, int value, char* text)
    {
    }

    internal static unsafe void OnEditorEvent40(GcEditorReactor* reactor, GcDbDatabase* database, int value, GcDbObjectId objectId)
    {
    }

    internal static unsafe void OnEditorEvent41(GcEditorReactor* reactor, int value, GcDbObjectId objectId, char* text)
    {
    }

    internal static unsafe void OnEditorEvent42(GcEditorReactor* reactor, GcDbDatabase* database, int value, GcDbObjectId objectId)
    {
    }

    internal static unsafe void OnEditorEvent43(GcEditorReactor* reactor, GcDbDatabase* database, int value, GcDbObjectId objectId)
    {
    }

    /// <summary>
    /// Neither the flag pointer nor the path and name arrays are written, so the caller sees its
    /// inputs unchanged after the call.
    /// </summary>
    internal static unsafe void OnXrefSubCommandEvent01(GcRxEventReactor* reactor, GcDbDatabase* database, GcXrefSubCommand subCommand, ObjectIdArray* ids, char** paths, char** names, bool* flag)
    {
    }

    internal static unsafe void OnXrefSubCommandEvent02(GcRxEventReactor* reactor, GcDbDatabase* database, GcXrefSubCommand subCommand, ObjectIdArray* ids, char** paths, char** names)
    {
    }

    internal static unsafe void OnXrefSubCommandEvent03(GcRxEventReactor* reactor, GcDbDatabase* database, GcXrefSubCommand subCommand, ObjectIdArray* ids, char** paths, char** names)
    {
    }

    internal static unsafe void OnDatabaseEvent46(GcRxEventReactor* reactor, GcDbDatabase* database, GcDbObjectId objectId)
    {
    }

    internal static unsafe void OnEditorEvent44(GcEditorReactor* reactor, char* text, lx* data)
    {
    }

    internal static unsafe void OnEditorEvent45(GcEditorReactor* reactor, char* text)
    {
    }

    internal static unsafe void OnEditorEvent46(GcEditorReactor* reactor, char* text)
    {
    }

    internal static unsafe void OnEditorEvent47(GcEditorReactor* reactor, char* text)
    {
    }

    internal static unsafe void OnEditorEvent48(GcEditorReactor* reactor, char* text)
    {
    }

    internal static unsafe void OnEditorEvent49(GcEditorReactor* reactor, char* text)
    {
    }

    internal static unsafe void OnEditorEvent50(GcEditorReactor* reactor)
    {
    }

    internal static unsafe void OnEditorEvent51(GcEditorReactor* reactor)
    {
    }

    internal static unsafe void OnEditorEvent52(GcEditorReactor* reactor, char* text)
    {
    }

    internal static unsafe void OnEditorEvent53(GcEditorReactor* reactor, char* text, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent54(GcEditorReactor* reactor, GcDbDatabase* database, CGdUiPathname* path)
    {
    }

    internal static unsafe void OnEditorEvent55(GcEditorReactor* reactor, GcDbDatabase* database, CGdUiPathname* path)
    {
    }

    internal static unsafe void OnEditorEvent56(GcEditorReactor* reactor, char* text, int value)
    {
    }

    /// <summary>
    /// This overload differs from the int version only in the U1 byte-sized bool, and like it, it
    /// ignores its arguments.
    /// </summary>
    internal static unsafe void OnEditorEvent56(GcEditorReactor* reactor, char* text, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
    }

    internal static unsafe void OnEditorEvent57(GcEditorReactor* reactor, char* text)
    {
    }

    internal static unsafe void OnEditorEvent58(GcEditorReactor* reactor, int value, int otherValue)
    {
    }

    internal static unsafe void OnEditorEvent58(GcEditorReactor* reactor, int value, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
    }

    internal static unsafe void OnEditorEvent59(GcEditorReactor* reactor, int value, int otherValue)
    {
    }

    internal static unsafe void OnEditorEvent60(GcEditorReactor* reactor, int value)
    {
    }

    internal static unsafe void OnEditorEvent61(GcEditorReactor* reactor, int value)
    {
    }

    internal static unsafe void OnEditorEvent62(GcEditorReactor* reactor, int value)
    {
    }

    internal static unsafe void OnEditorEvent63(GcEditorReactor* reactor, int value)
    {
    }

    internal static unsafe void OnEditorEvent64(GcEditorReactor* reactor, int value, int otherValue)
    {
    }

    internal static unsafe void OnEditorEvent65(GcEditorReactor* reactor, int value, int otherValue)
    {
    }

    internal static unsafe void OnEditorEvent66(GcEditorReactor* reactor, int value)
    {
    }

    internal static unsafe void OnEditorEvent67(GcEditorReactor* reactor, int value)
    {
    }

    internal static unsafe void OnEditorEvent68(GcEditorReactor* reactor)
    {
    }

    internal static unsafe void OnEditorEvent69(GcEditorReactor* reactor, char* text)
    {
    }

    internal static unsafe void OnEditorEvent70(GcEditorReactor* reactor, char* text, char* otherText)
    {
    }

    internal static unsafe void OnEditorEvent71(GcEditorReactor* reactor, long id)
    {
    }

    internal static unsafe void OnEditorEvent72(GcEditorReactor* reactor, GcDbDatabase* database, IndexArray* indices)
    {
    }

    /// <summary>
    /// The id is taken as a 64-bit long, and the flag is marshalled as a single byte. Neither value
    /// is read.
    /// </summary>
    internal static unsafe void OnEditorEvent73(GcEditorReactor* reactor, long id, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
    }

    internal static unsafe void OnEditorEvent74(GcEditorReactor* reactor, long id, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
    }

    internal static unsafe void OnEditorEvent75(GcEditorReactor* reactor, GcGePoint3d* point)
    {
    }

    internal static unsafe void OnEditorEvent76(GcEditorReactor* reactor, GcGePoint3d* point)
    {
    }

    internal static unsafe void OnEditorEvent77(GcEditorReactor* reactor, int value)
    {
    }

    internal static unsafe void OnEditorEvent77(GcEditorReactor* reactor, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
    }

    internal static unsafe void OnEditorEvent78(GcEditorReactor* reactor, int value)
    {
    }

    internal static unsafe void OnEditorEvent78(GcEditorReactor* reactor, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
    }

    internal static unsafe void OnEditorEvent79(GcEditorReactor* reactor, ObjectIdArray* ids)
    {
    }

    internal static unsafe void OnEditorEvent80(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent81(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent82(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    internal static unsafe void OnEditorEvent83(GcEditorReactor* reactor)
    {
    }

    internal static unsafe void OnEditorEvent84(GcEditorReactor* reactor)
    {
    }

    internal static unsafe void OnEditorEvent85(GcEditorReactor* reactor)
    {
    }

    internal static unsafe void OnEditorEvent86(GcEditorReactor* reactor)
    {
    }

    internal static unsafe void OnEditorEvent87(GcEditorReactor* reactor, char* text)
    {
    }

    internal static unsafe void OnEditorEvent88(GcEditorReactor* reactor, char* text)
    {
    }

    internal static unsafe void OnEditorEvent89(GcEditorReactor* reactor, char* text)
    {
    }

    /// <summary>
    /// Always returns eOk, whatever subcommand, ids, paths or names are passed. A native caller
    /// checking the status therefore always sees success from this handler.
    /// </summary>
    internal static unsafe Gcad.ErrorStatus OnXrefSubCommandEditorEvent(GcEditorReactor* reactor, GcXrefSubCommand subCommand, ObjectIdArray* ids, char** paths, char** names)
    {
        return Gcad.ErrorStatus.eOk;
    }

    internal static unsafe void OnEditorEvent90(GcEditorReactor* reactor, GcDbObjectId objectId)
    {
    }

    internal static unsafe void OnEditorEvent91(GcEditorReactor* reactor)
    {
    }

    internal static unsafe void OnEditorEvent92(GcEditorReactor* reactor, GcDbDatabase* database)
    {
    }

    /// <summary>
    /// Reinterprets csw as ATL.mb for hcf, hands hcf's result together with target to hce, and
    /// returns target so calls can be chained.
    /// </summary>
    internal static unsafe GcString* AssignGcStringFromCsw(GcString* target, ATL.lg* csw)
    {
        hce(target, hcf((ATL.mb*)csw));
        return target;
    }

    /// <summary>
    /// Returns hcv's result unchanged, with no null check.
    /// </summary>
    internal static unsafe CHcSystem* GetSystem()
    {
        return hcv();
    }

    /// <summary>
    /// This is the delete paired with PlaceNew. The storage belonged to the caller, so nothing is
    /// freed here.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, cc.__clr_placement_new_t placement)
    {
    }

    /// <summary>
    /// Returns the caller-supplied address. Size is ignored because no memory is allocated; the
    /// object is constructed in place at where.
    /// </summary>
    internal static unsafe void* PlaceNew(ulong size, void* where, cc.__clr_placement_new_t placement)
    {
        return where;
    }

    /// <summary>
    /// Checks for null before calling hdd, so hdd never receives a null object. inPtr is returned
    /// reinterpreted as an editor only when hdd accepts it together with hcz(); every other input,
    /// including null, yields null.
    /// </summary>
    internal static unsafe GcEditor* CastToEditor(GcRxObject* inPtr)
    {
        GcEditor* editor;
        if (inPtr != null && hdd(inPtr, hcz()))
        {
            editor = (GcEditor*)inPtr;
        }
        else
        {
            editor = null;
        }
        return editor;
    }

    /// <summary>
    /// Uses the same slot-to-GCHandle lookup as GetApplicationFromHandle. A zeroed slot throws
    /// InvalidOperationException, and a target that is not a UserConfigurationManager throws
    /// InvalidCastException on the cast.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Solvania.Renvevel.ApplicationServices.UserConfigurationManager GetUserConfigurationManager(UserConfigHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Solvania.Renvevel.ApplicationServices.UserConfigurationManager)gcHandle.Target;
    }

    /// <summary>
    /// Casts whatever gcrxGetService returns for the argument 3. A null result is passed through
    /// unchecked.
    /// </summary>
    internal static unsafe GcRxDbCoreSvr* GetDbCoreService()
    {
        return (GcRxDbCoreSvr*)gcrxGetService(3);
    }

    /// <summary>
    /// Transfers the document reactor out of the slot without releasing it and zeroes the slot. A
    /// later ReleaseDocumentReactor on that slot then does nothing.
    /// </summary>
    internal static unsafe Solvania.Renvevel.ApplicationServices.CDocumentReactor* DetachDocumentReactor(DocumentReactorPtr* pointer)
    {
        Solvania.Renvevel.ApplicationServices.CDocumentReactor* reactor = *(Solvania.Renvevel.ApplicationServices.CDocumentReactor**)pointer;
        *(long*)pointer = 0L;
        return reactor;
    }

    /// <summary>
    /// Releases only a non-null reactor, then zeroes the slot so that a repeated call cannot
    /// release twice.
    /// </summary>
    internal static unsafe void ReleaseDocumentReactor(DocumentReactorPtr* pointer)
    {
        Solvania.Renvevel.ApplicationServices.CDocumentReactor* reactor = *(Solvania.Renvevel.ApplicationServices.CDocumentReactor**)pointer;
        if (reactor != null)
        {
            gcrxRelease(reactor);
            *(long*)pointer = 0L;
        }
    }

    /// <summary>
    /// Returns the stored document interface. A null slot raises the error code instead, with null
    /// returned only if _com_issue_error returns.
    /// </summary>
    internal static unsafe IGcadDocument* GetDocumentPtr(ComDocumentPtr* pointer)
    {
        IGcadDocument* document = *(IGcadDocument**)pointer;
        if (document != null)
        {
            return document;
        }
        _com_issue_error(unchecked((int)0x80004003));
        return null;
    }

    /// <summary>
    /// Hands out the stored interface and zeroes the slot, without any release call on the
    /// interface.
    /// </summary>
    internal static unsafe IGcadDocument* DetachDocumentPtr(ComDocumentPtr* pointer)
    {
        IGcadDocument* document = *(IGcadDocument**)pointer;
        *(long*)pointer = 0L;
        return document;
    }

    /// <summary>
    /// Clears the slot first, then raises the error code when nullValue is nonzero. Example: with
    /// nullValue 0 the result is a cleared slot and no error.
    /// </summary>
    internal static unsafe ComDocumentPtr* InitDocumentPtr(ComDocumentPtr* pointer, int nullValue)
    {
        *(long*)pointer = 0L;
        if (nullValue != 0)
        {
            _com_issue_error(unchecked((int)0x80004003));
        }
        return pointer;
    }

    /// <summary>
    /// Resolves source to its Document through GetDocument, then retargets the GCHandle already in
    /// target. Target must therefore hold a live handle; a zero slot makes FromIntPtr throw
    /// InvalidOperationException.
    /// </summary>
    internal static unsafe DocumentHandle* AssignDocumentHandle(DocumentHandle* target, DocumentHandle* source)
    {
        Solvania.Renvevel.ApplicationServices.Document document = GetDocument(source);
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)target));
        gcHandle.Target = document;
        return target;
    }

    /// <summary>
    /// Frees the document GCHandle and zeroes the slot, so any later Get, Assign or Free on this
    /// slot throws InvalidOperationException.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDocumentHandle(DocumentHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Gives target its own new handle to the same Document, overwriting target's previous value
    /// without freeing it.
    /// </summary>
    internal static unsafe DocumentHandle* CopyDocumentHandle(DocumentHandle* target, DocumentHandle* source)
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
        *(long*)target = (long)GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
        return target;
    }

    /// <summary>
    /// Allocates a Normal GCHandle that keeps the Document alive until FreeDocumentHandle runs on
    /// this slot.
    /// </summary>
    internal static unsafe DocumentHandle* CreateDocumentHandle(DocumentHandle* handle, Solvania.Renvevel.ApplicationServices.Document document)
    {
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(document));
        return handle;
    }

    /// <summary>
    /// Follows the same guarded release as ReleaseDocumentReactor: a null slot is skipped, and the
    /// slot is zeroed after gcrxRelease.
    /// </summary>
    internal static unsafe void ReleaseDocumentReactorPtr(DocumentReactorPtr* pointer)
    {
        Solvania.Renvevel.ApplicationServices.CDocumentReactor* reactor = *(Solvania.Renvevel.ApplicationServices.CDocumentReactor**)pointer;
        if (reactor != null)
        {
            gcrxRelease(reactor);
            *(long*)pointer = 0L;
        }
    }

    /// <summary>
    /// Hands the slot and reactor to hbz as base pointer types. The mod argument is not forwarded.
    /// </summary>
    internal static unsafe DocumentReactorPtr* InitDocumentReactorPtr(DocumentReactorPtr* pointer, Solvania.Renvevel.ApplicationServices.CDocumentReactor* reactor, GcRxObjMod mod)
    {
        hbz((GcBaseObjectPtr*)pointer, (GcRxObject*)reactor);
        return pointer;
    }

    /// <summary>
    /// Casts the handle's Target to Document. A null target, from a handle created with null,
    /// returns null; a zeroed slot throws InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Solvania.Renvevel.ApplicationServices.Document GetDocument(DocumentHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Solvania.Renvevel.ApplicationServices.Document)gcHandle.Target;
    }

    /// <summary>
    /// VariantClear reports failure with a negative HRESULT. Only then is ThrowOnFailure called;
    /// for example, hr 0 returns quietly, while any negative hr leads to an exception.
    /// </summary>
    internal static unsafe void ClearVariant(ATL.CComVariant* variant)
    {
        int hr = VariantClear((tagVARIANT*)variant);
        if (hr < 0)
        {
            ThrowOnFailure(hr);
        }
    }

    /// <summary>
    /// The first 16 bits of an OLE VARIANT are its type tag. Writing 0, which is VT_EMPTY, marks
    /// the variant empty before exr stores the string, so no prior contents are treated as live.
    /// </summary>
    internal static unsafe ATL.CComVariant* SetVariantString(ATL.CComVariant* variant, char* lpszSrc)
    {
        *(short*)variant = 0;
        exr(variant, lpszSrc);
        return variant;
    }

    /// <summary>
    /// Unlike ClearVariant, this returns the HRESULT instead of throwing, so the caller decides how
    /// to handle failure.
    /// </summary>
    internal static unsafe int ClearVariantCode(ATL.CComVariant* variant)
    {
        return VariantClear((tagVARIANT*)variant);
    }

    /// <summary>
    /// Clears the variant and discards the HRESULT, so a failure here passes silently.
    /// </summary>
    internal static unsafe void ResetVariant(ATL.CComVariant* variant)
    {
        VariantClear((tagVARIANT*)variant);
    }

    /// <summary>
    /// A second placement-delete overload that matches the PlaceNew below it. It frees nothing.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, ad.__clr_placement_new_t placement)
    {
    }

    /// <summary>
    /// Returns where unchanged; size is not used, and no storage is allocated.
    /// </summary>
    internal static unsafe void* PlaceNew(ulong size, void* where, ad.__clr_placement_new_t placement)
    {
        return where;
    }

    /// <summary>
    /// Only the one code checked here is routed to AfxThrowMemoryException; every other hr goes to
    /// AfxThrowOleException. Should the memory path return, control still falls through to the OLE
    /// throw.
    /// </summary>
    internal static void ThrowOnFailure(int hr)
    {
        if (hr == unchecked((int)0x8007000E))
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Detaches the collection reactor without releasing it and zeroes the slot, so a later
    /// ReleaseDocCollectionReactor finds nothing to release.
    /// </summary>
    internal static unsafe Solvania.Renvevel.ApplicationServices.DocumentCollectionReactor* DetachDocCollectionReactor(DocCollectionReactorPtr* pointer)
    {
        Solvania.Renvevel.ApplicationServices.DocumentCollectionReactor* reactor = *(Solvania.Renvevel.ApplicationServices.DocumentCollectionReactor**)pointer;
        *(long*)pointer = 0L;
        return reactor;
    }

    /// <summary>
    /// Calls gcrxRelease only for a non-null reactor, then zeroes the slot so the release cannot
    /// repeat.
    /// </summary>
    internal static unsafe void ReleaseDocCollectionReactor(DocCollectionReactorPtr* pointer)
    {
        Solvania.Renvevel.ApplicationServices.DocumentCollectionReactor* reactor = *(Solvania.Renvevel.ApplicationServices.DocumentCollectionReactor**)pointer;
        if (reactor != null)
        {
            gcrxRelease(reactor);
            *(long*)pointer = 0L;
        }
    }

    /// <summary>
    /// Looks up the source DocumentCollection, then retargets target's existing GCHandle to it.
    /// Target must already hold a live handle, such as one from CreateNullDocumentCollectionHandle.
    /// </summary>
    internal static unsafe DocumentCollectionHandle* AssignDocumentCollectionHandle(DocumentCollectionHandle* target, DocumentCollectionHandle* source)
    {
        Solvania.Renvevel.ApplicationServices.DocumentCollection collection = GetDocumentCollection(source);
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)target));
        gcHandle.Target = collection;
        return target;
    }

    /// <summary>
    /// Frees the collection handle, then zeroes the slot. Any later use of the slot throws
    /// InvalidOperationException from FromIntPtr.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDocumentCollectionHandle(DocumentCollectionHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates an independent handle to the same collection and overwrites target's previous
    /// value. Each of the two handles must be freed separately.
    /// </summary>
    internal static unsafe DocumentCollectionHandle* CopyDocumentCollectionHandle(DocumentCollectionHandle* target, DocumentCollectionHandle* source)
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
        *(long*)target = (long)GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
        return target;
    }

    /// <summary>
    /// Creates a Normal handle that keeps the collection reachable until
    /// FreeDocumentCollectionHandle runs.
    /// </summary>
    internal static unsafe DocumentCollectionHandle* CreateDocumentCollectionHandle(DocumentCollectionHandle* handle, Solvania.Renvevel.ApplicationServices.DocumentCollection collection)
    {
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(collection));
        return handle;
    }

    /// <summary>
    /// Follows the same guarded release as ReleaseDocCollectionReactor: a null slot is skipped, and
    /// the slot is zeroed after release.
    /// </summary>
    internal static unsafe void ReleaseDocCollectionReactorPtr(DocCollectionReactorPtr* pointer)
    {
        Solvania.Renvevel.ApplicationServices.DocumentCollectionReactor* reactor = *(Solvania.Renvevel.ApplicationServices.DocumentCollectionReactor**)pointer;
        if (reactor != null)
        {
            gcrxRelease(reactor);
            *(long*)pointer = 0L;
        }
    }

    /// <summary>
    /// Passes the slot and the collection reactor to hbz as base pointer types, without the mod
    /// argument.
    /// </summary>
    internal static unsafe DocCollectionReactorPtr* InitDocCollectionReactorPtr(DocCollectionReactorPtr* pointer, Solvania.Renvevel.ApplicationServices.DocumentCollectionReactor* reactor, GcRxObjMod mod)
    {
        hbz((GcBaseObjectPtr*)pointer, (GcRxObject*)reactor);
        return pointer;
    }

    /// <summary>
    /// Reads the collection back from its GCHandle. A null target returns null; a zeroed slot
    /// throws, and a wrong target type fails the cast.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Solvania.Renvevel.ApplicationServices.DocumentCollection GetDocumentCollection(DocumentCollectionHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Solvania.Renvevel.ApplicationServices.DocumentCollection)gcHandle.Target;
    }

    /// <summary>
    /// Allocates a handle whose Target is null. GetDocumentCollection then returns null until
    /// AssignDocumentCollectionHandle points it at a collection.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe DocumentCollectionHandle* CreateNullDocumentCollectionHandle(DocumentCollectionHandle* handle)
    {
        *(long*)handle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return handle;
    }

    /// <summary>
    /// Receives the document manager callback and returns without reading either pointer.
    /// </summary>
    internal static unsafe void OnApDocumentEvent(GcApDocManagerReactor* reactor, GcApDocument* document)
    {
    }

    /// <summary>
    /// A third placement-delete overload. It frees nothing, because the storage was supplied by the
    /// caller.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, dh.__clr_placement_new_t placement)
    {
    }
}
