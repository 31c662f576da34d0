/*
 * Enumerator over documents that wraps a native iterator pointer. Both the disposing and the
 * non-disposing paths end in ReleaseIterator, and the public Dispose then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.ApplicationServices
{
  [Wrapper("AcApDocumentIterator")]
  internal partial class DocumentIterator : IEnumerator, IDisposable
  {
    private bool m_bBeforeFirst;
    private unsafe GcApDocumentIterator* m_DocIter;

    private void DisposeIterator()
    {
      ReleaseIterator();
    }

    Object IEnumerator.Current => this.Current;

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        DisposeIterator();
      }
      else
      {
        ReleaseIterator();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      // Keeps this object reachable until disposal has returned, so the collector cannot finalize
      // it while the native release is in progress.
      GC.KeepAlive(this);
    }
  }
}
