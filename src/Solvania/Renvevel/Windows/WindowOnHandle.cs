/*
 * A Window built on a raw window handle, which it stores as the unmanaged pointer and turns into a
 * CWnd on each GetWnd call.
 */
using System;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;

namespace Solvania.Renvevel.Windows
{
  internal unsafe class WindowOnHandle : Window
  {
    public WindowOnHandle(HWND__* hWnd)
      : base(new IntPtr(hWnd), true)
    {

    }

    internal unsafe override CWnd* GetWnd()
    {
      CWnd* ret = Module1.GetWindowFromHandle((HWND__*)UnmanagedObject.ToPointer());
      GC.KeepAlive(this);
      return ret;
    }

    private void DisposeManaged()
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          DisposeManaged();
        }
        finally
        {
          // In finally so the base disposal still runs if DisposeManaged throws.
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
