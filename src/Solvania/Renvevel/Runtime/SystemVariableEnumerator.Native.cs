using System;
using System.Collections.Generic;

namespace Solvania.Renvevel.Runtime
{
  /// <summary>
  /// Walks the host's system variables over a native iterator: each gives the variable's name
  /// and its current value as the host holds it.
  /// </summary>
  public sealed partial class SystemVariableEnumerator
  {
    /// <summary>An enumerator over all the host's system variables; disposing it frees its iterator.</summary>
    public unsafe SystemVariableEnumerator()
      : this((IntPtr)Module1.gcedNewSysVarIterator(), true)
    {
    }

    public unsafe KeyValuePair<string, string> Current
    {
      get
      {
        GcEdSysVarIterator* iterator = GetImpObj();
        if (m_bBeforeFirst || iterator->done())
          throw new InvalidOperationException();
        return new KeyValuePair<string, string>(iterator->name(), iterator->value());
      }
    }

    /// <summary>The first call stands on the first variable; false past the last one.</summary>
    public unsafe bool MoveNext()
    {
      if (m_bBeforeFirst)
        m_bBeforeFirst = false;
      else
        GetImpObj()->step();
      return !GetImpObj()->done();
    }

    public unsafe void Reset()
    {
      GetImpObj()->reset();
      m_bBeforeFirst = true;
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.delete(GetImpObj(), (ulong)sizeof(GcEdSysVarIterator));
    }
  }
}
