#pragma warning disable 1591
using System;
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  // custom enumerator
  class PlotConfigInfoCollectionEnumerator : IEnumerator
  {
    // Declare a collection variable. 
    private PlotConfigInfoCollection m_col;
    // Declare a variable used for indexing into the collection.
    private int m_i;

    protected internal PlotConfigInfoCollectionEnumerator(PlotConfigInfoCollection collection)
    {
      if (collection == null)
      {
        throw new ArgumentNullException();
      }
      this.m_col = collection;
      // Starts at -1, so the first MoveNext selects item 0. With an empty collection it returns
      // false at once.
      this.m_i = -1;
    }

    // Declare the MoveNext method required by IEnumerator:
    public virtual bool MoveNext()
    {
      ++this.m_i;
      // Count is re-read on every call, so changing the collection during enumeration changes the
      // stopping point.
      return this.m_col.Count > this.m_i;
    }

    // Declare the Reset method required by IEnumerator:
    public virtual void Reset()
    {
      this.m_i = -1;
    }

    // Declare the Current property required by IEnumerator:
    public virtual object Current
    {
      get
      {
        // The indexer receives m_i directly. If called outside a successful MoveNext it gets -1 or
        // Count.
        object result = this.m_col[this.m_i];
        GC.KeepAlive(this);
        return result;
      }
    }

  }
}
#pragma warning restore 1591
