using System;

namespace Solvania.Renvevel.PlottingServices;

public sealed partial class DsdEntryCollection
{
    /// <summary>The number of entries of the native array.</summary>
    public unsafe int Count => GetImpObj()->length();

    /// <summary>The entry at index, wrapping the native element in place (not owned).</summary>
    public unsafe DsdEntry this[int index]
    {
        get
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return new DsdEntry(new IntPtr(Module1.GetDsdEntryAt(GetImpObj(), index)), false);
        }
    }

    public void CopyTo(Array array, int index)
    {
        for (int i = 0; i < Count; i++)
        {
            array.SetValue(this[i], index + i);
        }
    }

    bool System.Collections.ICollection.IsSynchronized => get_IsSynchronized();

    object System.Collections.ICollection.SyncRoot => get_SyncRoot();
}
