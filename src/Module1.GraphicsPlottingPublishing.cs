/*
 * Glue between native graphics, plotting and publishing structures and managed code. Native root
 * structures keep a GCHandle as a 64-bit value in their first 8 bytes, and the handle slots are
 * used in the order Alloc (null target, or the target itself for publishers), Set, Get and Free,
 * with Free zeroing the slot. Native arrays are reached by reading a data pointer from the array's
 * first 8 bytes and adding index times a fixed element size. Copy helpers turn element counts into
 * byte counts for checked memmove-style routines that report failures errno-style, and deleters
 * destroy an object and free it only when flag bit 1 is set. Plot reactor callbacks become managed
 * events raised on a new PlotReactorManager.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Solvania.Renvevel.GraphicsSystem;
using Solvania.Renvevel.Publishing;
using Solvania.Renvevel.PlottingServices;

internal partial class Module1
{
    /// <summary>
    /// Returns its argument unchanged; nothing is dereferenced or checked, so null passes straight
    /// through.
    /// </summary>
    internal static unsafe GcMgObjectFactoryBase** ReturnFactoryPointer(GcMgObjectFactoryBase** value)
    {
        return value;
    }

    /// <summary>
    /// Checks run in a fixed order and the result is 0 on success or an errno-style code. A zero
    /// sourceSize returns 0 before the null check, so null pointers are accepted when there is
    /// nothing to copy. Otherwise both pointers must be non-null and destinationSize (in bytes)
    /// must be at least sourceSize. For example, destinationSize 16 with sourceSize 24 sets errno
    /// to 34, reports the invalid parameter and returns 34 without copying anything. memmove is
    /// used, so overlapping ranges are copied correctly.
    /// </summary>
    internal static unsafe int CheckedMemMoveA(void* destination, ulong destinationSize, void* source, ulong sourceSize)
    {
        if (sourceSize == 0ul)
            return 0;
        if (destination == null || source == null)
        {
            // EINVAL
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (destinationSize < sourceSize)
        {
            // ERANGE
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // Only the first sourceSize bytes of the destination are written; any bytes past them keep
        // their old contents.
        memmove(destination, source, sourceSize);
        return 0;
    }

    /// <summary>
    /// The first 8 bytes of the root hold a GCHandle as a 64-bit integer, written by
    /// AllocModuleHandle. The handle is rebuilt from that integer and its target is cast to Module.
    /// A null target gives null, and an object of another type throws InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Solvania.Renvevel.GraphicsSystem.Module GetModuleFromHandle(ModuleRoot* root)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        return (Solvania.Renvevel.GraphicsSystem.Module)handle.Target;
    }

    /// <summary>
    /// Reuses the handle already stored in the slot and only replaces its target, with no new
    /// handle allocated, so AllocModuleHandle must have run first. Returns root so calls can be
    /// chained.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ModuleRoot* SetModuleHandleTarget(ModuleRoot* root, Solvania.Renvevel.GraphicsSystem.Module target)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        handle.Target = target;
        return root;
    }

    /// <summary>
    /// Releases the handle and then zeroes the slot, so the root no longer carries the value of a
    /// released handle. Call it once for each AllocModuleHandle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeModuleHandle(ModuleRoot* root)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Allocates a normal handle with no target and stores its integer form in the slot;
    /// SetModuleHandleTarget supplies the object afterwards. Any handle already in the slot is
    /// overwritten, not released, so free it first.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ModuleRoot* AllocModuleHandle(ModuleRoot* root)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = handle.ToInt64();
        return root;
    }

    /// <summary>
    /// Uses the same slot layout and lifecycle as the Module helpers, for GsModule roots: Alloc
    /// leaves the target null, Set fills it, Get casts it back, and Free releases the handle and
    /// zeroes the slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe GsModule GetGsModuleFromHandle(GsModuleRoot* root)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        return (GsModule)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe GsModuleRoot* SetGsModuleHandleTarget(GsModuleRoot* root, GsModule target)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        handle.Target = target;
        return root;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGsModuleHandle(GsModuleRoot* root)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        handle.Free();
        *(long*)root = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe GsModuleRoot* AllocGsModuleHandle(GsModuleRoot* root)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = handle.ToInt64();
        return root;
    }

    internal static unsafe void RaiseGsModuleEvent(GcGsReactorEx* reactor, GcGsModule* pModule)
    {
    }

    internal static unsafe void NotifyViewActivated(GcGsReactor* reactor, GcGsView* view)
    {
    }

    internal static unsafe void NotifyViewDeactivated(GcGsReactor* reactor, GcGsView* view)
    {
    }

    internal static unsafe void NotifyViewResized(GcGsReactor* reactor, GcGsView* view, int value)
    {
    }

    internal static unsafe void NotifyViewUpdated(GcGsReactor* reactor, GcGsView* view, int value)
    {
    }

    internal static unsafe void NotifyGraphicsKernelChanged(GcGsReactor* reactor, GcGsGraphicsKernel* kernel)
    {
    }

    internal static unsafe void NotifyViewVisibilityChanged(GcGsReactor* reactor, GcGsView* view, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
    }

    internal static unsafe void NotifyViewEnabledChanged(GcGsReactor* reactor, GcGsView* view, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
    }

    /// <summary>
    /// Manager roots follow the same handle-slot pattern: the 64-bit handle sits in the first 8
    /// bytes, the getter casts the target to Manager, and the setter requires a handle already
    /// allocated by AllocManagerHandle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Manager GetManagerFromHandle(ManagerRoot* root)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        return (Manager)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ManagerRoot* SetManagerHandleTarget(ManagerRoot* root, Manager target)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        handle.Target = target;
        return root;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeManagerHandle(ManagerRoot* root)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        handle.Free();
        *(long*)root = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ManagerRoot* AllocManagerHandle(ManagerRoot* root)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = handle.ToInt64();
        return root;
    }

    /// <summary>
    /// Reads the array's data pointer from its first 8 bytes and steps index times 48 bytes, the
    /// element size used here. Index 3 gives data + 144. There is no bounds check, so index must
    /// lie within the array's current length.
    /// </summary>
    internal static unsafe GcString* GetGcStringAt(GcStringArray* array, int index)
    {
        return (GcString*)(*(long*)array + index * 48L);
    }

    internal static unsafe void* DeleteGcString(GcString* text, uint flags)
    {
        DestroyGcString(text);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
                FreeBlock(text);
            else
                @delete(text, 48ul);
        }
        return text;
    }

    internal static unsafe GcPlDSDEntry* ReturnDsdEntryPointer(GcPlDSDEntry* value)
    {
        return value;
    }

    internal static unsafe void CopyDsdEntries([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcPlDSDEntry* pDest, int nBufLen, GcPlDSDEntry* pSource, int nCount)
    {
    }

    internal static unsafe void CopyGcStrings([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcString* pDest, int nBufLen, GcString* pSource, int nCount)
    {
    }

    internal static unsafe GcString* ReturnGcStringPointer(GcString* value)
    {
        return value;
    }

    /// <summary>
    /// Uses the same layout as GetGcStringAt, but with 16-byte elements: index 2 gives data + 32.
    /// </summary>
    internal static unsafe GcPlDSDEntry* GetDsdEntryAt(GcPlDSDEntries* array, int index)
    {
        return (GcPlDSDEntry*)(*(long*)array + index * 16L);
    }

    /// <summary>
    /// Sets the length to zero through SetDsdEntryLength and returns the same array pointer so the
    /// call can be chained.
    /// </summary>
    internal static unsafe GcPlDSDEntries* ResetDsdEntries(GcPlDSDEntries* array)
    {
        SetDsdEntryLength(array, 0);
        return array;
    }

    /// <summary>
    /// Treats the bound block as a GcGeEntity2d and runs only DestroyEntity2d on it; no memory is
    /// freed in this method.
    /// </summary>
    internal static unsafe void ReleaseBoundBlock(GcGeBoundBlock2d* block)
    {
        DestroyEntity2d((GcGeEntity2d*)block);
    }

    /// <summary>
    /// Each element is an 8-byte pointer, so the result is data + index * 8; index 5 gives data +
    /// 40.
    /// </summary>
    internal static unsafe char** GetCharPointerAt(CharPointerArray* array, int index)
    {
        return (char**)(*(long*)array + index * 8L);
    }

    /// <summary>
    /// Element counts become byte counts before the checked call: nBufLen 10 and nCount 4 become 80
    /// and 32 bytes. An nCount of zero or less returns before any call. bSameBuffer selects
    /// CheckedMemMoveB, whose memmove handles overlapping ranges; otherwise CheckedMemCopyB is
    /// used. The result code of either call is discarded, so a range failure shows only through
    /// errno and the invalid-parameter report.
    /// </summary>
    internal static unsafe void CopyCharPointers(char** pDest, int nBufLen, char** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount <= 0)
            return;
        ulong destinationBytes = (ulong)nBufLen * 8ul;
        ulong sourceBytes = (ulong)nCount * 8ul;
        if (bSameBuffer)
            CheckedMemMoveB(pDest, destinationBytes, pSource, sourceBytes);
        else
            CheckedMemCopyB(pDest, destinationBytes, pSource, sourceBytes);
    }

    internal static unsafe void CopyCharPointerRange([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, char** pDest, int nBufLen, char** pSource, int nCount)
    {
    }

    /// <summary>
    /// Same checks, order and result codes as CheckedMemMoveA; CopyCharPointers calls it when both
    /// ranges lie in one buffer.
    /// </summary>
    internal static unsafe int CheckedMemMoveB(void* destination, ulong destinationSize, void* source, ulong sourceSize)
    {
        if (sourceSize == 0ul)
            return 0;
        if (destination == null || source == null)
        {
            // EINVAL
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (destinationSize < sourceSize)
        {
            // ERANGE
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(destination, source, sourceSize);
        return 0;
    }

    /// <summary>
    /// Elements are 16 bytes here: index 4 gives data + 64.
    /// </summary>
    internal static unsafe GcPlPlotConfigInfo* GetPlotConfigInfoAt(GcPlPlotConfigInfoArray* array, int index)
    {
        return (GcPlPlotConfigInfo*)(*(long*)array + index * 16L);
    }

    internal static unsafe void CopyPlotConfigInfos([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcPlPlotConfigInfo* pDest, int nBufLen, GcPlPlotConfigInfo* pSource, int nCount)
    {
    }

    internal static unsafe GcPlPlotConfigInfo* ReturnPlotConfigInfoPointer(GcPlPlotConfigInfo* value)
    {
        return value;
    }

    /// <summary>
    /// Same checks, order and result codes as CheckedMemMoveA.
    /// </summary>
    internal static unsafe int CheckedMemMoveC(void* destination, ulong destinationSize, void* source, ulong sourceSize)
    {
        if (sourceSize == 0ul)
            return 0;
        if (destination == null || source == null)
        {
            // EINVAL
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (destinationSize < sourceSize)
        {
            // ERANGE
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(destination, source, sourceSize);
        return 0;
    }

    /// <summary>
    /// Turns a native begin-plot callback into the managed BeginPlot event. The progress pointer is
    /// wrapped in a PlotProgress, and the native plot type is cast by numeric value to the managed
    /// PlotType, so both enums must keep matching values. A new PlotReactorManager is built on each
    /// call and serves as both the raising object and the sender.
    /// </summary>
    internal static unsafe void RaiseBeginPlot(CPlotReactor* pThis, GcPlPlotProgress* pPlotProgress, GcPlPlotReactor.PlotType type)
    {
        BeginPlotEventArgs args = new BeginPlotEventArgs(new PlotProgress(new IntPtr(pPlotProgress), false), (Solvania.Renvevel.PlottingServices.PlotType)type);
        PlotReactorManager manager = new PlotReactorManager();
        manager.raise_BeginPlot(manager, args);
    }

    /// <summary>
    /// Both names are copied into managed strings by reading up to the terminating null character;
    /// a null pointer gives an empty string. nCopies and bPlotToFile are forwarded unchanged.
    /// </summary>
    internal static unsafe void RaiseBeginDocument(CPlotReactor* pThis, GcPlPlotInfo* plotInfo, char* pDocname, int nCopies, [MarshalAs(UnmanagedType.U1)] bool bPlotToFile, char* pFilename)
    {
        BeginDocumentEventArgs args;
        var documentName = new string(pDocname);
        var fileName = new string(pFilename);
        args = new BeginDocumentEventArgs(new PlotInfo(new IntPtr(plotInfo), false), documentName, nCopies, bPlotToFile, fileName);
        PlotReactorManager manager = new PlotReactorManager();
        manager.raise_BeginDocument(manager, args);
    }

    /// <summary>
    /// Wraps both native info pointers the same way as the other raisers before raising BeginPage;
    /// bLastPage is forwarded unchanged.
    /// </summary>
    internal static unsafe void RaiseBeginPage(CPlotReactor* pThis, GcPlPlotPageInfo* pageInfo, GcPlPlotInfo* plotInfo, [MarshalAs(UnmanagedType.U1)] bool bLastPage)
    {
        BeginPageEventArgs args;
        PlotInfo plotInfo2 = new PlotInfo(new IntPtr(plotInfo), false);
        args = new BeginPageEventArgs(new PlotPageInfo(new IntPtr(pageInfo), false), plotInfo2, bLastPage);
        PlotReactorManager manager = new PlotReactorManager();
        manager.raise_BeginPage(manager, args);
    }

    /// <summary>
    /// Casts the native sheet cancel status by number to the managed SheetCancelStatus, so the
    /// numeric values of the two enums must match.
    /// </summary>
    internal static unsafe void RaiseEndPage(CPlotReactor* pThis, GcPlPlotProgress.SheetCancelStatus status)
    {
        EndPageEventArgs args = new EndPageEventArgs((SheetCancelStatus)status);
        PlotReactorManager manager = new PlotReactorManager();
        manager.raise_EndPage(manager, args);
    }

    /// <summary>
    /// Casts the native PlotCancelStatus to the managed enum by number, just as RaiseEndPlot does.
    /// </summary>
    internal static unsafe void RaiseEndDocument(CPlotReactor* pThis, GcPlPlotProgress.PlotCancelStatus status)
    {
        EndDocumentEventArgs args = new EndDocumentEventArgs((PlotCancelStatus)status);
        PlotReactorManager manager = new PlotReactorManager();
        manager.raise_EndDocument(manager, args);
    }

    internal static unsafe void RaiseEndPlot(CPlotReactor* pThis, GcPlPlotProgress.PlotCancelStatus status)
    {
        PlotReactorManager manager = new PlotReactorManager();
        EndPlotEventArgs args = new EndPlotEventArgs((PlotCancelStatus)status);
        manager.raise_EndPlot(manager, args);
    }

    /// <summary>
    /// Carries no data: handlers receive a plain EventArgs, as they do for PageCancelled.
    /// </summary>
    internal static unsafe void RaisePlotCancelled(CPlotReactor* pThis)
    {
        var args = new EventArgs();
        PlotReactorManager manager = new PlotReactorManager();
        manager.raise_PlotCancelled(manager, args);
    }

    internal static unsafe void RaisePageCancelled(CPlotReactor* pThis)
    {
        var args = new EventArgs();
        PlotReactorManager manager = new PlotReactorManager();
        manager.raise_PageCancelled(manager, args);
    }

    /// <summary>
    /// Moves ownership out of the slot. The stored pointer is read, the slot is zeroed and the
    /// pointer is returned, so a later ReleaseRxObject on this slot finds zero and releases
    /// nothing. The caller becomes responsible for the returned object.
    /// </summary>
    internal static unsafe CPlotReactor* TakeRxObjectPointer(PlotReactorPtr* pThis)
    {
        long pointer = *(long*)pThis;
        *(long*)pThis = 0L;
        return (CPlotReactor*)pointer;
    }

    /// <summary>
    /// A nonzero slot value is released through gcrxRelease and the slot is then zeroed. A zero
    /// slot is left alone, so a second call does nothing.
    /// </summary>
    internal static unsafe void ReleaseRxObject(PlotReactorPtr* pThis)
    {
        ulong num = (ulong)(*(nint*)pThis);
        if (num >= 1uL)
        {
            gcrxRelease(num);
            *(nint*)pThis = 0;
        }
    }

    /// <summary>
    /// Uses the same release-then-zero steps and zero check as ReleaseRxObject.
    /// </summary>
    internal static unsafe void ReleaseRxObjectSlot(PlotReactorPtr* pThis)
    {
        ulong num = (ulong)(*(nint*)pThis);
        if (num >= 1uL)
        {
            gcrxRelease(num);
            *(nint*)pThis = 0;
        }
    }

    /// <summary>
    /// Delegates to AssignRxObjectPtr, viewing the slot and the object as their base types, and
    /// returns pThis for chaining.
    /// </summary>
    internal static unsafe PlotReactorPtr* AssignRxObject(PlotReactorPtr* pThis, CPlotReactor* pObject, GcRxObjMod modifier)
    {
        AssignRxObjectPtr((GcBaseObjectPtr*)pThis, (GcRxObject*)pObject);
        return pThis;
    }

    internal static unsafe int GetNavigationNodeDepth(GcMg3dDwfNavigationTreeNode* node)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasNavigationNodeChildren(GcMg3dDwfNavigationTreeNode* node)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNavigationNodeSelected(GcMg3dDwfNavigationTreeNode* owner, Gc3dDwfNavTreeNode* node)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNavigationNodeVisible(GcMg3dDwfNavigationTreeNode* owner, Gc3dDwfNavTreeNode* node)
    {
        return false;
    }

    /// <summary>
    /// Views the node as a GcRxObject and runs DestroyRxObject on it.
    /// </summary>
    internal static unsafe void ReleaseNavTreeNode(Gc3dDwfNavTreeNode* node)
    {
        DestroyRxObject((GcRxObject*)node);
    }

    /// <summary>
    /// Uses the same free-then-zero step as FreeModuleHandle, for HandleRoot slots filled by
    /// AllocHandle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(HandleRoot* root)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        handle.Free();
        *(long*)root = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe HandleRoot* AllocHandle(HandleRoot* root)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = handle.ToInt64();
        return root;
    }

    /// <summary>
    /// Uses the same byte conversion and buffer choice as CopyCharPointers, with 8-byte node
    /// pointers, and routes the copy to CheckedMemMoveD or CheckedMemCopyD.
    /// </summary>
    internal static unsafe void CopyNavTreeNodePointers(Gc3dDwfNavTreeNode** pDest, int nBufLen, Gc3dDwfNavTreeNode** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount <= 0)
            return;
        ulong destinationBytes = (ulong)nBufLen * 8ul;
        ulong sourceBytes = (ulong)nCount * 8ul;
        if (bSameBuffer)
            CheckedMemMoveD(pDest, destinationBytes, pSource, sourceBytes);
        else
            CheckedMemCopyD(pDest, destinationBytes, pSource, sourceBytes);
    }

    /// <summary>
    /// Elements are 4-byte ints: nBufLen 6 and nCount 3 give 24 and 12 bytes before the checked
    /// call.
    /// </summary>
    internal static unsafe void CopyIntBuffer(int* pDest, int nBufLen, int* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount <= 0)
            return;
        ulong destinationBytes = (ulong)nBufLen * 4ul;
        ulong sourceBytes = (ulong)nCount * 4ul;
        if (bSameBuffer)
            CheckedMemMoveD(pDest, destinationBytes, pSource, sourceBytes);
        else
            CheckedMemCopyD(pDest, destinationBytes, pSource, sourceBytes);
    }

    internal static unsafe void CopyNavTreeNodeRange([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, Gc3dDwfNavTreeNode** pDest, int nBufLen, Gc3dDwfNavTreeNode** pSource, int nCount)
    {
    }

    internal static unsafe void CopyIntRange([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, int* pDest, int nBufLen, int* pSource, int nCount)
    {
    }

    /// <summary>
    /// Same checks, order and result codes as CheckedMemMoveA; it serves the node-pointer and int
    /// copies when bSameBuffer is set.
    /// </summary>
    internal static unsafe int CheckedMemMoveD(void* destination, ulong destinationSize, void* source, ulong sourceSize)
    {
        if (sourceSize == 0ul)
            return 0;
        if (destination == null || source == null)
        {
            // EINVAL
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (destinationSize < sourceSize)
        {
            // ERANGE
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(destination, source, sourceSize);
        return 0;
    }

    internal static unsafe void* DeleteDMMEPlotProperties(GcDMMEPlotProperties* properties, uint flags)
    {
        DestroyDMMEPlotProperties(properties);
        if ((flags & 1u) != 0u)
            @delete(properties, 56ul);
        return properties;
    }

    /// <summary>
    /// Elements are 4-byte ints: index 7 gives data + 28.
    /// </summary>
    internal static unsafe int* GetIntAt(IntArray* array, int index)
    {
        return (int*)(*(long*)array + index * 4L);
    }

    /// <summary>
    /// Always uses the copy routine and offers no move option for overlapping ranges; an nCount of
    /// zero or less copies nothing.
    /// </summary>
    internal static unsafe void CopyIntsForward(int* pDest, int nBufLen, int* pSource, int nCount)
    {
        if (nCount > 0)
            CheckedMemCopyE(pDest, (ulong)nBufLen * 4ul, pSource, (ulong)nCount * 4ul);
    }

    /// <summary>
    /// Empties the buffer by setting its length to 0 and returns the same pointer;
    /// ResetArrayBufferB does the same for the other buffer type.
    /// </summary>
    internal static unsafe ArrayBufferA* ResetArrayBufferA(ArrayBufferA* buffer)
    {
        SetArrayBufferALength(buffer, 0);
        return buffer;
    }

    internal static unsafe ArrayBufferB* ResetArrayBufferB(ArrayBufferB* buffer)
    {
        SetArrayBufferBLength(buffer, 0);
        return buffer;
    }

    internal static unsafe void CopyDMMEPlotProperties([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcDMMEPlotProperty* pDest, int nBufLen, GcDMMEPlotProperty* pSource, int nCount)
    {
    }

    /// <summary>
    /// Copies only when the two pointers differ, so assigning an array to itself leaves it
    /// untouched. Returns target in both cases.
    /// </summary>
    internal static unsafe CopyableArray* AssignIfDifferent(CopyableArray* target, CopyableArray* source)
    {
        if (target != source)
            CopyArrayContents(target, source);
        return target;
    }

    internal static unsafe GcDMMEPlotProperty* ReturnDMMEPlotPropertyPointer(GcDMMEPlotProperty* value)
    {
        return value;
    }

    internal static unsafe void CopyDMMXmlAttributes([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcDMMXMLAttribute* pDest, int nBufLen, GcDMMXMLAttribute* pSource, int nCount)
    {
    }

    /// <summary>
    /// Reads the attribute's first 8 bytes as the char pointer that is returned; the pointer is
    /// handed back as stored and no string is copied.
    /// </summary>
    internal static unsafe char* GetXmlAttributeValue(GcDMMXMLAttribute* attribute)
    {
        return (char*)*(long*)attribute;
    }

    internal static unsafe GcDMMXMLAttribute* ReturnXmlAttributePointer(GcDMMXMLAttribute* value)
    {
        return value;
    }

    /// <summary>
    /// Destroys the attribute, then frees its 32-byte block only when flag bit 1 is set, and
    /// returns the pointer either way.
    /// </summary>
    internal static unsafe void* DeleteDMMXmlAttribute(GcDMMXMLAttribute* attribute, uint flags)
    {
        DestroyDMMXmlAttribute(attribute);
        if ((flags & 1u) != 0u)
            @delete(attribute, 32ul);
        return attribute;
    }

    /// <summary>
    /// Uses the same destroy-then-optional-free steps as DeleteDMMXmlAttribute, with a 64-byte
    /// block.
    /// </summary>
    internal static unsafe void* DeleteDMMEPlotProperty(GcDMMEPlotProperty* property, uint flags)
    {
        DestroyDMMEPlotProperty(property);
        if ((flags & 1u) != 0u)
            @delete(property, 64ul);
        return property;
    }

    internal static unsafe void CopyDMMWideStrings([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcDMMWideString* pDest, int nBufLen, GcDMMWideString* pSource, int nCount)
    {
    }

    internal static unsafe GcDMMWideString* ReturnWideStringPointer(GcDMMWideString* value)
    {
        return value;
    }

    /// <summary>
    /// Null pointers are skipped, so FreeNativeMemory is only called with a real pointer.
    /// </summary>
    internal static unsafe void FreeWideString(char* pwsz)
    {
        if (pwsz != null)
            FreeNativeMemory(pwsz);
    }

    internal static unsafe void delete(void* memory, void* where, PlacementScopeA.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement form: the caller supplies the storage, so size is ignored and where is returned as
    /// the object's address.
    /// </summary>
    internal static unsafe void* PlaceNew(ulong size, void* where, PlacementScopeA.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// The node kind is the first 4-byte int stored in the node.
    /// </summary>
    internal static unsafe int GetDMMNodeKind(GcDMMNode* node)
    {
        return *(int*)node;
    }

    /// <summary>
    /// Same checks, order and result codes as CheckedMemMoveA.
    /// </summary>
    internal static unsafe int CheckedMemMoveE(void* destination, ulong destinationSize, void* source, ulong sourceSize)
    {
        if (sourceSize == 0ul)
            return 0;
        if (destination == null || source == null)
        {
            // EINVAL
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (destinationSize < sourceSize)
        {
            // ERANGE
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(destination, source, sourceSize);
        return 0;
    }

    /// <summary>
    /// The parameter block begins with GcPlDSDData, which InitDsdData initialises in place.
    /// ReleasePublishExecuteParam undoes this with DestroyDsdData and should be paired with each
    /// init.
    /// </summary>
    internal static unsafe PublishExecuteParam* InitPublishExecuteParam(PublishExecuteParam* param)
    {
        InitDsdData((GcPlDSDData*)param);
        return param;
    }

    internal static unsafe void ReleasePublishExecuteParam(PublishExecuteParam* param)
    {
        DestroyDsdData((GcPlDSDData*)param);
    }

    /// <summary>
    /// Publisher roots use the same 64-bit handle slot in their first 8 bytes; the getter casts the
    /// target to Publisher, and the setter replaces the target of the handle already present.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Publisher GetPublisherFromHandle(PublisherRoot* root)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        return (Publisher)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe PublisherRoot* SetPublisherHandleTarget(PublisherRoot* root, Publisher target)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        handle.Target = target;
        return root;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreePublisherHandle(PublisherRoot* root)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Unlike the other Alloc helpers, this one creates the handle with its target already set, so
    /// GetPublisherFromHandle works without a prior SetPublisherHandleTarget.
    /// </summary>
    internal static unsafe PublisherRoot* AllocPublisherHandle(PublisherRoot* root, Publisher target)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(target);
        *(long*)root = handle.ToInt64();
        return root;
    }

    internal static unsafe void delete(void* memory, void* where, PlacementScopeB.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Same placement behaviour as the PlacementScopeA overload: size is ignored and where is
    /// returned.
    /// </summary>
    internal static unsafe void* PlaceNew(ulong size, void* where, PlacementScopeB.__clr_placement_new_t tag)
    {
        return where;
    }

    internal static unsafe void OnPublishUIInfoAdded(GcPublishUIReactor* reactor, IUnknown** pUnk, GcPublishUIReactorInfo* pInfo)
    {
    }

    internal static unsafe void OnPublishUIInfoRemoved(GcPublishUIReactor* reactor, IUnknown** pUnk, GcPublishUIReactorInfo* pInfo)
    {
    }

    internal static unsafe void ReactorRegistryLoad(GcPublishUIReactor* reactor, char* lpszRegRoot, [MarshalAs(UnmanagedType.U1)] bool bIsReadRegistry)
    {
    }

    internal static unsafe void OnPublishUIInfoModified(GcPublishUIReactor* reactor, IUnknown** pUnk, GcPublishUIReactorInfo* pInfo)
    {
    }

    internal static unsafe void ReactorRegistrySave(GcPublishUIReactor* reactor, char* lpszRegRoot, [MarshalAs(UnmanagedType.U1)] bool bIsReadRegistry)
    {
    }

    internal static unsafe void ReactorRegistryReset(GcPublishUIReactor* reactor, char* lpszRegRoot, [MarshalAs(UnmanagedType.U1)] bool bIsReadRegistry)
    {
    }

    internal static unsafe void OnBeforeJob(GcPublishReactor* reactor, GcPublishBeforeJobInfo* pInfo)
    {
    }

    internal static unsafe void OnBeginJob(GcPublishReactor* reactor, GcPublishBeginJobInfo* pInfo)
    {
    }

    internal static unsafe void OnPublishSheet(GcPublishReactor* reactor, GcPublishSheetInfo* pInfo)
    {
    }

    internal static unsafe void OnPublishAggregation(GcPublishReactor* reactor, GcPublishAggregationInfo* pInfo)
    {
    }

    internal static unsafe void OnPublishInfoChanged(GcPublishReactor* reactor, GcPublishReactorInfo* pInfo)
    {
    }

    internal static unsafe void OnPublishInfoAdded(GcPublishReactor* reactor, GcPublishReactorInfo* pInfo)
    {
    }

    internal static unsafe void OnPublishInfoRemoved(GcPublishReactor* reactor, GcPublishReactorInfo* pInfo)
    {
    }

    internal static unsafe void OnPublishInfoEnded(GcPublishReactor* reactor, GcPublishReactorInfo* pInfo)
    {
    }

    /// <summary>
    /// The id's first 8 bytes are returned as the stub pointer with no check, so a stored zero
    /// gives a null stub.
    /// </summary>
    internal static unsafe GcDbStub* GetDbStubFromId(GcDbObjectId* id)
    {
        return (GcDbStub*)*(long*)id;
    }

    internal static unsafe void OnDMMSheetAdded(GcDMMReactor* reactor, GcDMMSheetReactorInfo* pInfo)
    {
    }

    internal static unsafe void OnDMMEntityAdded(GcDMMReactor* reactor, GcDMMEntityReactorInfo* pInfo)
    {
    }

    internal static unsafe void OnDMMEntityRemoved(GcDMMReactor* reactor, GcDMMEntityReactorInfo* pInfo)
    {
    }

    internal static unsafe void OnDMMSheetRemoved(GcDMMReactor* reactor, GcDMMSheetReactorInfo* pInfo)
    {
    }

    /// <summary>
    /// Uses the same destroy-then-optional-free steps, keyed on flag bit 1, with a 24-byte block.
    /// </summary>
    internal static unsafe void* DeleteDMMResourceInfo(GcDMMResourceInfo* info, uint flags)
    {
        DestroyDMMResourceInfo(info);
        if ((flags & 1u) != 0u)
            @delete(info, 24ul);
        return info;
    }

    internal static unsafe GcDMMResourceInfo* ReturnResourceInfoPointer(GcDMMResourceInfo* value)
    {
        return value;
    }

    internal static unsafe void CopyDMMResourceInfos([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcDMMResourceInfo* pDest, int nBufLen, GcDMMResourceInfo* pSource, int nCount)
    {
    }

    internal static unsafe void delete(void* memory, void* where, PlacementScopeC.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Same placement behaviour as the PlacementScopeA overload: size is ignored and where is
    /// returned.
    /// </summary>
    internal static unsafe void* PlaceNew(ulong size, void* where, PlacementScopeC.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// Elements are 16 bytes here: index 3 gives data + 48.
    /// </summary>
    internal static unsafe GcNameValuePair* GetNameValuePairAt(NameValuePairArray* array, int index)
    {
        return (GcNameValuePair*)(*(long*)array + index * 16L);
    }

    internal static unsafe void CopyNameValuePairs([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcNameValuePair* pDest, int nBufLen, GcNameValuePair* pSource, int nCount)
    {
    }

    internal static unsafe GcNameValuePair* ReturnNameValuePointer(GcNameValuePair* value)
    {
        return value;
    }

    /// <summary>
    /// The name is the first pointer stored in the pair; it is returned as stored and no string is
    /// copied.
    /// </summary>
    internal static unsafe char* GetNameValueName(GcNameValuePair* pair)
    {
        return (char*)*(long*)pair;
    }

    /// <summary>
    /// Passes the buffer as a char array with a capacity of 1024 to gcdbRToS and returns that
    /// call's status unchanged. The TextBuffer must really hold 1024 characters.
    /// </summary>
    internal static unsafe int FormatRealToString(double value, int unit, int precision, TextBuffer* buffer)
    {
        return gcdbRToS(value, unit, precision, (char*)buffer, 1024ul);
    }

    /// <summary>
    /// Uses the same 1024-character buffer contract as FormatRealToString, through gcdbAngToS.
    /// </summary>
    internal static unsafe int FormatAngleToString(double value, int unit, int precision, TextBuffer* buffer)
    {
        return gcdbAngToS(value, unit, precision, (char*)buffer, 1024ul);
    }

    /// <summary>
    /// Uses the same 1024-character buffer contract, through gcdbRawAngToS.
    /// </summary>
    internal static unsafe int FormatRawAngleToString(double value, int unit, int precision, TextBuffer* buffer)
    {
        return gcdbRawAngToS(value, unit, precision, (char*)buffer, 1024ul);
    }

    /// <summary>
    /// gcedFindFile writes the found path into the same 1024-character buffer and its status is
    /// returned as is.
    /// </summary>
    internal static unsafe int FindFileToBuffer(char* pszName, TextBuffer* buffer)
    {
        return gcedFindFile(pszName, (char*)buffer, 1024ul);
    }

    /// <summary>
    /// Unlike the typed getters, this returns the target as object with no cast, so any stored type
    /// is accepted.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe object GetHandleTarget(NativeDataBlock* block)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)block);
        return handle.Target;
    }

    /// <summary>
    /// Reads the object held by the source handle and stores it as the target of the handle already
    /// in target, so both blocks must hold allocated handles. Afterwards both refer to the same
    /// object, not a copy. Passing the same block for both arguments simply rewrites its target
    /// with itself.
    /// </summary>
    internal static unsafe NativeDataBlock* CopyHandleTarget(NativeDataBlock* target, NativeDataBlock* source)
    {
        object value = GetHandleTarget(source);
        GCHandle handle = (GCHandle)new IntPtr(*(long*)target);
        handle.Target = value;
        return target;
    }
}
