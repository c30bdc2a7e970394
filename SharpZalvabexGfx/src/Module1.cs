/*
 * Static helpers over native memory for the graphics layer. Most of them treat a handle, slot,
 * iterator or list as a block whose first 8 bytes hold a pointer, and they read, write, swap or
 * compare that word. The allocation helpers share one pattern: a count is checked against a
 * per-element bound and multiplied into bytes, then sent to dek at 4096 bytes or more, to @new
 * below that, or turned into null at zero. The destroy helpers pair a teardown call with freeing
 * that is chosen by flag bits or a bool. Many members only return or recast their argument, so
 * callers can pass one block under several pointer types.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Writes the address held in value (the pointer-to-pointer itself, not what it points at) into
	/// the first 8 bytes of handle, then returns handle so calls can be chained.
	/// </summary>
	internal static unsafe SharpZalvabexBase.ct.__l2.CallbackHandle* StoreVoidPointer(SharpZalvabexBase.ct.__l2.CallbackHandle* handle, void** value)
	{
		*((long*)handle) = (long)value;
		return handle;
	}

	/// <summary>
	/// Recasts the allocator handle as a buffer handle and hands it to cyu, the same call
	/// DestroyBuffer makes. The two types therefore have to share a layout at the start of the
	/// block.
	/// </summary>
	internal static unsafe void DestroyProxy(std.AllocatorHandle* handle)
	{
		cyu((std.BufferHandle*)handle);
	}

	/// <summary>
	/// The vector's first word is the element array base. Each Texture pointer is 8 bytes, so _Pos
	/// 3 reads base + 24. No bounds check is made.
	/// </summary>
	internal static unsafe zalvabexGfx.Texture** GetElementAddress(std.TextureVector* vector, ulong _Pos)
	{
		return (zalvabexGfx.Texture**)(*(long*)vector + (long)(_Pos * 8uL));
	}

	internal static unsafe void DestroyVector(std.TextureVector* vector)
	{
		cyt(vector);
	}

	internal static unsafe void DestroyBuffer(std.BufferHandle* buffer)
	{
		cyu(buffer);
	}

	/// <summary>
	/// A pure pointer recast: the vector's address is passed on as its allocator base, so the
	/// allocator is taken to live at the vector's start.
	/// </summary>
	internal static unsafe std.AllocatorBase* AsAllocatorBase(std.TextureVector* vector)
	{
		return (std.AllocatorBase*)vector;
	}

	internal static unsafe void ClearRange(std.TextureVector* vector, zalvabexGfx.Texture** _First, zalvabexGfx.Texture** _Last)
	{
	}

	internal static unsafe std.AllocatorBase* AsProxyBase(std.ProxyHandle* proxy)
	{
		return (std.AllocatorBase*)proxy;
	}

	internal static unsafe std.AllocatorHandle* ForwardAllocator(std.AllocatorHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DeallocateRange(zalvabexGfx.Texture** _First, zalvabexGfx.Texture** _Last, std.AllocatorBase* _Al)
	{
	}

	internal static unsafe SharpZalvabexBase.ct.__l2.CallbackHandle* ForwardCallback(SharpZalvabexBase.ct.__l2.CallbackHandle* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Runs a 16-byte sized delete only when _Dealloc is true. With false the block stays allocated
	/// and nothing happens.
	/// </summary>
	internal static unsafe void FreeBlock(std.BlockHandle* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)block, 16uL);
		}
	}

	/// <summary>
	/// Returns true without reading _Arg, so any two instances compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAlwaysEqual(SharpZalvabexBase.ct.__l2.CallbackHandle* _Arg)
	{
		return true;
	}

	internal static unsafe SharpZalvabexBase.ct.__l2.CallbackHandle* ForwardCallbackB(SharpZalvabexBase.ct.__l2.CallbackHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe SharpZalvabexBase.ct.__l2.CallbackHandle* ForwardCallbackC(SharpZalvabexBase.ct.__l2.CallbackHandle* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Unlike StoreVoidPointer, this dereferences argument once and passes the byte pointer stored
	/// there to cyl, not the address of the slot.
	/// </summary>
	internal static unsafe void InvokeHandler(SharpZalvabexBase.ct.__l2.CallbackHandle* _Func, sbyte** argument)
	{
		cyl(_Func, (sbyte*)(*(long*)argument));
	}

	internal static unsafe std.iz* ForwardFunctor(std.iz* functor)
	{
		return functor;
	}

	/// <summary>
	/// Same shape as InvokeHandler: _Arg1 is read once and its stored byte pointer goes to cyl
	/// together with _Obj.
	/// </summary>
	internal static unsafe void InvokeTarget(SharpZalvabexBase.ct.__l2.CallbackHandle* _Obj, sbyte** _Arg1)
	{
		cyl(_Obj, (sbyte*)(*(long*)_Arg1));
	}

	internal static unsafe SharpZalvabexBase.ct.__l2.CallbackHandle* ForwardObject(SharpZalvabexBase.ct.__l2.CallbackHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** ForwardBytePointerRef(sbyte** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Placement form: _Size is not read and no memory is obtained, so the caller must supply
	/// storage at _Where that is large enough.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Differs from the overload further down only in the type of its tag parameter. Both return
	/// _Where unchanged.
	/// </summary>
	internal static unsafe void* PlacementAllocate(ulong _Size, void* _Where, bu.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal static unsafe sbyte* ForwardCharPointer(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void ResetNodeBaseType(std.NodeHead.NodeBaseType* node)
	{
	}

	internal static unsafe void ReleaseNodeHead(std.NodeHead* head)
	{
	}

	internal static unsafe void ReleaseNodeLink(std.NodeLink* link)
	{
	}

	internal static unsafe void ReleaseContainerBase(std._Container_base0* container)
	{
	}

	internal static unsafe std.RawBuffer* AsNodeLinkProxy(std.NodeLink* link)
	{
		return (std.RawBuffer*)link;
	}

	internal static unsafe std.RawBuffer* AsContainerProxy(std.ContainerProxy* proxy)
	{
		return (std.RawBuffer*)proxy;
	}

	internal static unsafe void ResetPointer(sbyte** _Obj)
	{
	}

	/// <summary>
	/// Copies a single byte from _Right to _Left. The pointers are not advanced.
	/// </summary>
	internal static unsafe void CopyByte(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Recasts the job pointer to the base library's job type before passing it to etd, so both
	/// types must share a layout.
	/// </summary>
	internal static unsafe void ExecuteNativeJob(SharpZalvabexBase.nativeJob* job)
	{
		etd((zalvabexBase.Job*)job);
	}

	/// <summary>
	/// The null check means that freeing a null pointer does not call free at all.
	/// </summary>
	internal static unsafe void FreeMemory(void* ptr)
	{
		if (ptr != null)
		{
			free(ptr);
		}
	}

	/// <summary>
	/// Memory from malloc here must be released with FreeMemory, not with the zalvabexFree path.
	/// </summary>
	internal unsafe static void* AllocateMemory(ulong sz)
	{
		return malloc(sz);
	}

	/// <summary>
	/// Pairs with AllocateTraced: memory from zalvabexAlloc comes back through zalvabexFree with
	/// the same 0 argument.
	/// </summary>
	internal unsafe static void ReleaseAllocation(void* ptr)
	{
		zalvabexFree(ptr, 0);
	}

	/// <summary>
	/// The file and line arguments are not passed on. The release is the same call
	/// ReleaseAllocation makes.
	/// </summary>
	internal unsafe static void ReleaseAllocationTraced(void* ptr, sbyte* file, uint line)
	{
		zalvabexFree(ptr, 0);
	}

	/// <summary>
	/// The call site's file and line are forwarded to zalvabexAlloc. Memory from here is released
	/// through zalvabexFree, not free.
	/// </summary>
	internal unsafe static void* AllocateTraced(ulong sz, sbyte* file, uint line)
	{
		return zalvabexAlloc(sz, 0, file, line, 4u);
	}

	internal unsafe static std.ContainerProxy* ForwardContainerProxy(std.ContainerProxy* _Val)
	{
		return _Val;
	}

	internal unsafe static std.RawBuffer* ForwardRawBuffer(std.RawBuffer* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignRawBuffer(std.RawBuffer* _Left, std.RawBuffer* _Right)
	{
	}

	internal unsafe static std.NodeHead* ForwardNodeHead(std.NodeHead* _Val)
	{
		return _Val;
	}

	internal unsafe static std.NodeHead* ForwardNodeHeadPointer(std.NodeHead* _Val)
	{
		return _Val;
	}

	internal unsafe static void* IteratorToVoid(sbyte** _It)
	{
		return (void*)_It;
	}

	internal unsafe static sbyte** ForwardBytePointer(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static sbyte** ForwardBytePointerArg(sbyte** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the 8-byte pointer stored at source into _Obj. Only the pointer value moves, not the
	/// bytes it addresses.
	/// </summary>
	internal unsafe static void CopyPointer(sbyte** _Obj, sbyte** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static void AssignContainerBase(std._Container_base0* target, std._Container_base0* source)
	{
	}

	internal unsafe static void AssignContainerProxy(std.ContainerProxy* target, std.ContainerProxy* _Right)
	{
	}

	/// <summary>
	/// Calls dau on target, then dbz from _Right into target. There is no same-object check, so
	/// callers must not pass one container as both arguments.
	/// </summary>
	internal unsafe static void MoveAssignAllocated(std.ContainerProxy* target, std.ContainerProxy* _Right, std._Equal_allocators _Eq_alloc)
	{
		dau(target);
		dbz(target, _Right);
	}

	/// <summary>
	/// Compares addresses first, so moving a container onto itself skips both dau and dbz and
	/// returns target unchanged. For distinct containers it runs the same two calls, in the same
	/// order, as MoveAssignAllocated.
	/// </summary>
	internal unsafe static std.ContainerProxy* MoveAssignChecked(std.ContainerProxy* target, std.ContainerProxy* _Right)
	{
		if (target != _Right)
		{
			dau(target);
			dbz(target, _Right);
		}
		return target;
	}

	internal unsafe static std.RawBuffer* ForwardRawBufferPtr(std.RawBuffer* buffer)
	{
		return buffer;
	}

	/// <summary>
	/// Zeroes the first 8 bytes of the node, the word the other readers here treat as its pointer,
	/// and returns the node.
	/// </summary>
	internal unsafe static std.NodeHead.NodeBaseType* ResetBxtyPointer(std.NodeHead.NodeBaseType* node)
	{
		*(long*)node = 0L;
		return node;
	}

	internal unsafe static void AssignContainerAlloc(std._Container_base0* container, std._Fake_allocator* allocator)
	{
	}

	/// <summary>
	/// eun always runs. Bit 0 of flags decides whether the storage is freed, and bit 2 picks how.
	/// Flags 0 only tears down; 1 calls eum; 5 runs a 56-byte sized delete. The pointer is returned
	/// in every case, even when it is no longer valid.
	/// </summary>
	internal unsafe static void* DestroyCameraGizmo(zalvabexGfx.CameraGizmo* gizmo, uint flags)
	{
		eun(gizmo);
		if ((flags & 1) != 0)
		{
			if ((flags & 4) == 0)
			{
				eum((void*)gizmo);
			}
			else
			{
				delete((void*)gizmo, 56uL);
			}
		}
		return gizmo;
	}

	internal unsafe static sbyte* ReadPointerSlot(std.PointerSlot* slot)
	{
		return (sbyte*)(*(long*)slot);
	}

	/// <summary>
	/// Copies the list's first 8 bytes into the slot, so the slot starts at the pointer the list
	/// head stores.
	/// </summary>
	internal unsafe static std.PointerSlot* CopyListHeadToSlot(std.ListHead* head, std.PointerSlot* slot)
	{
		*(long*)slot = *(long*)head;
		return slot;
	}

	/// <summary>
	/// HasObjectHandle and GetObjectFont read the same leading word. A nonzero word means present,
	/// and that word read as a Font pointer is what GetObjectFont returns.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasObjectHandle(zalvabexGfx.ObjectHandle* handle)
	{
		return *(long*)handle != 0;
	}

	internal unsafe static zalvabexGfx.Font* GetObjectFont(zalvabexGfx.ObjectHandle* handle)
	{
		return (zalvabexGfx.Font*)(*(long*)handle);
	}

	/// <summary>
	/// Only _UPtr is stored. _Pproxy is not read, so the slot holds nothing but the raw pointer.
	/// </summary>
	internal unsafe static std.PointerSlot* InitPointerSlot(std.PointerSlot* slot, sbyte* _UPtr, std._Container_base0* _Pproxy)
	{
		*(long*)slot = (long)_UPtr;
		return slot;
	}

	internal unsafe static sbyte* ReadCharSlot(std.CharSlot* slot)
	{
		return (sbyte*)(*(long*)slot);
	}

	/// <summary>
	/// Same pattern as InitPointerSlot: the slot's first word becomes _Parg and the container
	/// pointer is ignored.
	/// </summary>
	internal unsafe static std.CharSlot* InitCharSlot(std.CharSlot* slot, sbyte* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)slot = (long)_Parg;
		return slot;
	}

	internal unsafe static std.SizeTag* ForwardSizeTag(std.SizeTag* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Passes the list head to dda as a raw buffer along with the destination and the count. The
	/// tag argument is not passed on.
	/// </summary>
	internal unsafe static sbyte* UninitializedFillCount(std.ListHead* _This, sbyte* _Dest, ulong _Count, std._Value_init_tag _Tag)
	{
		return dda(_Dest, _Count, (std.RawBuffer*)_This);
	}

	internal unsafe static void* CharIteratorToVoid(sbyte* _It)
	{
		return (void*)_It;
	}

	internal unsafe static sbyte* ReadBytePointer(sbyte** _Val)
	{
		return (sbyte*)(*(long*)_Val);
	}

	internal unsafe static void ReleaseListSentinel(std.ListSentinel* sentinel)
	{
	}

	/// <summary>
	/// Reads the pointer stored in the block and calls dex on it only when it is nonzero. Compare
	/// ReleaseListHead, which passes the head's own address to dex.
	/// </summary>
	internal unsafe static void FreeBlockRef(std.BlockRef* block)
	{
		ulong pointer = (ulong)(*(long*)block);
		if (pointer != 0)
		{
			dex((void*)pointer);
		}
	}

	internal unsafe static std.RawBuffer* AsListProxy(std.ListProxy* proxy)
	{
		return (std.RawBuffer*)proxy;
	}

	internal unsafe static std.RawBuffer* AsListHead(std.ListHead* head)
	{
		return (std.RawBuffer*)head;
	}

	/// <summary>
	/// Reports long.MaxValue, not the ulong.MaxValue that GetRawBufferMaxSize reports.
	/// </summary>
	internal unsafe static ulong GetListHeadMaxSize(std.ListHead* head)
	{
		return long.MaxValue;
	}

	/// <summary>
	/// A request above long.MaxValue first calls ddn. The requested capacity is then handed to ddo
	/// with the head.
	/// </summary>
	internal unsafe static void ReserveCapacity(std.ListHead* head, ulong _Newcapacity)
	{
		if (_Newcapacity > long.MaxValue)
		{
			ddn();
		}
		ddo(head, _Newcapacity);
	}

	internal unsafe static void ResetIteratorBase(std._Iterator_base0* iterator, void* container)
	{
	}

	internal unsafe static std.RawBuffer* ForwardRawBufferRef(std.RawBuffer* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._Fake_proxy_ptr_impl* InitFakeProxyPtr(std._Fake_proxy_ptr_impl* proxy, std._Fake_allocator* allocator, std._Container_base0* container)
	{
		return proxy;
	}

	/// <summary>
	/// Uses memmove, so the source and destination ranges may overlap. It returns the destination,
	/// _First1.
	/// </summary>
	internal unsafe static sbyte* MoveBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		memmove(_First1, _First2, _Count);
		return _First1;
	}

	internal unsafe static ulong GetRawBufferMaxSize(std.RawBuffer* buffer)
	{
		return ulong.MaxValue;
	}

	internal unsafe static std.RawBuffer* ConvertNodeLinkToProxy(std.NodeLink* link)
	{
		return (std.RawBuffer*)link;
	}

	internal unsafe static std.RawBuffer* ConvertContainerToProxy(std.ContainerProxy* proxy)
	{
		return (std.RawBuffer*)proxy;
	}

	/// <summary>
	/// Returns the pointer to the larger value and _Left on a tie. With *_Left = 5 and *_Right = 5
	/// the result is _Left; with 3 and 7 it is _Right.
	/// </summary>
	internal unsafe static ulong* MaxULongPointer(ulong* _Left, ulong* _Right)
	{
		if (*_Left < *_Right)
		{
			return _Right;
		}
		return _Left;
	}

	/// <summary>
	/// Returns the pointer to the smaller value and also _Left on a tie. With 3 and 7 the result is
	/// _Left; with 9 and 2 it is _Right.
	/// </summary>
	internal unsafe static ulong* MinULongPointer(ulong* _Left, ulong* _Right)
	{
		if (*_Right >= *_Left)
		{
			return _Left;
		}
		return _Right;
	}

	internal static long GetLongMax()
	{
		return long.MaxValue;
	}

	internal unsafe static ulong GetContainerMaxSize(std.ContainerProxy* proxy)
	{
		return long.MaxValue;
	}

	internal unsafe static void* AllocateBytes(ulong _Bytes)
	{
		return @new(_Bytes);
	}

	internal unsafe static void* AllocateBlock(ulong _Bytes)
	{
		if (_Bytes >= 4096)
		{
			return dek(_Bytes);
		}
		if (_Bytes != 0)
		{
			return @new(_Bytes);
		}
		return null;
	}

	internal static ulong ForwardCount(ulong _Count)
	{
		return _Count;
	}

	internal unsafe static sbyte* AllocateCountBuffer(std.RawBuffer* buffer, ulong _Count)
	{
		void* result;
		if (_Count >= 4096)
		{
			result = dek(_Count);
		}
		else if (_Count != 0)
		{
			result = @new(_Count);
		}
		else
		{
			result = null;
		}
		return (sbyte*)result;
	}

	internal unsafe static sbyte** ForwardBytePointerDeq(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignPointer(sbyte** _Obj, sbyte** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static void ReleaseFakeProxyPtr(std._Fake_proxy_ptr_impl* proxy)
	{
	}

	internal unsafe static void DestroyByteRange(sbyte* _First, sbyte* _Last, std.RawBuffer* _Al)
	{
	}

	internal unsafe static void DestroyListRange(std.ListHead* head, sbyte* _First, sbyte* _Last)
	{
	}

	internal unsafe static std.RawBuffer* ConvertListProxyToRaw(std.ListProxy* proxy)
	{
		return (std.RawBuffer*)proxy;
	}

	internal unsafe static std.RawBuffer* ConvertListHeadToRaw(std.ListHead* head)
	{
		return (std.RawBuffer*)head;
	}

	/// <summary>
	/// Passes the head's own address to dex, not a pointer stored inside it.
	/// </summary>
	internal unsafe static void ReleaseListHead(std.ListHead* head)
	{
		dex(head);
	}

	/// <summary>
	/// Follows the FreeBlockRef pattern, but the stored pointer goes to euc, and only when it is
	/// nonzero.
	/// </summary>
	internal unsafe static void FreeObjectBuffer(zalvabexGfx.ObjectHandle* handle)
	{
		ulong pointer = (ulong)(*(long*)handle);
		if (pointer != 0)
		{
			euc((void*)pointer);
		}
	}

	/// <summary>
	/// Recasts the hook slot to a hook block for dgh, the same call ReleaseHookBlock makes
	/// directly, so the two types are taken to share a layout.
	/// </summary>
	internal unsafe static void ReleaseHookSlot(std.HookSlot* slot)
	{
		dgh((std.HookBlock*)slot);
	}

	internal unsafe static uint* ReadUintList(std.UintList* list)
	{
		return (uint*)(*(long*)list);
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** ReadHookListPointer(std.HookList* list)
	{
		return (zalvabexGfx.GameViewDrawHook**)(*(long*)list);
	}

	/// <summary>
	/// Stores through dfq rather than writing the word directly, unlike the plain pointer copies
	/// elsewhere here.
	/// </summary>
	internal unsafe static void AssignHookListPointer(std.HookList* list, zalvabexGfx.GameViewDrawHook** _Val)
	{
		dfq(list, _Val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValueSlot(std.ValueSlot* slot)
	{
		return *(long*)slot != 0;
	}

	internal unsafe static void ReleaseHookBlock(std.HookBlock* block)
	{
		dgh(block);
	}

	/// <summary>
	/// Element address is base plus _Pos times 2, so _Pos 5 gives base + 10. As in
	/// GetElementAddress, the index is not checked against any length.
	/// </summary>
	internal unsafe static ushort* GetUshortElementAddress(std.UshortList* list, ulong _Pos)
	{
		return (ushort*)(*(long*)list + (long)(_Pos * 2uL));
	}

	internal unsafe static std.HookAllocator* AsHookListBase(std.HookList* list)
	{
		return (std.HookAllocator*)list;
	}

	internal unsafe static void ResetHookRange(std.HookList* list, zalvabexGfx.GameViewDrawHook** _First, zalvabexGfx.GameViewDrawHook** _Last)
	{
	}

	internal unsafe static void DestroyHookRange(std.HookList* list, zalvabexGfx.GameViewDrawHook** _First, zalvabexGfx.GameViewDrawHook** _Last)
	{
	}

	internal unsafe static std.UshortAllocator* ForwardUshortAllocator(std.UshortAllocator* _Right, std.UshortAllocator* _Al)
	{
		return _Right;
	}

	internal unsafe static std.HookAllocator* AsHookListBaseAlt(std.HookListBase* list)
	{
		return (std.HookAllocator*)list;
	}

	/// <summary>
	/// Hands the thread object and task handle to die, then returns the same thread pointer for
	/// chaining.
	/// </summary>
	internal unsafe static std.thread* StartThread(std.thread* thread, SharpZalvabexGfx.cv.__l2.TaskHandle* _Fx)
	{
		die(thread, _Fx);
		return thread;
	}

	internal unsafe static zalvabexGfx.GameView* GetValueSlotGameView(std.ValueSlot* slot)
	{
		return (zalvabexGfx.GameView*)(*(long*)slot);
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** ForwardHookPointer(zalvabexGfx.GameViewDrawHook** _Arg)
	{
		return _Arg;
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** ForwardHookPointerB(zalvabexGfx.GameViewDrawHook** _Arg)
	{
		return _Arg;
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** ForwardHookPointerC(zalvabexGfx.GameViewDrawHook** _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void AssignHookPointer(std.HookAllocator* allocator, zalvabexGfx.GameViewDrawHook** _Ptr, zalvabexGfx.GameViewDrawHook** source)
	{
		*(long*)_Ptr = *(long*)source;
	}

	internal unsafe static std.ValueSlot* ForwardValueSlot(std.ValueSlot* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.HookSlot* ForwardHookSlot(std.HookSlot* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Passes the list as its ushort allocator to dim and returns whatever dim returns.
	/// </summary>
	internal unsafe static ushort* CopyUshortRange(std.UshortList* list, ushort* _First, ushort* _Last, ushort* _Dest)
	{
		return dim(_First, _Last, _Dest, (std.UshortAllocator*)list);
	}

	internal unsafe static void DestroyHookList(zalvabexGfx.GameViewDrawHook** _First, zalvabexGfx.GameViewDrawHook** _Last, std.HookAllocator* _Al)
	{
	}

	/// <summary>
	/// Three-step swap through a temporary. With *_Left = A and *_Right = B, left holds A, _Left
	/// becomes B, then _Right becomes A.
	/// </summary>
	internal unsafe static void SwapGameViewPointers(zalvabexGfx.GameView** _Left, zalvabexGfx.GameView** _Right)
	{
		zalvabexGfx.GameView* left = (zalvabexGfx.GameView*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)left;
	}

	/// <summary>
	/// Same temporary swap as SwapGameViewPointers, applied to reference-count block pointers. Only
	/// the pointers are exchanged; no counts change.
	/// </summary>
	internal unsafe static void SwapRefCountPointers(std._Ref_count_base** _Left, std._Ref_count_base** _Right)
	{
		std._Ref_count_base* left = (std._Ref_count_base*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)left;
	}

	/// <summary>
	/// Compares the stored addresses, not the hooks they point to. AreHookPointersEqual is its
	/// exact negation.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsHookPointerNotEqual(std.HookPointer* pointer, std.HookPointer* _Right)
	{
		return *(long*)pointer != *(long*)_Right;
	}

	/// <summary>
	/// Runs the hook range move through diq and discards its result. MoveHookRangeResult and
	/// MoveHookRangeTagged make the same call, and only the Result form returns it.
	/// </summary>
	internal unsafe static void MoveHookRange(std.HookList* list, zalvabexGfx.GameViewDrawHook** _First, zalvabexGfx.GameViewDrawHook** _Last, zalvabexGfx.GameViewDrawHook** _Dest)
	{
		diq(_First, _Last, _Dest, (std.HookAllocator*)list);
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** MoveHookRangeResult(std.HookList* list, zalvabexGfx.GameViewDrawHook** _First, zalvabexGfx.GameViewDrawHook** _Last, zalvabexGfx.GameViewDrawHook** _Dest)
	{
		return diq(_First, _Last, _Dest, (std.HookAllocator*)list);
	}

	/// <summary>
	/// The largest hook count whose 8-byte-per-element size fits in a ulong: this value times 8 is
	/// 2^64 minus 8.
	/// </summary>
	internal unsafe static ulong GetHookListMaxSize(std.HookList* list)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.HookIterator* CopyHookListToIterator(std.HookList* list, std.HookIterator* iterator)
	{
		*(long*)iterator = *(long*)list;
		return iterator;
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** AllocateHookArray(std.HookAllocator* allocator, ulong _Count)
	{
		if (_Count > 2305843009213693951L)
		{
			dej();
		}
		ulong byteCount = _Count * 8;
		void* result;
		if (byteCount >= 4096)
		{
			result = dek(byteCount);
		}
		else if (byteCount != 0)
		{
			result = @new(byteCount);
		}
		else
		{
			result = null;
		}
		return (zalvabexGfx.GameViewDrawHook**)result;
	}

	internal unsafe static std.HookIterator* InitHookIterator(std.HookIterator* iterator, zalvabexGfx.GameViewDrawHook** _UPtr, std._Container_base0* _Pproxy)
	{
		*(long*)iterator = (long)_UPtr;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreHookPointersEqual(std.HookPointer* pointer, std.HookPointer* _Right)
	{
		return *(long*)pointer == *(long*)_Right;
	}

	internal unsafe static std.HookPointer* InitHookPointer(std.HookPointer* pointer, zalvabexGfx.GameViewDrawHook** _Parg, std._Container_base0* _Pvector)
	{
		*(long*)pointer = (long)_Parg;
		return pointer;
	}

	internal unsafe static std.HookAllocator* ConvertHookListToAllocator(std.HookList* list)
	{
		return (std.HookAllocator*)list;
	}

	internal unsafe static void MoveHookRangeTagged(std.HookList* list, zalvabexGfx.GameViewDrawHook** _First, zalvabexGfx.GameViewDrawHook** _Last, zalvabexGfx.GameViewDrawHook** _Dest, std.AllocatorTagFw _Tag)
	{
		diq(_First, _Last, _Dest, (std.HookAllocator*)list);
	}

	internal unsafe static ulong GetHookAllocatorMaxSize(std.HookAllocator* allocator)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static void AssignHookPointerSlot(std.HookPointer* pointer, std.HookPointer* _Right)
	{
	}

	internal unsafe static std.HookAllocator* ConvertHookListBaseToAllocator(std.HookListBase* list)
	{
		return (std.HookAllocator*)list;
	}

	internal unsafe static SharpZalvabexGfx.cv.__l2.TaskHandle* ForwardTaskHandle(SharpZalvabexGfx.cv.__l2.TaskHandle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** ReadHookIteratorValue(std.HookIterator* _It)
	{
		return (zalvabexGfx.GameViewDrawHook**)(*(long*)_It);
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** ReadHookIteratorValueB(std.HookIterator* _It)
	{
		return (zalvabexGfx.GameViewDrawHook**)(*(long*)_It);
	}

	internal unsafe static void* HookIteratorToVoid(zalvabexGfx.GameViewDrawHook** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.UshortAllocator* ForwardUshortAllocatorValue(std.UshortAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ushort* ReadUshortPointer(ushort** _It)
	{
		return (ushort*)(*(long*)_It);
	}

	internal unsafe static zalvabexGfx.GameView** ForwardGameViewPointer(zalvabexGfx.GameView** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._Ref_count_base** ForwardRefCountPointer(std._Ref_count_base** _Arg)
	{
		return _Arg;
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** ReadHookPointerRef(zalvabexGfx.GameViewDrawHook*** _It)
	{
		return (zalvabexGfx.GameViewDrawHook**)(*(long*)_It);
	}

	internal unsafe static std.MdValue* ForwardMdValue(std.MdValue* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseHookStorage(std.HookAllocator* allocator, zalvabexGfx.GameViewDrawHook** _Ptr)
	{
	}

	internal unsafe static void ReleaseMeBlock(std.MeBlock* block)
	{
	}

	internal unsafe static void FreeMfBlock(std.MfBlock* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)block, 16uL);
		}
	}

	/// <summary>
	/// Reads the stored pointer, then zeroes the slot, so afterwards only the caller holds that
	/// pointer. A second call returns null.
	/// </summary>
	internal unsafe static std.PairHandle* TakeHandleSlotPointer(std.HandleSlot* slot)
	{
		std.PairHandle* result = (std.PairHandle*)(*(long*)slot);
		*(long*)slot = 0L;
		return result;
	}

	internal unsafe static std.PairHandle* ReadHandleSlotPointer(std.HandleSlot* slot)
	{
		return (std.PairHandle*)(*(long*)slot);
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** ReadHookIteratorPointer(std.HookIterator* iterator)
	{
		return (zalvabexGfx.GameViewDrawHook**)(*(long*)iterator);
	}

	internal unsafe static std.PairStorage* AsPairStorage(std.PairBuilder* builder)
	{
		return (std.PairStorage*)builder;
	}

	/// <summary>
	/// Reads _Right, clears it, then writes the value into slot. Because of this order, moving a
	/// slot onto itself keeps its value: with P stored, pointer = P, the word becomes 0, then P
	/// again.
	/// </summary>
	internal unsafe static std.HandleSlot* MoveAssignHandleSlot(std.HandleSlot* slot, std.HandleSlot* _Right)
	{
		std.PairHandle* pointer = (std.PairHandle*)(*(long*)_Right);
		*(long*)_Right = 0L;
		*(long*)slot = (long)pointer;
		return slot;
	}

	internal unsafe static void DestroyHookIteratorRange(std.HookIterator* _First, std.HookIterator* _Last)
	{
	}

	internal unsafe static void AssignHookIterator(std.HookIterator* _It, zalvabexGfx.GameViewDrawHook*** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** ReadHookIteratorRef(zalvabexGfx.GameViewDrawHook*** _Val)
	{
		return (zalvabexGfx.GameViewDrawHook**)(*(long*)_Val);
	}

	internal unsafe static void** ForwardVoidPointer(void** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the old pointer and stores the new one in its place. Two calls in a row with the
	/// same new value return the old value first, then the new one.
	/// </summary>
	internal unsafe static std.PairHandle* ExchangePairHandle(std.PairHandle** _Val, void** _New_val)
	{
		std.PairHandle* result = (std.PairHandle*)(*(long*)_Val);
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal unsafe static std.ListNode* ForwardListNode(std.ListNode* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.PairHandle* ReadHandleSlotValue(std.HandleSlot* slot)
	{
		return (std.PairHandle*)(*(long*)slot);
	}

	internal unsafe static std.PairStorage* AsHandleSlotPair(std.HandleSlot* slot)
	{
		return (std.PairStorage*)slot;
	}

	internal unsafe static void AssignHookPointerIter(std.HookPointer* pointer, zalvabexGfx.GameViewDrawHook** _It)
	{
		*(long*)pointer = (long)_It;
	}

	/// <summary>
	/// Recasts the pair as a task handle and builds it in place through dfh from _This_arg.
	/// ConstructTaskExact and ConstructBuilderFromTask do the same.
	/// </summary>
	internal unsafe static std.PairHandle* ConstructTaskFromPair(std.PairHandle* pair, SharpZalvabexGfx.cv.__l2.TaskHandle* _This_arg)
	{
		dfh((SharpZalvabexGfx.cv.__l2.TaskHandle*)pair, _This_arg);
		return pair;
	}

	internal unsafe static std.HandleSlot* AssignHandleSlotPointer(std.HandleSlot* slot, std.PairHandle* _Ptr)
	{
		*(long*)slot = (long)_Ptr;
		return slot;
	}

	internal unsafe static std.PairStorage* ForwardPairStorage(std.PairStorage* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies only the first 8 bytes from source into builder. _Val1 and the tag are not read.
	/// </summary>
	internal unsafe static std.PairBuilder* ConstructPairOneThenVariadic(std.PairBuilder* builder, std._One_then_variadic_args_t _Tag, std.PairStorage* _Val1, std.PairHandle** source)
	{
		*(long*)builder = *(long*)source;
		return builder;
	}

	internal unsafe static SharpZalvabexGfx.cv.__l2.TaskHandle* AsTaskHandle(std.PairHandle* _Tuple)
	{
		return (SharpZalvabexGfx.cv.__l2.TaskHandle*)_Tuple;
	}

	internal unsafe static SharpZalvabexGfx.cv.__l2.TaskHandle* ForwardTaskHandlePointer(SharpZalvabexGfx.cv.__l2.TaskHandle* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Hands the task handle to dfg, the counterpart of the dfh calls that build it.
	/// </summary>
	internal unsafe static void ReleaseTaskHandle(SharpZalvabexGfx.cv.__l2.TaskHandle* _Obj)
	{
		dfg(_Obj);
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook*** ForwardHookIterator(zalvabexGfx.GameViewDrawHook*** _Arg)
	{
		return _Arg;
	}

	internal unsafe static ushort* ForwardUshortPointer(ushort* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignUshortValue(std.UshortAllocator* allocator, ushort* _Ptr, ushort* source)
	{
		*_Ptr = *source;
	}

	internal unsafe static zalvabexGfx.GameViewDrawHook** ForwardHookPtr(zalvabexGfx.GameViewDrawHook** _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.PairHandle* ConstructTaskExact(std.PairHandle* pair, std._Exact_args_t _Tag, SharpZalvabexGfx.cv.__l2.TaskHandle* _This_arg)
	{
		dfh((SharpZalvabexGfx.cv.__l2.TaskHandle*)pair, _This_arg);
		return pair;
	}

	internal unsafe static std.PairBuilder* ConstructPairZeroThenVariadic(std.PairBuilder* builder, std._Zero_then_variadic_args_t _Tag, std.PairHandle** source)
	{
		*(long*)builder = *(long*)source;
		return builder;
	}

	internal unsafe static std.PairHandle** ForwardPairHandlePointer(std.PairHandle** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ExactArgs* ForwardExactArgs(std.ExactArgs* args, std._Exact_args_t _Tag)
	{
		return args;
	}

	internal unsafe static std.TaskBuilder* ConstructBuilderFromTask(std.TaskBuilder* builder, SharpZalvabexGfx.cv.__l2.TaskHandle* _Arg)
	{
		dfh((SharpZalvabexGfx.cv.__l2.TaskHandle*)builder, _Arg);
		return builder;
	}

	internal unsafe static std.PairHandle** ForwardPairHandlePointerB(std.PairHandle** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void* UshortIteratorToVoid(ushort* _It)
	{
		return (void*)_It;
	}

	internal unsafe static ushort* ReadUshortPointerRef(ushort** _Val)
	{
		return (ushort*)(*(long*)_Val);
	}

	internal unsafe static int* ForwardIntPointer(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ReleaseMlBlock(std.MlBlock* block)
	{
	}

	internal unsafe static ushort* ForwardUshortPtr(ushort* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Rejects counts above the 8-byte bound through dej before multiplying, so the product cannot
	/// pass ulong.MaxValue. For example, 3 gives 24.
	/// </summary>
	internal static ulong GetHookByteSize(ulong _Count)
	{
		if (_Count > 2305843009213693951L)
		{
			dej();
		}
		return _Count * 8;
	}

	/// <summary>
	/// Frees the stored pointer through dmf only when it is nonzero, while ReleaseUshortList passes
	/// the list's own address to dmf.
	/// </summary>
	internal unsafe static void FreeMrBlock(std.MrBlock* block)
	{
		ulong pointer = (ulong)(*(long*)block);
		if (pointer != 0)
		{
			dmf((void*)pointer);
		}
	}

	/// <summary>
	/// The bound is long.MaxValue, so at most the count is doubled to 2^64 minus 2, which still
	/// fits. For example, 10 gives 20.
	/// </summary>
	internal static ulong GetUshortByteSize(ulong _Count)
	{
		if (_Count > long.MaxValue)
		{
			dej();
		}
		return _Count * 2;
	}

	internal unsafe static ushort* AllocateUshortArray(std.UshortAllocator* allocator, ulong _Count)
	{
		if (_Count > long.MaxValue)
		{
			dej();
		}
		ulong byteCount = _Count * 2;
		void* result;
		if (byteCount >= 4096)
		{
			result = dek(byteCount);
		}
		else if (byteCount != 0)
		{
			result = @new(byteCount);
		}
		else
		{
			result = null;
		}
		return (ushort*)result;
	}

	internal unsafe static std.UshortAllocator* AsUshortAllocatorHolder(std.UshortAllocatorHolder* holder)
	{
		return (std.UshortAllocator*)holder;
	}

	internal unsafe static std.UshortAllocator* AsUshortAllocator(std.UshortList* list)
	{
		return (std.UshortAllocator*)list;
	}

	internal static ulong ForwardLength(ulong _Len)
	{
		return _Len;
	}

	internal unsafe static std.RawBuffer* ForwardRawBufferValue(std.RawBuffer* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.RawBuffer* ForwardRawBufferAlloc(std.RawBuffer* _Right, std.RawBuffer* _Al)
	{
		return _Right;
	}

	internal unsafe static void DestroyUshortRange(ushort* _First, ushort* _Last, std.UshortAllocator* _Al)
	{
	}

	internal unsafe static void DestroyUshortListRange(std.UshortList* list, ushort* _First, ushort* _Last)
	{
	}

	internal unsafe static std.UshortAllocator* ConvertUshortHolderToAllocator(std.UshortAllocatorHolder* holder)
	{
		return (std.UshortAllocator*)holder;
	}

	internal unsafe static std.UshortAllocator* ConvertUshortListToAllocator(std.UshortList* list)
	{
		return (std.UshortAllocator*)list;
	}

	internal unsafe static void ReleaseUshortList(std.UshortList* list)
	{
		dmf(list);
	}

	internal unsafe static void DestroyUintRange(uint* _First, uint* _Last, std.UintAllocator* _Al)
	{
	}

	internal unsafe static void DestroyUintListRange(std.UintList* list, uint* _First, uint* _Last)
	{
	}

	internal unsafe static std.UintAllocator* AsUintAllocatorHolder(std.UintAllocatorHolder* holder)
	{
		return (std.UintAllocator*)holder;
	}

	internal unsafe static std.UintAllocator* AsUintAllocator(std.UintList* list)
	{
		return (std.UintAllocator*)list;
	}

	internal unsafe static void ReleaseUintList(std.UintList* list)
	{
		dmm(list);
	}

	internal unsafe static std.UintAllocator* ForwardUintAllocator(std.UintAllocator* _Right)
	{
		return _Right;
	}

	internal unsafe static void* PlacementAllocate(ulong _Size, void* _Where, be.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static zalvabexGfx.GameView* GetGameViewSlot(std.GameViewSlot* slot)
	{
		return (zalvabexGfx.GameView*)(*(long*)slot);
	}

	/// <summary>
	/// A nonzero result is passed to ezn. Whenever ezn returns, the method returns 0, whatever _Res
	/// was.
	/// </summary>
	internal static int CheckResult(int _Res)
	{
		if (_Res != 0)
		{
			ezn(_Res);
		}
		return 0;
	}

	/// <summary>
	/// fag always runs. Bit 0 of flags enables freeing, and bit 2 picks a 1264-byte sized delete
	/// over fai. Flags 1 calls fai, 5 deletes, and 0 only tears down.
	/// </summary>
	internal unsafe static void* DestroyGeometryInstance(zalvabexGfx.GeometryInstance* instance, uint flags)
	{
		fag(instance);
		if ((flags & 1) != 0)
		{
			if ((flags & 4) == 0)
			{
				fai((void*)instance);
			}
			else
			{
				delete((void*)instance, 1264uL);
			}
		}
		return instance;
	}

	/// <summary>
	/// Adds the item through dnj, which receives the vector and the item pointer.
	/// </summary>
	internal unsafe static void InsertGeometryItem(std.GeometryItemVector* vector, zalvabexGfx.GeometryItem* _Val)
	{
		dnj(vector, _Val);
	}

	internal unsafe static void ReleaseGeometryVector(std.GeometryItemVector* vector)
	{
		dnv(vector);
	}

	/// <summary>
	/// Reads the iterator's first 8 bytes as a geometry instance pointer. The B variant and the
	/// bucket and tag readers below read the same leading word.
	/// </summary>
	internal unsafe static zalvabexGfx.GeometryInstance* ReadBucketIteratorInstance(zalvabexBase.GeometryBucket.Iterator* iterator)
	{
		return (zalvabexGfx.GeometryInstance*)(*(long*)iterator);
	}

	internal unsafe static zalvabexGfx.GeometryInstance* ReadBucketIteratorInstanceB(zalvabexBase.GeometryBucket.Iterator* iterator)
	{
		return (zalvabexGfx.GeometryInstance*)(*(long*)iterator);
	}

	internal unsafe static zalvabexGfx.GeometryInstance** ReadInstanceSlotPointer(std.GeometryInstanceSlot* slot)
	{
		return (zalvabexGfx.GeometryInstance**)(*(long*)slot);
	}

	internal unsafe static std.GeometryItemAllocator* AsGeometryItemAllocator(std.GeometryItemVector* vector)
	{
		return (std.GeometryItemAllocator*)vector;
	}

	internal unsafe static void ClearGeometryRange(std.GeometryItemVector* vector, zalvabexGfx.GeometryItem* _First, zalvabexGfx.GeometryItem* _Last)
	{
	}

	internal unsafe static zalvabexGfx.GeometryInstance* ReadBucketTagInstance(zalvabexBase.GeometryBucket.Tag* tag)
	{
		return (zalvabexGfx.GeometryInstance*)(*(long*)tag);
	}

	internal unsafe static std.GeometryItemAllocator* AsGeometryItemAllocatorHolder(std.GeometryItemHolder* holder)
	{
		return (std.GeometryItemAllocator*)holder;
	}

	internal unsafe static zalvabexGfx.GeometryInstance* ReadBucketInstance(zalvabexBase.GeometryBucket* bucket)
	{
		return (zalvabexGfx.GeometryInstance*)(*(long*)bucket);
	}

	internal unsafe static zalvabexGfx.GeometryItem* ForwardGeometryItem(zalvabexGfx.GeometryItem* _Arg)
	{
		return _Arg;
	}

	internal unsafe static zalvabexGfx.GeometryItem* ForwardGeometryItemB(zalvabexGfx.GeometryItem* _Arg)
	{
		return _Arg;
	}

	internal unsafe static zalvabexGfx.GeometryItem* ForwardGeometryItemC(zalvabexGfx.GeometryItem* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Delegates the element copy to fas. The allocator argument is not read.
	/// </summary>
	internal unsafe static void AssignGeometryItem(std.GeometryItemAllocator* allocator, zalvabexGfx.GeometryItem* _Ptr, zalvabexGfx.GeometryItem* source)
	{
		fas(_Ptr, source);
	}

	/// <summary>
	/// Moves the range through doy and discards its result. The Result and Tagged forms make the
	/// same call, and only the Result form returns it.
	/// </summary>
	internal unsafe static void MoveGeometryRange(std.GeometryItemVector* vector, zalvabexGfx.GeometryItem* _First, zalvabexGfx.GeometryItem* _Last, zalvabexGfx.GeometryItem* _Dest)
	{
		doy(_First, _Last, _Dest, (std.GeometryItemAllocator*)vector);
	}

	internal unsafe static zalvabexGfx.GeometryItem* MoveGeometryRangeResult(std.GeometryItemVector* vector, zalvabexGfx.GeometryItem* _First, zalvabexGfx.GeometryItem* _Last, zalvabexGfx.GeometryItem* _Dest)
	{
		return doy(_First, _Last, _Dest, (std.GeometryItemAllocator*)vector);
	}

	/// <summary>
	/// The largest item count whose 72-byte-per-element size fits in a ulong: this value times 72
	/// is 18446744073709551600, 15 short of ulong.MaxValue.
	/// </summary>
	internal unsafe static ulong GetGeometryVectorMaxSize(std.GeometryItemVector* vector)
	{
		return 256204778801521550uL;
	}

	internal unsafe static zalvabexGfx.GeometryItem* AllocateGeometryItems(std.GeometryItemAllocator* allocator, ulong _Count)
	{
		if (_Count > 256204778801521550L)
		{
			dej();
		}
		ulong byteCount = _Count * 72;
		void* result;
		if (byteCount >= 4096)
		{
			result = dek(byteCount);
		}
		else if (byteCount != 0)
		{
			result = @new(byteCount);
		}
		else
		{
			result = null;
		}
		return (zalvabexGfx.GeometryItem*)result;
	}

	internal unsafe static std.GeometryItemAllocator* ForwardGeometryItemAllocator(std.GeometryItemAllocator* _Right)
	{
		return _Right;
	}

	internal unsafe static std.GeometryItemAllocator* ConvertGeometryVectorToAllocator(std.GeometryItemVector* vector)
	{
		return (std.GeometryItemAllocator*)vector;
	}

	internal unsafe static void MoveGeometryRangeTagged(std.GeometryItemVector* vector, zalvabexGfx.GeometryItem* _First, zalvabexGfx.GeometryItem* _Last, zalvabexGfx.GeometryItem* _Dest, std.AllocatorTagFw _Tag)
	{
		doy(_First, _Last, _Dest, (std.GeometryItemAllocator*)vector);
	}

	internal unsafe static ulong GetGeometryAllocatorMaxSize(std.GeometryItemAllocator* allocator)
	{
		return 256204778801521550uL;
	}

	internal unsafe static std.GeometryItemAllocator* ConvertGeometryHolderToAllocator(std.GeometryItemHolder* holder)
	{
		return (std.GeometryItemAllocator*)holder;
	}

	internal unsafe static void* GeometryItemToVoid(zalvabexGfx.GeometryItem* _It)
	{
		return _It;
	}

	/// <summary>
	/// Passes only the item pointer to far. The allocator is not read.
	/// </summary>
	internal unsafe static void ReleaseGeometryPointer(std.GeometryItemAllocator* allocator, zalvabexGfx.GeometryItem* _Ptr)
	{
		far(_Ptr);
	}
}
