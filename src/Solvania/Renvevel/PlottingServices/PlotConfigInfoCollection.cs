/*
 * Disposable, non-generic collection over a native array of plot configuration info entries.
 * Enumeration, whether through foreach or the IEnumerable interface, ends in GetEnumerator, which
 * returns a new index-based enumerator that reads Count and the indexer at each step.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  /// Wrapper class for AcArray<AcPlPlotConfigInfo, AcArrayObjectCopyReallocator<AcPlPlotConfigInfo> >
  [Wrapper("AcArray<AcPlPlotConfigInfo, AcArrayObjectCopyReallocator<AcPlPlotConfigInfo> >")]
  public sealed partial class PlotConfigInfoCollection : DisposableWrapper, System.Collections.ICollection
  {
    internal unsafe GcPlPlotConfigInfoArray* GetImpObj()
    {
      void* ptr = this.UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcPlPlotConfigInfoArray*) ptr;
    }

    internal unsafe PlotConfigInfoCollection(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
      bool flag = false;
      try
      {
        if (unmanagedPointer.ToPointer() == null)
          throw new ArgumentNullException();
        GC.KeepAlive(this);
        flag = true;
      }
      finally
      {
        if (!flag)
          this.Dispose(true);
      }
    }

    /// <summary>
    /// The explicit IEnumerable.GetEnumerator goes through this internal method to the public
    /// GetEnumerator, so both paths produce the same kind of enumerator.
    /// </summary>
    internal System.Collections.IEnumerator IEnumerable_GetEnumerator()
    {
      return this.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.IEnumerable_GetEnumerator();
    }

    /// <summary>
    /// No synchronization is offered and the sync root is null, so callers sharing the collection
    /// across threads must lock on an object of their own.
    /// </summary>
    internal Boolean get_IsSynchronized()
    {
      return false;
    }

    internal Object get_SyncRoot()
    {
      return null;
    }

    
    /// <summary>
    /// Each call returns a new enumerator positioned before the first item, so separate loops do
    /// not share a position.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
      return new PlotConfigInfoCollectionEnumerator(this);
    }
  }
}
#pragma warning restore 1591
