/*
 * Wraps a native collection of DSD entries as an ICollection. Enumeration goes through
 * DsdEntryCollectionEnumerator, which is given this instance. Clear sets the native length to 0.
 * When the wrapper deletes its native object, it empties the collection and then destructs and
 * frees the native block. The collection reports itself as not synchronized and has no sync root.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices;

//
// 摘要:
//     存放DsdEntry对象的集合类。
[Wrapper("AcPlDSDEntries")]
public sealed partial class DsdEntryCollection : DisposableWrapper, ICollection
{
    public IEnumerator GetEnumerator()
    {
        return new DsdEntryCollectionEnumerator(this);
    }
    public unsafe void Clear()
    {
        Module1.SetDsdEntryLength(GetImpObj(), 0);
    }
    protected sealed override unsafe void DeleteUnmanagedObject()
    {
        // The entries are emptied first, so the native length is 0 before the collection itself is
        // destructed and freed.
        Clear();
        GcPlDSDEntries* pDsdEntries = GetImpObj();
        // Destruction and freeing are skipped when the wrapped pointer is null.
        if (pDsdEntries != null)
        {
            Module1.DestructEntries(pDsdEntries, 0);
            Module1.delete(pDsdEntries, 24UL);
        }
    }
    internal IEnumerator IEnumerable_GetEnumerator()
    {
        return GetEnumerator();
    }
    /// <summary>
    /// The explicit IEnumerable implementation is routed through IEnumerable_GetEnumerator to the
    /// public GetEnumerator, so every path yields the same enumerator type.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator()
    {
        return this.IEnumerable_GetEnumerator();
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal bool get_IsSynchronized()
    {
        return false;
    }
    internal object get_SyncRoot()
    {
        return null;
    }

    internal unsafe GcPlDSDEntries* GetImpObj()
    {
        return (GcPlDSDEntries*)base.UnmanagedObject;
    }
    internal unsafe DsdEntryCollection(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
                : base(unmanagedPointer, autoDelete)
    {
        bool flag = false;
        try
        {
            if (unmanagedPointer.ToPointer() == (void*)0)
            {
                throw new global::System.ArgumentNullException();
            }
            flag = true;
        }
        finally
        {
            // The flag is set only after the null check passes, so the base is disposed only when
            // the constructor is about to throw.
            if (!flag)
            {
                base.Dispose(true);
            }
        }
    }
}
