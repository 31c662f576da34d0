/*
 * Wraps a native iterator object as a non-generic IEnumerator over system variables, built on
 * DisposableWrapper. The explicit IEnumerator.Current forwards to the class's own Current, and
 * m_bBeforeFirst starts true for every new enumerator.
 */
using InteropServices = System.Runtime.InteropServices;

using System;
using Solvania.Renvevel.EditorInput;
using System.Collections;

namespace Solvania.Renvevel.Runtime
{
  [Solvania.Renvevel.Runtime.Wrapper("AcEdSysVarIterator")]
  sealed public partial class SystemVariableEnumerator : Solvania.Renvevel.Runtime.DisposableWrapper, System.Collections.IEnumerator
  {
    private bool m_bBeforeFirst = true;

    internal unsafe GcEdSysVarIterator * GetImpObj()
    {
      void *ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcEdSysVarIterator *) ptr;
    }
    
    protected internal SystemVariableEnumerator(System.IntPtr unmanagedPointer, bool autoDelete) : base (unmanagedPointer, autoDelete)
    {
    }
    
    object System.Collections.IEnumerator.Current
    {
      get 
      {
        return Current;
      }
    }
  }
}
