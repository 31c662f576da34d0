// Stand-in for the native CAD program (the host): the compiler-generated helper types of the
// host's C++ runtime (containers, allocators, placement-new tags) that the program's native glue
// names. They are opaque; only their sizes matter where the glue copies them.
using System.Runtime.InteropServices;

namespace std
{
    internal struct _Zero_then_variadic_args_t { }
    internal struct _Container_base0 { }
    internal struct _Fake_allocator { }
    internal struct _Fake_proxy_ptr_impl { }
    internal struct _Iterator_base0 { }
}

namespace ATL
{
    /// <summary>A COM variant: the type tag is the short at offset 0.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CComVariant
    {
        public short vt;
    }

    internal struct lg { }
    internal struct mb { }
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct tagVARIANT { }

internal struct IUnknown { }

// Containers and allocators of the recent-document table.
internal struct FloatBuffer
{
    internal struct _Clear_guard { }
}
internal struct ListNode { }
internal struct ListHead { }
internal struct NodeDataRef { }
internal struct NodeAllocator { }
internal struct WordAllocator { }
internal struct ElementArray { }
internal struct SizedBlock16 { }
internal struct SizedBlock18 { }
internal struct SizedBlock25 { }
internal struct SizedBlock27 { }
internal struct SizedBlock28 { }
internal struct SizedBlock29 { }
internal struct SizedBlock89 { }
internal struct sa { }
internal struct sd { }
internal struct sg { }
internal struct sj { }
internal struct sm { }
internal struct so { }
internal struct sq { }
internal struct su { }
internal struct sw { }
internal struct td { }
internal struct nz { }
internal struct ob { }
internal struct lx { }

// Placement-new tags: each scope has its own tag type, so the placement forms do not collide.
internal struct dh { internal struct __clr_placement_new_t { } }
internal struct cu { internal struct __clr_placement_new_t { } }
internal struct fl { internal struct __clr_placement_new_t { } }
internal struct ad { internal struct __clr_placement_new_t { } }
internal struct cc { internal struct __clr_placement_new_t { } }
internal struct PlacementScopeA { internal struct __clr_placement_new_t { } }
internal struct PlacementScopeB { internal struct __clr_placement_new_t { } }
internal struct PlacementScopeC { internal struct __clr_placement_new_t { } }
