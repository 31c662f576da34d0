/*
 * Bridges managed editor-input wrappers and native buffers through unsafe helpers. Managed objects
 * such as jigs, entities, editors, delegates, types, transients and disposables stay reachable
 * from native memory through a handle slot. An Alloc or Set helper stores a GCHandle's 64-bit
 * value in the slot, Get helpers read the target back, and Free helpers release the handle and
 * zero the slot, so each allocated handle needs exactly one free. Several bounded copy routines
 * check sizes before calling memmove and report failure through errno and a return code, and the
 * typed array copiers turn element counts into byte sizes for them. The remaining members forward
 * to native formatting, input and open calls, return fixed answers, or are input and selection
 * callbacks with empty bodies.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Runtime;

internal unsafe partial class Module1
{
   /// <summary>
   /// Copies _SourceSize bytes only when the destination's stated size can hold them. It returns 0
   /// on success or when there is nothing to copy; otherwise it stores an error code in errno,
   /// calls the invalid-parameter handler and returns that same code. Because it uses memmove,
   /// overlapping ranges are copied correctly.
   /// </summary>
   internal static unsafe int SafeMemoryCopy(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
   {
      // This check comes first, so a zero-length request succeeds even when either pointer is
      // null.
      if (_SourceSize == 0)
      {
         return 0;
      }
      if (_Destination == null)
      {
         *_errno() = 22;
         _invalid_parameter_noinfo();
         return 22;
      }
      if (_Source == null)
      {
         *_errno() = 22;
         _invalid_parameter_noinfo();
         return 22;
      }
      // When the destination is too short, nothing is copied, not even a partial prefix. For
      // example, a 16-byte destination with a 24-byte source returns 34 and leaves the destination
      // unchanged.
      if (_DestinationSize >= _SourceSize)
      {
         memmove(_Destination, _Source, _SourceSize);
         return 0;
      }
      *_errno() = 34;
      _invalid_parameter_noinfo();
      return 34;
   }

   /// <summary>
   /// Runs fjy on the interaction, then frees its 48-byte block only when bit 0 of flags is set;
   /// flags of 0 leaves the memory allocated. The same address is returned either way, so after a
   /// delete the caller must not dereference the result.
   /// </summary>
   internal static unsafe void* ReleaseUserInteraction(GcMgUserInteraction* interaction, uint flags)
   {
      fjy(interaction);
      if ((flags & 1u) != 0u)
      {
         delete(interaction, 48uL);
      }
      return interaction;
   }

   /// <summary>
   /// Same checks and return codes as SafeMemoryCopy. Zero length returns 0, a null pointer returns
   /// 22, and a destination smaller than the source returns 34 without copying. Otherwise memmove
   /// runs and 0 is returned.
   /// </summary>
   internal static unsafe int SafeMemoryMove(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
   {
      if (_SourceSize == 0)
      {
         return 0;
      }
      if (_Destination == null)
      {
         *_errno() = 22;
         _invalid_parameter_noinfo();
         return 22;
      }
      if (_Source == null)
      {
         *_errno() = 22;
         _invalid_parameter_noinfo();
         return 22;
      }
      if (_DestinationSize >= _SourceSize)
      {
         memmove(_Destination, _Source, _SourceSize);
         return 0;
      }
      *_errno() = 34;
      _invalid_parameter_noinfo();
      return 34;
   }

   /// <summary>
   /// Formats v through gcdbAngToS into buf, passing 64 as the capacity, so the buffer must hold at
   /// least 64 characters. The native result code is returned unchanged.
   /// </summary>
   internal static unsafe int FormatAngle(double v, int unit, int prec, AngleTextBuffer* buf)
   {
      return gcdbAngToS(v, unit, prec, (char*)buf, 64uL);
   }

   /// <summary>
   /// Reads pending input text into buf with a capacity of 256 characters and returns the native
   /// status code.
   /// </summary>
   internal static unsafe int ReadUserInput(InputTextBuffer* buf)
   {
      return gcedGetInput((char*)buf, 256uL);
   }

   /// <summary>
   /// Always returns a null entity pointer, whatever jig is passed.
   /// </summary>
   internal static unsafe GcDbEntity* GetNullEntity(GcMgJig* jig)
   {
      return default(GcDbEntity*);
   }

   /// <summary>
   /// Always reports true without inspecting the jig.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool CanDrawJig(GcMgDrawJig* jig)
   {
      return true;
   }

   /// <summary>
   /// Treats the first 8 bytes of the slot as a GCHandle value and returns its target cast to
   /// DrawJig. A target of another type throws InvalidCastException, and reading a zeroed slot
   /// throws InvalidOperationException.
   /// </summary>
   [SecuritySafeCritical]
   internal static unsafe DrawJig GetDrawJig(DrawJigHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (DrawJig)gCHandle.Target;
   }

   /// <summary>
   /// Frees the GCHandle stored in the slot and zeroes the slot, so the DrawJig can be collected
   /// once nothing else references it. Calling this again on the zeroed slot throws, because that
   /// handle is no longer allocated.
   /// </summary>
   [SecurityCritical]
   [DebuggerStepThrough]
   internal static unsafe void FreeDrawJigHandle(DrawJigHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      gCHandle.Free();
      *(long*)handle = 0L;
   }

   /// <summary>
   /// Allocates a new normal GCHandle for t and writes it into the slot, overwriting any previous
   /// value. A handle already held there must be freed first or it stays allocated. Pair each call
   /// with one FreeDrawJigHandle.
   /// </summary>
   internal static unsafe DrawJigHandle* SetDrawJigHandle(DrawJigHandle* handle, DrawJig t)
   {
      IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
      *(long*)handle = (long)intPtr.ToPointer();
      return handle;
   }

   /// <summary>
   /// Reads back the entity stored in the slot by SetEntityHandle.
   /// </summary>
   [SecuritySafeCritical]
   internal static unsafe Entity GetEntityFromHandle(EntityHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (Entity)gCHandle.Target;
   }

   /// <summary>
   /// Releases the handle written by SetEntityHandle and clears the slot to 0.
   /// </summary>
   [SecurityCritical]
   [DebuggerStepThrough]
   internal static unsafe void FreeEntityHandle(EntityHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      gCHandle.Free();
      *(long*)handle = 0L;
   }

   /// <summary>
   /// Follows the same slot protocol as SetDrawJigHandle, for an Entity.
   /// </summary>
   internal static unsafe EntityHandle* SetEntityHandle(EntityHandle* handle, Entity t)
   {
      IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
      *(long*)handle = (long)intPtr.ToPointer();
      return handle;
   }

   /// <summary>
   /// This method and GetJigFromPointer read the slot identically, so either one returns the Jig
   /// stored by SetJigHandle.
   /// </summary>
   [SecuritySafeCritical]
   internal static unsafe Jig GetJigFromHandle(JigHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (Jig)gCHandle.Target;
   }

   [SecuritySafeCritical]
   internal static unsafe Jig GetJigFromPointer(JigHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (Jig)gCHandle.Target;
   }

   /// <summary>
   /// Frees the Jig handle and zeroes the slot; pair each SetJigHandle with exactly one call.
   /// </summary>
   [SecurityCritical]
   [DebuggerStepThrough]
   internal static unsafe void FreeJigHandle(JigHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      gCHandle.Free();
      *(long*)handle = 0L;
   }

   /// <summary>
   /// Stores a fresh handle for t; the slot must not already hold a live handle.
   /// </summary>
   internal static unsafe JigHandle* SetJigHandle(JigHandle* handle, Jig t)
   {
      IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
      *(long*)handle = (long)intPtr.ToPointer();
      return handle;
   }

   /// <summary>
   /// Treats the holder's first 8 bytes as the base address of a pointer array and returns the
   /// address of slot index, with slots 8 bytes apart. Index 3 with base B gives B + 24. No bounds
   /// check is made.
   /// </summary>
   internal static unsafe GcDbDimData** GetDimDataAt(DimDataPointerHolder* holder, int index)
   {
      return (GcDbDimData**)(index * 8L + *(long*)holder);
   }

   /// <summary>
   /// Returns eNotApplicable without touching plane or planarity, so callers get no planarity data
   /// from it.
   /// </summary>
   internal static unsafe Gcad.ErrorStatus QueryPlanarStatus(GcDbEntity* entity, GcGePlane* plane, GcDb.Planarity* planarity)
   {
      return Gcad.ErrorStatus.eNotApplicable;
   }

   /// <summary>
   /// Always returns false for any entity.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool IsEntityTransformable(GcDbEntity* entity)
   {
      return false;
   }

   /// <summary>
   /// Passes the entity on to hfg as a GcDbObject.
   /// </summary>
   internal static unsafe void CloseEntityObject(GcDbEntity* entity)
   {
      hfg((GcDbObject*)entity);
   }

   /// <summary>
   /// Reads the monitor delegate from the slot; GetPointMonitorTarget below performs the same read.
   /// </summary>
   [SecuritySafeCritical]
   internal static unsafe PointMonitorEventHandler GetPointMonitorDelegate(PointMonitorHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (PointMonitorEventHandler)gCHandle.Target;
   }

   [SecuritySafeCritical]
   internal static unsafe PointMonitorEventHandler GetPointMonitorTarget(PointMonitorHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (PointMonitorEventHandler)gCHandle.Target;
   }

   /// <summary>
   /// Unlike the Set*Handle helpers, this does not allocate. It reuses the GCHandle already in the
   /// slot and replaces its target, so the slot must hold an allocated handle before the call.
   /// </summary>
   [SecurityCritical]
   [DebuggerStepThrough]
   internal static unsafe PointMonitorHandle* SetPointMonitorDelegate(PointMonitorHandle* handle, PointMonitorEventHandler t)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      gCHandle.Target = t;
      return handle;
   }

   /// <summary>
   /// Returns the filter delegate kept in the slot; GetPointFilterTarget performs the same read.
   /// </summary>
   [SecuritySafeCritical]
   internal static unsafe PointFilterEventHandler GetPointFilterDelegate(PointFilterHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (PointFilterEventHandler)gCHandle.Target;
   }

   [SecuritySafeCritical]
   internal static unsafe PointFilterEventHandler GetPointFilterTarget(PointFilterHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (PointFilterEventHandler)gCHandle.Target;
   }

   /// <summary>
   /// Replaces the target of the existing handle in the slot. Nothing is allocated, so the slot
   /// must already be initialised.
   /// </summary>
   [SecurityCritical]
   [DebuggerStepThrough]
   internal static unsafe PointFilterHandle* SetPointFilterDelegate(PointFilterHandle* handle, PointFilterEventHandler t)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      gCHandle.Target = t;
      return handle;
   }

   /// <summary>
   /// Returns the Editor referenced by the slot; GetEditorFromPointer performs the same read.
   /// </summary>
   [SecuritySafeCritical]
   internal static unsafe Editor GetEditorFromHandle(EditorHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (Editor)gCHandle.Target;
   }

   /// <summary>
   /// Returns the address of element index in an array whose base address is the holder's first 8
   /// bytes. Elements are 24 bytes apart, so index 2 lands 48 bytes past the base.
   /// </summary>
   internal static unsafe ObjectIdArray* GetElementRef(ElementRefHolder* holder, int index)
   {
      return (ObjectIdArray*)(index * 24L + *(long*)holder);
   }

   /// <summary>
   /// The slot address is base + index * 8; GetCurveSlotAt computes the identical address.
   /// </summary>
   internal static unsafe GcGeCurve3d** GetCurveRef(CurveArrayRef* array, int index)
   {
      return (GcGeCurve3d**)(index * 8 + *(long*)array);
   }

   internal static unsafe GcGeCurve3d** GetCurveSlotAt(CurveArrayRef* array, int index)
   {
      return (GcGeCurve3d**)(index * 8 + *(long*)array);
   }

   /// <summary>
   /// Converts element counts to byte sizes at 8 bytes per pointer before copying. For example,
   /// nBufLen 4 and nCount 3 give a 32-byte destination and a 24-byte source. A count of zero or
   /// less copies nothing. When the ranges share a buffer, SafeBufferMove is used; otherwise the
   /// copy goes through fok. The status returned by either is discarded.
   /// </summary>
   internal static unsafe void CopyCurvesChecked(GcGeCurve3d** pDest, int nBufLen, GcGeCurve3d** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
   {
      if (nCount > 0)
      {
         if (bSameBuffer)
         {
            SafeBufferMove(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
         }
         else
         {
            fok(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
         }
      }
   }

   /// <summary>
   /// Copies nCount curve pointers through fok with the same byte-size conversion; nothing happens
   /// when nCount is zero or less.
   /// </summary>
   internal static unsafe void CopyCurves(GcGeCurve3d** pDest, int nBufLen, GcGeCurve3d** pSource, int nCount)
   {
      if (nCount > 0)
      {
         fok(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
      }
   }

   /// <summary>
   /// The body is empty, so calling this moves nothing.
   /// </summary>
   internal static unsafe void MoveCurves([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcGeCurve3d** pDest, int nBufLen, GcGeCurve3d** pSource, int nCount)
   {
   }

   internal static unsafe void MoveObjectIdBuffer([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ObjectIdArray* pDest, int nBufLen, ObjectIdArray* pSource, int nCount)
   {
   }

   /// <summary>
   /// Returns its argument unchanged.
   /// </summary>
   internal static unsafe ObjectIdArray* PassThroughObjectIdArray(ObjectIdArray* _Arg)
   {
      return _Arg;
   }

   /// <summary>
   /// Skips the copy when target and source are the same array, so self-assignment never reaches
   /// foi. Target is returned so calls can be chained.
   /// </summary>
   internal static unsafe ObjectIdArray* AssignObjectIdArrayIfChanged(ObjectIdArray* target, ObjectIdArray* source)
   {
      if (target != source)
      {
         foi(target, source);
      }
      return target;
   }

   /// <summary>
   /// Object ids are copied at 8 bytes each. For example, nCount 5 with nBufLen 8 sends a 40-byte
   /// source size and a 64-byte destination size to fok.
   /// </summary>
   internal static unsafe void CopyObjectIds(GcDbObjectId* pDest, int nBufLen, GcDbObjectId* pSource, int nCount)
   {
      if (nCount > 0)
      {
         fok(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
      }
   }

   /// <summary>
   /// Bounded memmove with the same contract as SafeMemoryCopy. CopyCurvesChecked uses it for
   /// same-buffer copies, where the ranges may overlap.
   /// </summary>
   internal static unsafe int SafeBufferMove(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
   {
      if (_SourceSize == 0)
      {
         return 0;
      }
      if (_Destination == null)
      {
         *_errno() = 22;
         _invalid_parameter_noinfo();
         return 22;
      }
      if (_Source == null)
      {
         *_errno() = 22;
         _invalid_parameter_noinfo();
         return 22;
      }
      if (_DestinationSize >= _SourceSize)
      {
         memmove(_Destination, _Source, _SourceSize);
         return 0;
      }
      *_errno() = 34;
      _invalid_parameter_noinfo();
      return 34;
   }

   /// <summary>
   /// Reinterprets the point as a pointer to doubles without copying, so writes through the result
   /// change the point itself.
   /// </summary>
   internal static unsafe double* asDblArray(GcGePoint3d* pnt)
   {
      return (double*)pnt;
   }

   /// <summary>
   /// Formats v through gcdbRToS into the same 64-character buffer type that FormatAngle uses.
   /// </summary>
   internal static unsafe int FormatDistance(double v, int unit, int prec, AngleTextBuffer* buf)
   {
      return gcdbRToS(v, unit, prec, (char*)buf, 64uL);
   }

   /// <summary>
   /// Returns inPtr cast to a layer table record only when it is non-null and hdd accepts it
   /// against hgo(). Any other input returns null rather than an unchecked cast.
   /// </summary>
   internal static unsafe GcDbLayerTableRecord* AsLayerTableRecord(GcRxObject* inPtr)
   {
      GcDbLayerTableRecord* result;
      if (inPtr != null && hdd(inPtr, hgo()))
      {
         result = (GcDbLayerTableRecord*)inPtr;
      }
      else
      {
         result = null;
      }
      return result;
   }

   /// <summary>
   /// Forwards to gcdbOpenObject with an extra null final argument and returns its status.
   /// </summary>
   internal static unsafe Gcad.ErrorStatus gcdbOpenGcDbObject(GcDbObject** pObj, GcDbObjectId id, GcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErasedObject)
   {
      return gcdbOpenObject(pObj, id, mode, openErasedObject, null);
   }

   /// <summary>
   /// Forwards to the gcdbOpenObject overload that takes no extra argument.
   /// </summary>
   internal static unsafe Gcad.ErrorStatus gcdbOpenGcDbEntity(GcDbEntity** pEnt, GcDbObjectId id, GcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErasedEntity)
   {
      return gcdbOpenObject(pEnt, id, mode, openErasedEntity);
   }

   /// <summary>
   /// Forwards prompt and result to gcedGetShort and returns its status.
   /// </summary>
   internal static unsafe int gcedGetInt(char* prompt, int* result)
   {
      return gcedGetShort(prompt, result);
   }

   /// <summary>
   /// Reads a keyword into buf, passing 128 as the capacity.
   /// </summary>
   internal static unsafe int ReadKeyword(char* pszPrompt, KeywordTextBuffer* buf)
   {
      return gcedGetKword(pszPrompt, (char*)buf, 128uL);
   }

   /// <summary>
   /// Same bounded-copy contract as SafeMemoryCopy: 0 for success or zero length, 22 for a null
   /// pointer, and 34 when the destination is too small.
   /// </summary>
   internal static unsafe int SafeMemoryCheckedCopy(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
   {
      if (_SourceSize == 0)
      {
         return 0;
      }
      if (_Destination == null)
      {
         *_errno() = 22;
         _invalid_parameter_noinfo();
         return 22;
      }
      if (_Source == null)
      {
         *_errno() = 22;
         _invalid_parameter_noinfo();
         return 22;
      }
      if (_DestinationSize >= _SourceSize)
      {
         memmove(_Destination, _Source, _SourceSize);
         return 0;
      }
      *_errno() = 34;
      _invalid_parameter_noinfo();
      return 34;
   }

   /// <summary>
   /// Returns true when any bit of cb is set in nFlags. For example, nFlags 5 gives true with cb 4
   /// and false with cb 2.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool HasFlag(int nFlags, int cb)
   {
      return (nFlags & cb) != 0;
   }

   /// <summary>
   /// Sets or clears every bit of cb in place. Starting from 5, clearing cb 4 leaves 1, and adding
   /// cb 2 gives 7.
   /// </summary>
   internal static void SetFlag(ref int nFlags, int cb, [MarshalAs(UnmanagedType.U1)] bool bAdd)
   {
      if (bAdd)
      {
         nFlags |= cb;
      }
      else
      {
         nFlags &= ~cb;
      }
   }

   /// <summary>
   /// This input-context callback has an empty body and neither reads nor changes any of its
   /// arguments.
   /// </summary>
   internal static unsafe void OnGetPoint(GcMgInputContextReactor* reactor, GcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords)
   {
   }

   internal static unsafe void OnGetPointResult(GcMgInputContextReactor* reactor, Gcad.PromptStatus returnStatus, double* distance, char** pKeyword)
   {
   }

   internal static unsafe void OnGetColor(GcMgInputContextReactor* reactor, GcCmColor* dfault, char* promptString, int initGetFlags, char* pKeywords)
   {
   }

   internal static unsafe void OnGetColorResult(GcMgInputContextReactor* reactor, Gcad.PromptStatus returnStatus, GcCmColor* retValue, char** pKeyword)
   {
   }

   [SecuritySafeCritical]
   internal static unsafe Editor GetEditorFromPointer(EditorHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (Editor)gCHandle.Target;
   }

   /// <summary>
   /// The selection-filter callbacks from here down to OnSubSelectionSetAdded have empty bodies.
   /// They never alter the selection sets, paths or index arrays passed in.
   /// </summary>
   internal static unsafe void OnSelectionPaths(GcEdSSGetFilter* filter, SubentPathListPointer* subEntityPaths, SubentPathListPointer* highlightPaths)
   {
   }

   internal static unsafe void OnSubentityPathPair(GcEdSSGetFilter* filter, GcDbFullSubentPath* subEntityPath, GcDbFullSubentPath* highlightPath)
   {
   }

   internal static unsafe void OnSubentityPathListPair(GcEdSSGetFilter* filter, GcDbFullSubentPath* subEntityPath, SubentPathListPointer* highlightPaths)
   {
   }

   internal static unsafe void OnSelectionPrompt(GcEdSSGetFilter* filter, char* text)
   {
   }

   internal static unsafe void OnSelectionKeyword(GcEdSSGetFilter* filter, char* text)
   {
   }

   internal static unsafe void OnEntityPicked(GcEdSSGetFilter* filter, Gcad.PromptStatus returnStatus, GcDbObjectId* pickedEntity, GcGePoint3d* pickedPoint, TransformResultBuffer* xformres, resbuf** refstkres, GcEdSelectionSetService* service)
   {
   }

   internal static unsafe void OnEntityPickedWithService(GcEdSSGetFilter* filter, Gcad.PromptStatus returnStatus, GcDbObjectId* pickedEntity, GcGePoint3d* pickedPoint, GcEdSelectionSetService* service)
   {
   }

   internal static unsafe void OnSelectionSetDone(GcEdSSGetFilter* filter, Gcad.PromptStatus returnStatus, int ssgetFlags, GcEdSelectionSetService* service, ObjectIdArray* selectionSet)
   {
   }

   internal static unsafe void OnSelectionSetRemove(GcEdSSGetFilter* filter, int ssgetFlags, int ssgetMode, GcEdSelectionSetService* service, ObjectIdArray* selectionSet, resbuf* rbPoints, IndexArray* removeIndexes, SubentIndexArray* removeSubentIndexes)
   {
   }

   internal static unsafe void OnSelectionSetAdd(GcEdSSGetFilter* filter, int ssgetFlags, int ssgetMode, GcEdSelectionSetService* service, ObjectIdArray* selectionSet, resbuf* rbPoints)
   {
   }

   internal static unsafe void OnSubSelectionSetChanged(GcEdSSGetFilter* filter, int ssgetFlags, GcEdSelectionSetService* service, ObjectIdArray* selectionSet, ObjectIdArray* subSelectionSet, IndexArray* removeIndexes, SubentIndexArray* removeSubentIndexes)
   {
   }

   internal static unsafe void OnSubSelectionSetAdded(GcEdSSGetFilter* filter, int ssgetFlags, GcEdSelectionSetService* service, ObjectIdArray* selectionSet, ObjectIdArray* subSelectionSet)
   {
   }

   /// <summary>
   /// The editor input reactor callbacks that follow are also empty. They leave every pointer
   /// argument untouched, including the result and keyword outputs.
   /// </summary>
   internal static unsafe void OnPointInput(GcEdInputContextReactor* reactor, GcGePoint3d* point)
   {
   }

   internal static unsafe void OnInputStarted(GcEdInputContextReactor* reactor)
   {
   }

   internal static unsafe void OnInputEnded(GcEdInputContextReactor* reactor)
   {
   }

   internal static unsafe void OnPointAndVectorInput(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, GcGePoint3d* point, GcGeVector3d* vector)
   {
   }

   internal static unsafe void OnKeywordInput(GcEdInputContextReactor* reactor, char* keyword)
   {
   }

   internal static unsafe void OnSelectionInput(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, ObjectIdArray* selection)
   {
   }

   internal static unsafe void OnUserInputRequest(GcEdInputContextReactor* reactor, char* prompt, int flags, char* keywords, char* text, Point3dArray* points, resbuf* filter)
   {
   }

   internal static unsafe void OnEntityInputResult(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, GcDbObjectId entityId, GcGePoint3d* point, GcGeMatrix3d* transform, resbuf* containers, char* keyword)
   {
   }

   internal static unsafe void OnBoolInput(GcEdInputContextReactor* reactor, char* prompt, [MarshalAs(UnmanagedType.U1)] bool value, int flags, char* keywords)
   {
   }

   internal static unsafe void OnEntityPointInput(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, GcDbObjectId* entityId, GcGePoint3d* point, char* keyword)
   {
   }

   internal static unsafe void OnStringPromptInput(GcEdInputContextReactor* reactor, char* prompt, int flags, char* keywords)
   {
   }

   internal static unsafe void OnDoubleInput(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, double* value, char** keyword)
   {
   }

   internal static unsafe void OnDoubleValueInput(GcEdInputContextReactor* reactor, double* value, char* prompt, int flags, char* keywords)
   {
   }

   internal static unsafe void OnColorInput(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, GcCmColor* color, char** keyword)
   {
   }

   internal static unsafe void OnIntegerInput(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, int* value, char** keyword)
   {
   }

   internal static unsafe void OnColorValueInput(GcEdInputContextReactor* reactor, GcCmColor* color, char* prompt, int flags, char* keywords)
   {
   }

   internal static unsafe void OnIntegerValueInput(GcEdInputContextReactor* reactor, int* value, char* prompt, int flags, char* keywords)
   {
   }

   internal static unsafe void OnIntegerResultInput(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, int* value, char** keyword)
   {
   }

   internal static unsafe void OnIntegerPromptInput(GcEdInputContextReactor* reactor, int* value, char* prompt, int flags, char* keywords)
   {
   }

   internal static unsafe void OnStringResultInput(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, char** value)
   {
   }

   internal static unsafe void OnPromptTextInput(GcEdInputContextReactor* reactor, char* prompt, int flags, char* keywords)
   {
   }

   internal static unsafe void OnPromptStringInput(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, char* value)
   {
   }

   internal static unsafe void OnPromptIntInput(GcEdInputContextReactor* reactor, char* prompt, int flags)
   {
   }

   internal static unsafe void OnDoubleResultInput(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, double* value, char** keyword)
   {
   }

   internal static unsafe void OnPointPromptWithKeywords(GcEdInputContextReactor* reactor, GcGePoint3d* point, char* prompt, int flags, char* keywords)
   {
   }

   internal static unsafe void OnPointResultInput(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, GcGePoint3d* point, char** keyword)
   {
   }

   internal static unsafe void OnPointPromptWithKeyword(GcEdInputContextReactor* reactor, GcGePoint3d* point, char* prompt, int flags, char* keywords)
   {
   }

   internal static unsafe void OnDoubleDistanceResult(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, double* value, char** keyword)
   {
   }

   internal static unsafe void OnPointOptionalPrompt(GcEdInputContextReactor* reactor, GcGePoint3d* point, char* prompt, int flags, char* keywords)
   {
   }

   internal static unsafe void OnDoubleDistancePrompt(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, double* value, char** keyword)
   {
   }

   internal static unsafe void OnPointDefaultPrompt(GcEdInputContextReactor* reactor, GcGePoint3d* point, char* prompt, int flags, char* keywords)
   {
   }

   internal static unsafe void OnDoubleValuePrompt(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, double* value, char** keyword)
   {
   }

   internal static unsafe void OnPointDetailPrompt(GcEdInputContextReactor* reactor, GcGePoint3d* point, char* prompt, int flags, char* keywords)
   {
   }

   internal static unsafe void OnPointResultPrompt(GcEdInputContextReactor* reactor, Gcad.PromptStatus status, GcGePoint3d* point, char** keyword)
   {
   }

   internal static unsafe void OnPointFlagPrompt(GcEdInputContextReactor* reactor, GcGePoint3d* point, char* prompt, int flags, char* keywords)
   {
   }

   /// <summary>
   /// Returns the address of the id at index, 8 bytes per id, counted from the base address in the
   /// array's first 8 bytes. No bounds check is made.
   /// </summary>
   internal static unsafe GcDbObjectId* GetObjectIdAt(ObjectIdArray* array, int index)
   {
      return (GcDbObjectId*)(index * 8 + *(long*)array);
   }

   /// <summary>
   /// Points are 24 bytes apart, so index 2 lands 48 bytes past the base address read from the
   /// array's first 8 bytes.
   /// </summary>
   internal static unsafe GcGePoint3d* GetPoint3dAt(Point3dArray* array, int index)
   {
      return (GcGePoint3d*)(index * 24 + *(long*)array);
   }

   /// <summary>
   /// Runs hht on the path, then frees its 56-byte block only when bit 0 of flags is set. The
   /// returned address is the same in both cases and is invalid after a delete.
   /// </summary>
   internal static unsafe void* ReleaseSubentPath(GcDbFullSubentPath* path, uint flags)
   {
      hht(path);
      if ((flags & 1u) != 0u)
      {
         delete(path, 56uL);
      }
      return path;
   }

   /// <summary>
   /// The body is empty, so no paths are copied.
   /// </summary>
   internal static unsafe void CopySubentPaths([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcDbFullSubentPath* pDest, int nBufLen, GcDbFullSubentPath* pSource, int nCount)
   {
   }

   internal static unsafe GcDbFullSubentPath* PassThroughSubentPath(GcDbFullSubentPath* _Arg)
   {
      return _Arg;
   }

   /// <summary>
   /// Another bounded memmove with the SafeMemoryCopy contract; a zero _SourceSize returns 0 before
   /// either pointer is checked.
   /// </summary>
   internal static unsafe int SafeRegionCopy(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
   {
      if (_SourceSize == 0)
      {
         return 0;
      }
      if (_Destination == null)
      {
         *_errno() = 22;
         _invalid_parameter_noinfo();
         return 22;
      }
      if (_Source == null)
      {
         *_errno() = 22;
         _invalid_parameter_noinfo();
         return 22;
      }
      if (_DestinationSize >= _SourceSize)
      {
         memmove(_Destination, _Source, _SourceSize);
         return 0;
      }
      *_errno() = 34;
      _invalid_parameter_noinfo();
      return 34;
   }

   internal static unsafe double* asDblArray(GcGeVector3d* vec)
   {
      return (double*)vec;
   }

   /// <summary>
   /// Reinterprets a double pointer as a point without copying. asVec3d does the same for vectors,
   /// and writes go straight to the underlying doubles.
   /// </summary>
   internal static unsafe GcGePoint3d* asPnt3d(double* pnt)
   {
      return (GcGePoint3d*)pnt;
   }

   internal static unsafe GcGeVector3d* asVec3d(double* vec)
   {
      return (GcGeVector3d*)vec;
   }

   /// <summary>
   /// Always reports false.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool IsTransientDisposed(GcMgTransient* transient)
   {
      return false;
   }

   /// <summary>
   /// Allocates a 56-byte block and initialises it with fuc. The flag is set only after fuc
   /// returns, so if fuc throws, the finally block deletes the block instead of leaking it. On
   /// success, ownership passes to the caller. A null allocation returns null without calling fuc.
   /// </summary>
   internal static unsafe GcRxObject* CreateRxObject()
   {
      RxObjectBlock* ptr = (RxObjectBlock*)@new(56uL);
      bool flag = false;
      RxObjectBlock* result;
      try
      {
         if (ptr != null)
         {
            result = fuc(ptr);
            flag = true;
            return (GcRxObject*)result;
         }
         result = null;
         flag = true;
      }
      finally
      {
         if (!flag)
         {
            delete(ptr, 56uL);
         }
      }
      return (GcRxObject*)result;
   }

   /// <summary>
   /// Returns the Type stored by AllocTypeHandle or SetTypeHandle.
   /// </summary>
   [SecuritySafeCritical]
   internal static unsafe Type GetTypeFromHandle(TypeHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (Type)gCHandle.Target;
   }

   /// <summary>
   /// Replaces the target of the handle already in the slot; call AllocTypeHandle first to create
   /// one.
   /// </summary>
   [SecurityCritical]
   [DebuggerStepThrough]
   internal static unsafe TypeHandle* SetTypeHandle(TypeHandle* handle, Type t)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      gCHandle.Target = t;
      return handle;
   }

   [SecurityCritical]
   [DebuggerStepThrough]
   internal static unsafe void FreeTypeHandle(TypeHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      gCHandle.Free();
      *(long*)handle = 0L;
   }

   /// <summary>
   /// Creates the handle that SetTypeHandle and GetTypeFromHandle then use; FreeTypeHandle must
   /// release it exactly once.
   /// </summary>
   internal static unsafe TypeHandle* AllocTypeHandle(TypeHandle* handle, Type t)
   {
      IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
      *(long*)handle = (long)intPtr.ToPointer();
      return handle;
   }

   [SecuritySafeCritical]
   internal static unsafe Transient GetTransientFromHandle(TransientHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      return (Transient)gCHandle.Target;
   }

   /// <summary>
   /// Retargets an existing handle, such as one made by AllocEmptyTransientHandle, to t.
   /// </summary>
   [SecurityCritical]
   [DebuggerStepThrough]
   internal static unsafe TransientHandle* SetTransientHandle(TransientHandle* handle, Transient t)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      gCHandle.Target = t;
      return handle;
   }

   [SecurityCritical]
   [DebuggerStepThrough]
   internal static unsafe void FreeTransientHandle(TransientHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      gCHandle.Free();
      *(long*)handle = 0L;
   }

   /// <summary>
   /// Allocates a handle with a null target, which gives SetTransientHandle a valid slot to use
   /// later. Until then, GetTransientFromHandle returns null.
   /// </summary>
   [SecuritySafeCritical]
   [DebuggerStepThrough]
   internal static unsafe TransientHandle* AllocEmptyTransientHandle(TransientHandle* handle)
   {
      IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
      *(long*)handle = (long)intPtr.ToPointer();
      return handle;
   }

   /// <summary>
   /// Hands the block to ftm as a GcMgTransient.
   /// </summary>
   internal static unsafe void ReleaseMgTransient(RxObjectBlock* block)
   {
      ftm((GcMgTransient*)block);
   }

   /// <summary>
   /// Writes value into the first 8 bytes of the id and returns the same pointer.
   /// </summary>
   internal static unsafe GcDbObjectId* SetObjectIdValue(GcDbObjectId* id, long value)
   {
      *(long*)id = value;
      return id;
   }

   /// <summary>
   /// Always reports false.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool IsFactoryReady(GcMgObjectFactoryBase* factory)
   {
      return false;
   }

   /// <summary>
   /// Builds the module object only on the first call, from the value in *hModule, and then zeroes
   /// *hModule. Later calls return the cached object and leave hModule untouched, until
   /// deleteModuleObject clears the cache.
   /// </summary>
   internal static unsafe GcRxModule* gcrxCreateModuleObject(HINSTANCE__** hModule)
   {
      if (m_pModuleObject == null)
      {
         m_pModuleObject = (GcRxModule*)fvc(*(long*)hModule);
         *(long*)hModule = 0L;
      }
      return m_pModuleObject;
   }

   /// <summary>
   /// Writes fixed values to all four outputs, so none of the pointers may be null.
   /// </summary>
   internal static unsafe void gcrxGetApiVersion(int* nMajorVersion, int* nMinorVersion, int* nMajorBuildVersion, int* nMinorBuildVersion)
   {
      *nMajorVersion = 27;
      *nMinorVersion = 0;
      *nMajorBuildVersion = 0;
      *nMinorBuildVersion = 0;
   }

   /// <summary>
   /// Only clears the cached pointer and calls nothing on the object, so the next
   /// gcrxCreateModuleObject call builds a new one.
   /// </summary>
   internal static unsafe void deleteModuleObject()
   {
      m_pModuleObject = null;
   }

   /// <summary>
   /// Returns kRetOK for every message without reading module or pkt.
   /// </summary>
   internal static unsafe GcRx.AppRetCode HandleModuleMessage(GccoremgdModule* module, GcRx.AppMsgCode msg, void* pkt)
   {
      return GcRx.AppRetCode.kRetOK;
   }

   [SecurityCritical]
   [DebuggerStepThrough]
   internal static unsafe void FreeDisposableHandle(DisposableHandle* handle)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
      gCHandle.Free();
      *(long*)handle = 0L;
   }

   /// <summary>
   /// Allocates a second, independent handle to the same target as source. Each of the two slots
   /// must be freed once, and freeing one leaves the other valid.
   /// </summary>
   [SpecialName]
   internal static unsafe DisposableHandle* CopyDisposableHandle(DisposableHandle* handle, DisposableHandle* source)
   {
      GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)source);
      IntPtr intPtr2 = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gCHandle.Target);
      *(long*)handle = (long)intPtr2.ToPointer();
      return handle;
   }

   /// <summary>
   /// Stores a new handle for t; pair it with FreeDisposableHandle.
   /// </summary>
   internal static unsafe DisposableHandle* AllocDisposableHandle(DisposableHandle* handle, DisposableWrapper t)
   {
      IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
      *(long*)handle = (long)intPtr.ToPointer();
      return handle;
   }

   /// <summary>
   /// Passes the module to fum.
   /// </summary>
   internal static unsafe void DisposeModuleHandle(GccoremgdModule* module)
   {
      fum(module);
   }

   /// <summary>
   /// Factory pointer slots are 8 bytes apart, counted from the base address in the array's first 8
   /// bytes.
   /// </summary>
   internal static unsafe GcMgObjectFactoryBase** GetFactoryAt(ObjectFactoryArray* array, int index)
   {
      return (GcMgObjectFactoryBase**)(index * 8 + *(long*)array);
   }

   /// <summary>
   /// Calls fvw with 0 and returns the same array so calls can be chained.
   /// </summary>
   internal static unsafe ObjectFactoryArray* ResetFactoryArray(ObjectFactoryArray* array)
   {
      fvw(array, 0);
      return array;
   }

   /// <summary>
   /// Follows the same pattern as CopyCurvesChecked for factory pointers. Byte sizes are counts
   /// times 8, same-buffer copies use CheckedMemMoveA and all others use fwd, and counts of zero or
   /// less do nothing.
   /// </summary>
   internal static unsafe void CopyFactories(GcMgObjectFactoryBase** pDest, int nBufLen, GcMgObjectFactoryBase** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
   {
      if (nCount > 0)
      {
         if (bSameBuffer)
         {
            CheckedMemMoveA(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
         }
         else
         {
            fwd(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
         }
      }
   }

   /// <summary>
   /// The body is empty, so no factories are moved.
   /// </summary>
   internal static unsafe void MoveFactories([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcMgObjectFactoryBase** pDest, int nBufLen, GcMgObjectFactoryBase** pSource, int nCount)
   {
   }
}
