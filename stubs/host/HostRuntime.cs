// Stand-in for the native CAD program (the host): native memory and reference-counted runtime
// objects. A runtime object starts with a GcRxObject header: its "virtual table" (a handle to the
// managed object that implements its virtual functions) and its reference count. The host calls an
// object's virtual functions through that table, as native code does.
using System;
using System.Runtime.InteropServices;

/// <summary>The header of every reference-counted native runtime object.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcRxObject
{
    public IntPtr m_vtbl;
    public long m_refCount;

    /// <summary>Sets up a new object: its virtual table and one reference, the creator's.</summary>
    public static void Construct(GcRxObject* self, GcRxObjectVtbl vtbl)
    {
        self->m_vtbl = GCHandle.ToIntPtr(GCHandle.Alloc(vtbl));
        self->m_refCount = 1;
    }

    /// <summary>The object's virtual table.</summary>
    public static T Vtbl<T>(void* self) where T : GcRxObjectVtbl
    {
        return (T)GCHandle.FromIntPtr(((GcRxObject*)self)->m_vtbl).Target;
    }
}

/// <summary>The virtual functions of a runtime object; destroy runs when the last reference goes.</summary>
internal abstract unsafe class GcRxObjectVtbl
{
    /// <summary>The name of the object's native class.</summary>
    public virtual string className => "AcRxObject";

    public virtual void destroy(GcRxObject* self)
    {
    }
}

internal partial class Module1
{
    /// <summary>Native operator new: zeroed memory from the host heap.</summary>
    internal static unsafe void* @new(ulong size)
    {
        byte* memory = (byte*)Marshal.AllocHGlobal((IntPtr)(long)size);
        for (ulong i = 0; i < size; i++)
        {
            memory[i] = 0;
        }
        return memory;
    }

    /// <summary>Native sized operator delete.</summary>
    internal static unsafe void delete(void* pointer, ulong size)
    {
        if (pointer != null)
        {
            Marshal.FreeHGlobal((IntPtr)pointer);
        }
    }

    internal static unsafe void gcrxAddRef(ulong address)
    {
        ((GcRxObject*)address)->m_refCount++;
    }

    /// <summary>Drops one reference; the last one destroys the object and frees its memory.</summary>
    internal static unsafe void gcrxRelease(void* obj)
    {
        var header = (GcRxObject*)obj;
        if (--header->m_refCount > 0)
        {
            return;
        }
        GCHandle vtbl = GCHandle.FromIntPtr(header->m_vtbl);
        ((GcRxObjectVtbl)vtbl.Target).destroy(header);
        vtbl.Free();
        delete(obj, 0);
    }

    internal static unsafe void gcrxRelease(ulong address)
    {
        gcrxRelease((void*)address);
    }

    /// <summary>Stores an object into a smart-pointer slot; the caller manages the references.</summary>
    internal static unsafe void hbz(GcBaseObjectPtr* slot, GcRxObject* obj)
    {
        *(GcRxObject**)slot = obj;
    }

    internal static unsafe void hbz(GcBaseObjectPtr* slot, long obj)
    {
        hbz(slot, (GcRxObject*)obj);
    }

    internal static unsafe void AssignRxObjectPtr(GcBaseObjectPtr* slot, GcRxObject* obj)
    {
        hbz(slot, obj);
    }
}

/// <summary>The geometry library's allocation functions.</summary>
internal static class GcGe
{
    public static unsafe void* operator_new(ulong size) => Module1.@new(size);

    public static unsafe void operator_delete(void* pointer, ulong size) => Module1.delete(pointer, size);
}

internal partial class Module1
{
    /// <summary>GcGeMatrix3d::operator()(row, column).</summary>
    internal static unsafe double fpr(GcGeMatrix3d* matrix, uint row, uint column)
    {
        return matrix->entry[row * 4 + column];
    }
}
