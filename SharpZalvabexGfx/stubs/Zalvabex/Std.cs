// Stand-in for the native Zalvabex engine's C++ standard library types (not the engine itself).
// The wrappers only pass these around by pointer, so they are empty, except ValueSlot, which holds
// the two words of a shared pointer: the object pointer first, then its control block.
namespace std
{
    /// <summary>
    /// The field order must stay object pointer first, then control block. ezi reads only _Ptr,
    /// while dfu copies both words, or zeroes both when the source is null.
    /// </summary>
    public struct ValueSlot
    {
        public long _Ptr;
        public long _Rep;
    }

    public struct NodeHead
    {
        public struct NodeBaseType { }
    }

    /// <summary>
    /// These empty structs serve only as pointer targets. C# gives each one a size of 1, so their
    /// contents are never read.
    /// </summary>
    public struct AllocatorBase { }
    public struct AllocatorHandle { }
    public struct AllocatorTagFw { }
    public struct BlockHandle { }
    public struct BlockRef { }
    public struct BufferHandle { }
    public struct CharSlot { }
    public struct ContainerProxy { }
    public struct ExactArgs { }
    public struct GameViewSlot { }
    public struct GeometryInstanceSlot { }
    public struct GeometryItemAllocator { }
    public struct GeometryItemHolder { }
    public struct GeometryItemVector { }
    public struct HandleSlot { }
    public struct HookAllocator { }
    public struct HookBlock { }
    public struct HookIterator { }
    public struct HookList { }
    public struct HookListBase { }
    public struct HookPointer { }
    public struct HookSlot { }
    public struct ListHead { }
    public struct ListNode { }
    public struct ListProxy { }
    public struct ListSentinel { }
    public struct MdValue { }
    public struct MeBlock { }
    public struct MfBlock { }
    public struct MlBlock { }
    public struct MrBlock { }
    public struct NodeLink { }
    public struct PairBuilder { }
    public struct PairHandle { }
    public struct PairStorage { }
    public struct PointerSlot { }
    public struct ProxyHandle { }
    public struct RawBuffer { }
    public struct SizeTag { }
    public struct TaskBuilder { }
    public struct TextureVector { }
    public struct UintAllocator { }
    public struct UintAllocatorHolder { }
    public struct UintList { }
    public struct UshortAllocator { }
    public struct UshortAllocatorHolder { }
    public struct UshortList { }
    public struct _Container_base0 { }
    public struct _Equal_allocators { }
    public struct _Exact_args_t { }
    public struct _Fake_allocator { }
    public struct _Fake_proxy_ptr_impl { }
    public struct _Iterator_base0 { }
    public struct _One_then_variadic_args_t { }
    public struct _Ref_count_base { }
    public struct _Value_init_tag { }
    public struct _Zero_then_variadic_args_t { }
    public struct iz { }
    public struct thread { }
}

namespace bu
{
    /// <summary>
    /// Types with the same name in separate namespaces are distinct, so a pointer to one cannot be
    /// passed where the other is expected.
    /// </summary>
    public struct __clr_placement_new_t { }
}

namespace be
{
    public struct __clr_placement_new_t { }
}
