/*
 * Bridges managed host objects and native memory through pointer-sized slots that are read and
 * written as raw 64-bit values. Managed objects such as documents, recent-document collections,
 * editors and user configuration managers travel as GCHandle values in a slot. Allocate helpers
 * store a new handle, FromHandle helpers cast its Target, Set and Assign helpers retarget a live
 * handle, and Free helpers release it and zero the slot. Object ids, list nodes, iterators and
 * handle arrays are handled the same way, and sized allocations pick between fhl and @new at 4096
 * bytes. The reactor, monitor and filter callbacks are empty defaults that return neutral results.
 */
using Gcad;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.EditorInput;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using std;

internal partial class Module1
{
	/// <summary>
	/// Placement form: nothing is allocated and size is ignored, so the caller must already own at
	/// least size bytes at _Where.
	/// </summary>
	internal unsafe static void* PlaceNew(ulong size, void* _Where, dh.__clr_placement_new_t tag)
	{
		return _Where;
	}

	[SecuritySafeCritical]
	internal unsafe static DocumentCollection DocumentCollectionFromHandle(DocumentCollectionHandle* handle)
	{
		// The slot's first 8 bytes hold the GCHandle's IntPtr. The explicit conversion throws
		// InvalidOperationException when the slot is zero, so a freed slot cannot be read. The
		// cast below throws if the target has another type, and yields null if the handle holds
		// null.
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		return (DocumentCollection)gcHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Document DocumentFromHandle(DocumentHandle* handle)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		return (Document)gcHandle.Target;
	}

	/// <summary>
	/// A zero slot is skipped, so an empty handle is never passed to gcrxAddRef.
	/// </summary>
	internal unsafe static void AddRefObjectHandle(ObjectRefHandle* handle)
	{
		ulong address = (ulong)(*(long*)handle);
		if (address != 0)
		{
			gcrxAddRef(address);
		}
	}

	[SpecialName]
	internal unsafe static ObjectRefHandle* AssignObjectHandle(ObjectRefHandle* target, ObjectRefHandle* source)
	{
		// hbz receives the target slot and the source's raw pointer value. Only after that call is
		// the value now in target read and, if non-zero, passed to gcrxAddRef, so this order must
		// be kept.
		hbz((GcBaseObjectPtr*)target, *(long*)source);
		ulong address = (ulong)(*(long*)target);
		if (address != 0)
		{
			gcrxAddRef(address);
		}
		return target;
	}

	internal unsafe static GcEditorReactor* ReadHandleValue(ObjectRefHandle* handle)
	{
		// No check is made: a zero slot gives a null reactor pointer.
		return (GcEditorReactor*)(*(long*)handle);
	}

	[SpecialName]
	internal unsafe static PassThroughValue* PassThroughAssign(PassThroughValue* target, PassThroughValue* source)
	{
		// Returns target with no bytes copied from source.
		return target;
	}

	internal static object CreateInstanceOf(Type type)
	{
		// GetMethod looks the method up by name alone, so several public static overloads named
		// Create make it throw AmbiguousMatchException.
		MethodInfo method = type.GetMethod("Create", BindingFlags.Static | BindingFlags.Public);
		// Create must return exactly this type. If it returns a base type, the code falls through
		// to Activator, which needs a public parameterless constructor.
		if (method != null && method.ReturnType == type)
		{
			// Invoke passes no arguments, so a Create that takes parameters throws
			// TargetParameterCountException instead of falling back.
			return method.Invoke(null, null);
		}
		return Activator.CreateInstance(type);
	}

	internal unsafe static GcDbObjectId* SetObjectIdStub(GcDbObjectId* id, GcDbStub* stub)
	{
		*(long*)id = (long)stub;
		return id;
	}

	internal unsafe static GcDbObjectId* OffsetPointerByIndex(ObjectIdArray* array, int index)
	{
		// The array's first 8 bytes hold the base address and each id is 8 bytes wide. With base
		// 0x1000 and index 3 the result is 0x1018. Nothing checks bounds, and a negative index
		// points before the base.
		return (GcDbObjectId*)(index * 8L + *(long*)array);
	}

	internal unsafe static GcDbObjectId* IdentityObjectId(GcDbObjectId* _Arg)
	{
		return _Arg;
	}

	internal unsafe static int* LargerIntRef(int* _Left, int* _Right)
	{
		int* result;
		// Uses >=, so on a tie the left reference wins. For 5 and 5 it returns _Left; for 4 and 7
		// it returns _Right.
		if (*_Left >= *_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal unsafe static GcDbObjectId* CopyObjectId(GcDbObjectId* target, GcDbObjectId* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Yields the raw stub address; zero means the id was cleared by ClearObjectId.
	/// </summary>
	internal unsafe static long GetObjectIdValue(GcDbObjectId* id)
	{
		return *(long*)id;
	}

	internal unsafe static void* PlaceNewAt(ulong _Size, void* _Where)
	{
		return _Where;
	}

	internal unsafe static GcDbObjectId* ClearObjectId(GcDbObjectId* id)
	{
		*(long*)id = 0L;
		return id;
	}

	internal unsafe static void CopyObjectIdBufferNoOp(bool bSameBuffer, GcDbObjectId* pDest, int nBufLen, GcDbObjectId* pSource, int nCount)
	{
	}

	internal unsafe static int SafeMemmove(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		// A zero size succeeds before any null check, so null pointers are accepted when there is
		// nothing to move.
		if (_SourceSize == 0)
		{
			return 0;
		}
		// Each failure sets errno, calls _invalid_parameter_noinfo, and then returns the same code
		// that was stored.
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
		// A 16-byte destination with 24 source bytes fails here with 34 and copies nothing.
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		// memmove is used, so overlapping source and destination ranges are copied correctly.
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	internal unsafe static void CopyObjectIds(GcDbObjectId* pDest, int nBufLen, GcDbObjectId* pSource, int nCount, bool bSameBuffer)
	{
		// A count of zero or less copies nothing. Sizes are element counts times 8: nBufLen 4 and
		// nCount 3 give 32 destination and 24 source bytes.
		if (nCount > 0)
		{
			// Only a same-buffer copy can overlap, so it takes the overlap-aware SafeMemmove.
			// Separate buffers go to fau.
			if (bSameBuffer)
			{
				SafeMemmove(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
			else
			{
				fau(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
		}
	}

	[SecuritySafeCritical]
	internal unsafe static RecentDocument RecentDocumentFromHandle(RecentDocumentHandle* handle)
	{
		// Throws if the slot is zero or the handle's target is not a RecentDocument.
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		return (RecentDocument)gcHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRecentDocumentHandle(RecentDocumentHandle* handle)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		// The handle is released first and the slot zeroed after. A second call on that slot then
		// throws in the conversion instead of freeing a stale value.
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	internal unsafe static SizedBlock27* DataAddressPlus16(NodeDataRef* node)
	{
		// The address stored in the slot plus 16 bytes. DataAddressFromNode, NodeDataAddress,
		// ArrayDataAddress and IteratorDataAddress use the same offset, so a change here must be
		// made in all five.
		return (SizedBlock27*)(*(long*)node + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PointerEquals(sa* left, sa* _Right)
	{
		// Compares the stored addresses, not the data they point to.
		return *(long*)left == *(long*)_Right ? true : false;
	}

	internal unsafe static ulong LookupRecentDocument(FloatBuffer* table, GcApRecentDocument** _Keyval)
	{
		// Forwards to fcx; table is the FloatBuffer and _Keyval the key being looked up.
		return fcx(table, _Keyval);
	}

	internal unsafe static SizedBlock27* PassThroughPointer(SizedBlock27* _Val)
	{
		return _Val;
	}

	internal unsafe static SizedBlock27* DataAddressFromNode(NodeDataRef* node)
	{
		return (SizedBlock27*)(*(long*)node + 16);
	}

	internal unsafe static void ReleaseBuffer(sd* buffer)
	{
		fcd(buffer);
	}

	internal unsafe static NodeDataRef* CopyIteratorTo(SizedBlock25* source, NodeDataRef* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal unsafe static void DestroyIterator(SizedBlock25* iterator)
	{
		fcj(iterator);
	}

	internal unsafe static sg* ForwardIdentity(sg* value)
	{
		return value;
	}

	internal unsafe static SizedBlock16* ZeroFloat(SizedBlock16* value)
	{
		*(float*)value = 0f;
		return value;
	}

	/// <summary>
	/// The list argument is ignored; only the node address is stored.
	/// </summary>
	internal unsafe static NodeDataRef* SetNodePointer(NodeDataRef* target, ListNode* node, ListHead* list)
	{
		*(long*)target = (long)node;
		return target;
	}

	internal unsafe static sa* SetNodeReference(sa* target, ListNode* node, ListHead* list)
	{
		*(long*)target = (long)node;
		return target;
	}

	internal unsafe static SizedBlock27* NodeDataAddress(sa* node)
	{
		return (SizedBlock27*)(*(long*)node + 16);
	}

	internal unsafe static sj* InitListIterator(sj* iterator, ListNode* _Pnode, ListHead* _Plist)
	{
		*(long*)iterator = (long)_Pnode;
		return iterator;
	}

	internal unsafe static float* AsFloatPointer(FloatBuffer* buffer)
	{
		return (float*)buffer;
	}

	internal unsafe static void NoOpDestroyList(ListHead* list)
	{
	}

	internal unsafe static NodeAllocator* AsNodeAllocator(SizedBlock25* value)
	{
		return (NodeAllocator*)value;
	}

	internal unsafe static ElementArray* CopyPointerTo(SizedBlock25* source, ElementArray* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal unsafe static ElementArray* InitNodeWithList(ElementArray* target, ListNode* node, ListHead* list)
	{
		*(long*)target = (long)node;
		return target;
	}

	internal unsafe static WordAllocator* AsWordAllocator(sm* value)
	{
		return (WordAllocator*)value;
	}

	internal unsafe static ElementArray* AllocateWordArray(WordAllocator* allocator, ulong _Count)
	{
		// 2305843009213693951 is 2^61 - 1, the largest count whose byte size (count times 8) still
		// fits in 64 bits. Larger counts reach fhk before the multiplication.
		if (_Count > 2305843009213693951L)
		{
			fhk();
		}
		ulong byteCount = _Count * 8;
		void* pointer;
		// Sizes of 4096 bytes or more go to fhl, smaller non-zero sizes to @new, and zero gives
		// null. A count of 600 (4800 bytes) takes fhl; a count of 10 (80 bytes) takes @new.
		if (byteCount >= 4096)
		{
			pointer = fhl(byteCount);
		}
		else if (byteCount != 0)
		{
			pointer = @new(byteCount);
		}
		else
		{
			pointer = null;
		}
		return (ElementArray*)pointer;
	}

	internal unsafe static NodeAllocator* AsNodeAllocatorFromSo(so* value)
	{
		return (NodeAllocator*)value;
	}

	internal unsafe static float* AsFloatPointerFromBlock16(SizedBlock16* value)
	{
		return (float*)value;
	}

	internal unsafe static ListNode* AllocateNodeArray(NodeAllocator* allocator, ulong _Count)
	{
		// Nodes are 32 bytes each, so the limit is 2^59 - 1, the largest count whose product with
		// 32 fits in 64 bits.
		if (_Count > 576460752303423487L)
		{
			fhk();
		}
		// A count of 128 makes exactly 4096 bytes and takes fhl; 127 makes 4064 bytes and takes
		// @new.
		ulong byteCount = _Count * 32;
		void* pointer;
		if (byteCount >= 4096)
		{
			pointer = fhl(byteCount);
		}
		else if (byteCount != 0)
		{
			pointer = @new(byteCount);
		}
		else
		{
			pointer = null;
		}
		return (ListNode*)pointer;
	}

	internal unsafe static SizedBlock29* ConstructFromValue(SizedBlock89* source, SizedBlock29* target, SizedBlock28* _Val)
	{
		// The source is reinterpreted as a FloatBuffer for fem, and target is returned so calls
		// can be chained.
		fem((FloatBuffer*)source, target, _Val);
		return target;
	}

	internal unsafe static ElementArray* DerefArrayPointer(ElementArray** _It)
	{
		// Reads one level of indirection: the array pointer stored at _It.
		return (ElementArray*)(*(long*)_It);
	}

	internal unsafe static SizedBlock27* PassThroughDataAddress(SizedBlock27* _Val)
	{
		return _Val;
	}

	internal unsafe static GcApRecentDocument** AsRecentDocumentPointerPointer(SizedBlock27* _Val)
	{
		return (GcApRecentDocument**)_Val;
	}

	internal unsafe static ListHead* PassThroughListPointer(ListHead* _Val)
	{
		return _Val;
	}

	internal unsafe static sq* ConstructFloatValue(sq* target, _Zero_then_variadic_args_t tag, _Zero_then_variadic_args_t* otherTag, float* value)
	{
		*(float*)target = *value;
		return target;
	}

	internal unsafe static void NoOpDestroyRange(ElementArray* _First, ElementArray* _Last)
	{
	}

	internal unsafe static void DeallocateNodes(NodeAllocator* _Al, ListNode* _Ptr)
	{
		// delete is called with a size of 32 bytes, whatever count was used to allocate.
		delete(_Ptr, 32uL);
	}

	internal unsafe static ulong ArrayByteSize(ulong _Count)
	{
		// Uses the same limit as AllocateWordArray; MaxElementCount and MaxArrayCount report that
		// value, so they must change together.
		if (_Count > 2305843009213693951L)
		{
			fhk();
		}
		return _Count * 8;
	}

	internal unsafe static void AssignNodePointer(ListNode** _Obj, ListNode** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static ulong NodeByteSize(ulong _Count)
	{
		// Uses the same limit as AllocateNodeArray, matching MaxNodeSize and MaxNodeCount.
		if (_Count > 576460752303423487L)
		{
			fhk();
		}
		return _Count * 32;
	}

	internal unsafe static void NoOpDestroy(SizedBlock18* value)
	{
	}

	internal unsafe static RecentDocumentHandle* AllocateRecentDocumentHandle(RecentDocumentHandle* handle, RecentDocument document)
	{
		// Creates a new normal handle owned by the slot. Any earlier handle in the slot is
		// overwritten without being freed, and the new one must later be released by
		// FreeRecentDocumentHandle.
		IntPtr value = (IntPtr)GCHandle.Alloc(document);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	internal unsafe static NodeDataRef* SetNodeWhere(SizedBlock25* owner, NodeDataRef* target, ListNode* _Where)
	{
		*(long*)target = (long)_Where;
		return target;
	}

	internal unsafe static su* AsSuPointer(sq* value)
	{
		return (su*)value;
	}

	internal unsafe static void NoOpDeallocate(ListHead* list, ListNode* _Ptr)
	{
	}

	internal unsafe static sw* ConstructFloatFromPointer(sw* target, _Zero_then_variadic_args_t tag, float* value)
	{
		*(float*)target = *value;
		return target;
	}

	internal unsafe static NodeAllocator* ForwardNodeAllocator(NodeAllocator* allocator, sg* other)
	{
		return allocator;
	}

	internal unsafe static GcApRecentDocument** IdentityRecentDocumentPointer(GcApRecentDocument** _Arg)
	{
		return _Arg;
	}

	internal unsafe static RecentDocument* IdentityRecentDocument(RecentDocument* _Arg)
	{
		return _Arg;
	}

	internal unsafe static SizedBlock28* IdentityBlock28(SizedBlock28* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void NoOpDestroyRangePointers(ElementArray** _First, ElementArray** _Last)
	{
	}

	internal unsafe static sg* IdentitySg(sg* _Arg)
	{
		return _Arg;
	}

	internal unsafe static float* IdentityFloat(float* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void NoOpDestroyNodePointer(ListNode** _Obj)
	{
	}

	internal unsafe static ListNode** IdentityNodePointer(ListNode** _Val)
	{
		return _Val;
	}

	internal unsafe static ListNode** IdentityNodePointerArg(ListNode** _Arg)
	{
		return _Arg;
	}

	internal unsafe static ListHead* IdentityListPointer(ListHead* _Val)
	{
		return _Val;
	}

	internal unsafe static GcApRecentDocument** AsRecentDocumentPointerPointerFromBlock28(SizedBlock28* _Val)
	{
		return (GcApRecentDocument**)_Val;
	}

	/// <summary>
	/// Reads the first 4 bytes of the buffer as a float.
	/// </summary>
	internal unsafe static float ReadFloat(FloatBuffer* buffer)
	{
		return *(float*)buffer;
	}

	internal unsafe static ulong MaxNodeSize(SizedBlock25* value)
	{
		return 576460752303423487L;
	}

	internal unsafe static void ReleaseClearGuard(FloatBuffer._Clear_guard* guard)
	{
		// InitClearGuard stores the buffer address here. fbg runs only while that address is
		// non-zero, so a zeroed guard releases nothing.
		ulong target = (ulong)(*(long*)guard);
		if (target != 0)
		{
			fbg(target);
		}
	}

	internal unsafe static FloatBuffer._Clear_guard* InitClearGuard(FloatBuffer._Clear_guard* guard, FloatBuffer* _Target_)
	{
		*(long*)guard = (long)_Target_;
		return guard;
	}

	internal unsafe static SizedBlock27* ArrayDataAddress(ElementArray* array)
	{
		return (SizedBlock27*)(*(long*)array + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqualIterators(sj* left, sj* _Right)
	{
		// True exactly when the two stored node addresses differ; the inverse of EqualIterators.
		if ((*(long*)left == *(long*)_Right) ? true : false)
		{
			return false;
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualIterators(sj* left, sj* _Right)
	{
		return (*(long*)left == *(long*)_Right) ? true : false;
	}

	internal unsafe static SizedBlock27* IteratorDataAddress(sj* iterator)
	{
		return (SizedBlock27*)(*(long*)iterator + 16);
	}

	internal unsafe static ulong MaxElementCount(sd* buffer)
	{
		return 2305843009213693951L;
	}

	internal unsafe static float* AsFloatPointerAlt(FloatBuffer* buffer)
	{
		return (float*)buffer;
	}

	internal unsafe static NodeAllocator* AsNodeAllocatorAlt(SizedBlock25* value)
	{
		return (NodeAllocator*)value;
	}

	internal unsafe static ulong MaxNodeCount(NodeAllocator* allocator)
	{
		return 576460752303423487L;
	}

	internal unsafe static WordAllocator* AsWordAllocatorAlt(sm* value)
	{
		return (WordAllocator*)value;
	}

	internal unsafe static ulong MaxArrayCount(WordAllocator* allocator)
	{
		return 2305843009213693951L;
	}

	internal unsafe static NodeAllocator* AsNodeAllocatorFromSoAlt(so* value)
	{
		return (NodeAllocator*)value;
	}

	internal unsafe static float* AsFloatPointerFromBlock16Alt(SizedBlock16* value)
	{
		return (float*)value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqualKeyValues(SizedBlock16* comparer, GcApRecentDocument** _Keyval1, GcApRecentDocument** _Keyval2)
	{
		// The comparer is ignored. Two keys are the same only if they hold the same document
		// address, not equal contents.
		if ((*(long*)_Keyval1 == *(long*)_Keyval2) ? true : false)
		{
			return false;
		}
		return true;
	}

	internal unsafe static WordAllocator* ForwardWordAllocator(WordAllocator* allocator, sg* other)
	{
		return allocator;
	}

	internal unsafe static ElementArray* IdentityArray(ElementArray* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ListNode* ExchangeNodePointer(ListNode** _Val, void** _New_val)
	{
		// Returns the old value and stores the new one. This is a plain read then write, not an
		// atomic exchange.
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (ListNode*)result;
	}

	internal unsafe static void AssignNodePointerFrom(ListNode** _Obj, ListNode** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static td* AsTdPointer(sw* value)
	{
		return (td*)value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualRecentDocumentPointers(td* comparer, GcApRecentDocument** _Left, GcApRecentDocument** _Right)
	{
		// The comparer is ignored; equality is identity of the stored document address.
		return (*(long*)_Left == *(long*)_Right) ? true : false;
	}

	internal unsafe static NodeDataRef* IdentityNodeData(NodeDataRef* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bool* IdentityBool(bool* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ElementArray* IdentityArrayValue(ElementArray* _Val)
	{
		return _Val;
	}

	internal unsafe static ListNode** IdentityNodePointerArg2(ListNode** _Arg)
	{
		return _Arg;
	}

	[SpecialName]
	internal unsafe static RecentDocumentHandle* CopyRecentDocumentHandle(RecentDocumentHandle* target, RecentDocumentHandle* source)
	{
		// Throws if the source slot is zero.
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)source));
		// Allocates a second, independent handle to the same target. Source and target must each
		// be freed on their own, and freeing one leaves the other usable.
		IntPtr newHandle = (IntPtr)GCHandle.Alloc(gcHandle.Target);
		*(long*)target = (long)newHandle.ToPointer();
		return target;
	}

	internal unsafe static GcApRecentDocument** IdentityRecentDocumentPtr(GcApRecentDocument** _Arg)
	{
		return _Arg;
	}

	internal unsafe static RecentDocumentHandle* IdentityHandle(RecentDocumentHandle* _Arg)
	{
		return _Arg;
	}

	internal static long MaxLongValue()
	{
		return long.MaxValue;
	}

	internal unsafe static ulong* SmallerULongRef(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		// Returns _Left whenever _Right is at least _Left, so it yields the smaller value and the
		// left one on a tie.
		if (*_Right >= *_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal unsafe static ulong* LeftIfNotSmaller(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		// Returns the larger value, and _Left on a tie: for 9 and 9 it returns _Left; for 3 and 8
		// it returns _Right.
		if (*_Left < *_Right)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	internal static uint BitCountForValue(ulong _Value)
	{
		// Subtracts 1 before hdz and adds 1 after. In an unchecked context a zero _Value wraps to
		// 18446744073709551615 before reaching hdz.
		return hdz(_Value - 1) + 1;
	}

	internal unsafe static _Zero_then_variadic_args_t* IdentityZeroTag(_Zero_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void NoOpContainerInit(_Container_base0* container, _Fake_allocator* allocator)
	{
	}

	internal unsafe static void NoOpProxyInit(_Fake_proxy_ptr_impl* proxy)
	{
	}

	internal unsafe static _Fake_proxy_ptr_impl* ProxyPtrPassThrough(_Fake_proxy_ptr_impl* proxy, _Fake_allocator* allocator, _Container_base0* container)
	{
		return proxy;
	}

	internal unsafe static void* AllocateBytes(ulong _Bytes)
	{
		// Always goes to @new, with no 4096-byte split and no null result for zero bytes.
		return @new(_Bytes);
	}

	internal unsafe static void* AllocateBytesChecked(ulong _Bytes)
	{
		// Uses the same split as the sized allocators: 4096 or more to fhl, 1 to 4095 to @new,
		// zero to null.
		if (_Bytes >= 4096)
		{
			return fhl(_Bytes);
		}
		if (_Bytes != 0)
		{
			return @new(_Bytes);
		}
		return null;
	}

	internal unsafe static void NoOpContainerDestroy(_Container_base0* container)
	{
	}

	internal unsafe static void NoOpIteratorInit(_Iterator_base0* iterator, void* container)
	{
	}

	internal unsafe static void* DeleteRecentDocumentIterator(GcApRecentDocumentIterator* iterator, uint flags)
	{
		// hef always runs. Bit 0 of flags alone decides whether the 32-byte block is also deleted,
		// and the pointer is returned either way, so it must not be used after a call with that
		// bit set.
		hef(iterator);
		if ((flags & 1) != 0)
		{
			delete(iterator, 32uL);
		}
		return iterator;
	}

	[SecuritySafeCritical]
	internal unsafe static RecentDocumentCollection RecentDocumentCollectionFromHandle(RecentDocumentCollectionHandle* handle)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		return (RecentDocumentCollection)gcHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static RecentDocumentCollectionHandle* SetRecentDocumentCollectionHandle(RecentDocumentCollectionHandle* handle, RecentDocumentCollection collection)
	{
		// Retargets the handle already in the slot rather than allocating one. The slot must hold
		// a live handle, such as one made by AllocateNullRecentDocumentCollectionHandle, or the
		// conversion throws.
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		gcHandle.Target = collection;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRecentDocumentCollectionHandle(RecentDocumentCollectionHandle* handle)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static RecentDocumentCollectionHandle* AllocateNullRecentDocumentCollectionHandle(RecentDocumentCollectionHandle* handle)
	{
		// The handle starts with a null target so a later Set call can retarget it in place.
		// Reading it before that returns null.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	/// <summary>
	/// The document-manager notifications from here on are empty and ignore every argument.
	/// </summary>
	internal unsafe static void NotifyDocumentCreated(GcApDocManagerReactor* reactor, GcApDocument* document)
	{
	}

	internal unsafe static void NotifyLoadStateChanged(GcApDocManagerReactor* reactor, bool state)
	{
	}

	internal unsafe static void NotifyDocumentToBeDestroyed(GcApDocManagerReactor* reactor, GcApDocument* document)
	{
	}

	internal unsafe static void NotifyDocumentDestroyed(GcApDocManagerReactor* reactor, GcApDocument* document)
	{
	}

	internal unsafe static void NotifyDocumentActivated(GcApDocManagerReactor* reactor, GcApDocument* document)
	{
	}

	internal unsafe static void NotifyDocumentLockModeChanged(GcApDocManagerReactor* reactor, GcApDocument* document, GcAp.DocLockMode myPreviousMode, GcAp.DocLockMode myCurrentMode, GcAp.DocLockMode currentMode, char* globalCommandName)
	{
	}

	internal unsafe static void NotifyDocumentCommandWillStart(GcApDocManagerReactor* reactor, GcApDocument* document, char* commandName)
	{
	}

	internal unsafe static void NotifyDocumentLockModeChangeVetoed(GcApDocManagerReactor* reactor, GcApDocument* document, GcAp.DocLockMode myPreviousMode, GcAp.DocLockMode myCurrentMode, GcAp.DocLockMode currentMode, char* globalCommandName)
	{
	}

	internal unsafe static void NotifyDocumentToBeActivated(GcApDocManagerReactor* reactor, GcApDocument* document)
	{
	}

	internal unsafe static void NotifyApplicationMessage(GcApDocManagerReactor* reactor, char* message)
	{
	}

	internal unsafe static void NotifyDocumentCloseRequested(GcApDocManagerReactor* reactor, GcApDocument* document)
	{
	}

	internal unsafe static UserConfigHandle* AssignUserConfigHandle(UserConfigHandle* target, UserConfigHandle* source)
	{
		// Reads the manager from source and puts it into the handle already in target. Both slots
		// must hold live handles; they stay separate handles that now share one target.
		UserConfigurationManager manager = UserConfigurationManagerFromHandle(source);
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)target));
		gcHandle.Target = manager;
		return target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeUserConfigHandle(UserConfigHandle* handle)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[SpecialName]
	internal unsafe static UserConfigHandle* CopyUserConfigHandle(UserConfigHandle* target, UserConfigHandle* source)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)source));
		// As with recent documents, this makes a new handle that the target slot owns and must
		// free.
		IntPtr newHandle = (IntPtr)GCHandle.Alloc(gcHandle.Target);
		*(long*)target = (long)newHandle.ToPointer();
		return target;
	}

	internal unsafe static UserConfigHandle* AllocateUserConfigHandle(UserConfigHandle* handle, UserConfigurationManager manager)
	{
		// Any handle already in the slot is overwritten without being freed.
		IntPtr value = (IntPtr)GCHandle.Alloc(manager);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[SecuritySafeCritical]
	internal unsafe static UserConfigurationManager UserConfigurationManagerFromHandle(UserConfigHandle* handle)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		return (UserConfigurationManager)gcHandle.Target;
	}

	/// <summary>
	/// The profile notifications are empty and ignore the profile name.
	/// </summary>
	internal unsafe static void NotifyProfileAdded(GcApProfileManagerReactor* reactor, char* profileName)
	{
	}

	internal unsafe static void NotifyProfileRemoved(GcApProfileManagerReactor* reactor, char* profileName)
	{
	}

	internal unsafe static void NotifyProfileRenamed(GcApProfileManagerReactor* reactor, char* profileName)
	{
	}

	internal unsafe static void NotifyProfileActivated(GcApProfileManagerReactor* reactor, char* profileName)
	{
	}

	internal unsafe static void NotifyProfileChanged(GcApProfileManagerReactor* reactor, char* profileName)
	{
	}

	internal unsafe static void NotifyProfileImported(GcApProfileManagerReactor* reactor, char* profileName)
	{
	}

	internal unsafe static void NotifyProfileExported(GcApProfileManagerReactor* reactor, char* profileName)
	{
	}

	internal unsafe static void NotifyProfileDeleted(GcApProfileManagerReactor* reactor, char* profileName)
	{
	}

	internal unsafe static void NotifyProfileSelected(GcApProfileManagerReactor* reactor, char* profileName)
	{
	}

	internal unsafe static void NotifyProfileCopied(GcApProfileManagerReactor* reactor, char* profileName)
	{
	}

	internal unsafe static void gcutDelString(char** pString)
	{
		// The string pointer is passed through as a generic buffer pointer to gcutDelBuffer.
		gcutDelBuffer((void**)pString);
	}

	internal unsafe static char* GetGcStringChar(GcString* text, uint nIndex)
	{
		// Forwards to hel with the string and the index unchanged.
		return hel(text, nIndex);
	}

	/// <summary>
	/// Placement delete frees nothing, matching the placement PlaceNew that allocates nothing.
	/// </summary>
	internal unsafe static void delete(void* pointer, void* place, cu.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlaceNew(ulong size, void* _Where, cu.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static int NoOpBlockSize(void* pData)
	{
		// Always reports 0, whatever pData points to.
		return 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreePointMonitorHandle(PointMonitorHandle* handle)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static PointMonitorHandle* AllocatePointMonitorHandle(PointMonitorHandle* handle)
	{
		// Allocated with a null target, like the editor and filter handles below, so the slot
		// holds a live handle before any object is attached.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreePointFilterHandle(PointFilterHandle* handle)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static PointFilterHandle* AllocatePointFilterHandle(PointFilterHandle* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static EditorHandle* SetEditorHandle(EditorHandle* handle, Editor editor)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		// Requires a live handle in the slot, for example from AllocateEditorHandle, which starts
		// it with a null target.
		gcHandle.Target = editor;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeEditorHandle(EditorHandle* handle)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr((void*)(*(long*)handle));
		gcHandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static EditorHandle* AllocateEditorHandle(EditorHandle* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	internal unsafe static HWND__** OffsetHandleArray(HandleArray* array, int index)
	{
		// Same layout as OffsetPointerByIndex: base address in the first 8 bytes, 8-byte elements,
		// no bounds check.
		return (HWND__**)(index * 8L + *(long*)array);
	}

	internal unsafe static void CopyHandleArray(HWND__** pDest, int nBufLen, HWND__** pSource, int nCount, bool bSameBuffer)
	{
		if (nCount > 0)
		{
			// Only a same-buffer copy can overlap, so it takes SafeMemoryCopy; separate buffers go
			// to fky. Byte sizes are counts times 8.
			if (bSameBuffer)
			{
				SafeMemoryCopy(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
			else
			{
				fky(pDest, (ulong)nBufLen * 8uL, pSource, (ulong)nCount * 8uL);
			}
		}
	}

	internal unsafe static HWND__** IdentityHandleArray(HWND__** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void CopyHandleBufferNoOp(bool bSameBuffer, HWND__** pDest, int nBufLen, HWND__** pSource, int nCount)
	{
	}

	/// <summary>
	/// Always reports false, whatever entities and marker are passed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OnInputPointMonitorUnhandled(GcEdInputPointMonitor* monitor, ObjectIdArray* entities, long marker)
	{
		return false;
	}

	/// <summary>
	/// Returns eOk without writing any output pointer, so the tooltip flag, tooltip text and draw
	/// context stay as the caller left them.
	/// </summary>
	internal unsafe static ErrorStatus OnInputPointMonitor(GcEdInputPointMonitor* monitor, bool* appendToTooltip, char** additionalTooltip, GcGiViewportDraw* drawContext, GcApDocument* document, bool pointComputed, int history, GcGePoint3d* lastPoint, GcGePoint3d* rawPoint, GcGePoint3d* grippedPoint, GcGePoint3d* cartesianSnappedPoint, GcGePoint3d* osnappedPoint, GcDb.OsnapMask osnapMask, nz* customOsnapModes, GcDb.OsnapMask osnapOverrides, nz* customOsnapOverrides, ObjectIdArray* apertureEntities, ElementRefHolder* nestedApertureEntities, ob* selectionMarkers, ObjectIdArray* keyPointEntities, ElementRefHolder* nestedKeyPointEntities, ob* keyPointSelectionMarkers, CurveArrayRef* alignmentPaths, GcGePoint3d* computedPoint, char* tooltip)
	{
		return ErrorStatus.eOk;
	}

	internal unsafe static ErrorStatus OnInputPointMonitorResult(GcEdInputPointMonitor* monitor, GcEdInputPoint* input, GcEdInputPointMonitorResult* output)
	{
		return ErrorStatus.eOk;
	}

	/// <summary>
	/// Returns target with nothing copied from source.
	/// </summary>
	internal unsafe static GcEdInputPointFilter* AssignInputPointFilter(GcEdInputPointFilter* target, GcEdInputPointFilter* source)
	{
		return target;
	}

	/// <summary>
	/// Returns eOk and leaves every output untouched, so changedPoint, newPoint and retry keep the
	/// caller's values.
	/// </summary>
	internal unsafe static ErrorStatus OnInputPointFilter(GcEdInputPointFilter* filter, bool* changedPoint, GcGePoint3d* newPoint, bool* displayOsnapGlyph, bool* historicalPoint, char** newTooltip, bool* retry, GcGiViewportDraw* drawContext, GcApDocument* document, bool pointComputed, int history, GcGePoint3d* lastPoint, GcGePoint3d* rawPoint, GcGePoint3d* grippedPoint, GcGePoint3d* cartesianSnappedPoint, GcGePoint3d* osnappedPoint, GcDb.OsnapMask osnapMask, nz* customOsnapModes, GcDb.OsnapMask osnapOverrides, nz* customOsnapOverrides, ObjectIdArray* pickedEntities, ElementRefHolder* nestedPickedEntities, ob* selectionMarkers, ObjectIdArray* keyPointEntities, ElementRefHolder* nestedKeyPointEntities, ob* keyPointSelectionMarkers, CurveArrayRef* alignmentPaths, GcGePoint3d* computedPoint, char* tooltip)
	{
		return ErrorStatus.eOk;
	}

	internal unsafe static ErrorStatus OnInputPointFilterResult(GcEdInputPointFilter* filter, GcEdInputPoint* input, GcEdInputPointFilterResult* output)
	{
		return ErrorStatus.eOk;
	}

	internal unsafe static void delete(void* pointer, void* place, fl.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlaceNew(ulong size, void* _Where, fl.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static CHcSessionContext* gCurSessionCtx()
	{
		// The current document context wins. The document-manager context is used only when
		// gCurDocCtx returns null, and otherwise gCurDocCtx is called again for the result.
		if (gCurDocCtx() == null)
		{
			return (CHcSessionContext*)gDocMgrCtx();
		}
		return (CHcSessionContext*)gCurDocCtx();
	}
}
