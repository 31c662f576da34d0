using System;

namespace msclr.interop
{
  class context_node_base
  {
    public context_node_base()
    {}

    /// <summary>
    /// Static and writable, so a change here affects every context node.
    /// </summary>
    public static bool _Needs_Context = true;
  }

  internal class AnsiStringContext : context_node_base, IDisposable
  {
  unsafe sbyte* _ptr;

  unsafe void FinalizeContext()
  {
    Module1.FreeMemory(_ptr);
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Both paths free the same buffer. The disposing path does it inline, and the finalizer path
  /// goes through FinalizeContext.
  /// </summary>
  protected virtual unsafe void Dispose(bool disposing)
  {
    if (disposing)
    {
      Module1.FreeMemory(_ptr);
      GC.KeepAlive(this);
      return;
    }
    else
    {
      FinalizeContext();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}

  partial class UnicodeStringContext : context_node_base, IDisposable
  {
    IntPtr _ip;

    public unsafe UnicodeStringContext(char** _to_object, string _from_object)
    {
      // A null string yields IntPtr.Zero, so the caller then receives a null pointer.
      // The caller's pointer aliases this buffer and stays valid only until this context is
      // disposed.
      _ip = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);
      *_to_object = (char*)_ip;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Both branches call FreeString because the unmanaged buffer must be released whether or not
    /// managed objects are still usable.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        FreeString();
      }
      else
      {
        FreeString();
      }
    }
  
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
