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
  class DsdEntryCollectionEnumerator : IEnumerator
  {
    // Declare a collection variable. 
    private DsdEntryCollection m_col;
    // Declare a variable used for indexing into the collection.
    private int m_i;

    protected internal DsdEntryCollectionEnumerator(DsdEntryCollection collection)
    {
      // Enumerating a null collection fails here, at creation.
      if (collection == null)
      {
        throw new ArgumentNullException();
      }
      this.m_col = collection;
      // Starts at -1, so the first MoveNext moves to index 0. Reset returns to this state.
      this.m_i = -1;
    }

    // Declare the MoveNext method required by IEnumerator:
    public virtual bool MoveNext()
    {
      ++this.m_i;
      // Count is read on every step, so items added or removed during enumeration change where it
      // stops. Nothing detects this.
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
        // Reading Current before MoveNext, or after it returns false, passes an index of -1 or
        // Count to the indexer.
        object result = this.m_col[this.m_i];
        GC.KeepAlive(this);
        return result;
      }
    }


  }
}
#pragma warning restore 1591
