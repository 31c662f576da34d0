using System;

namespace msclr.interop
{
  partial class UnicodeStringContext
  {
    /// <summary>
    /// Frees the buffer made in the constructor once; the pointer is zero afterwards.
    /// </summary>
    void FreeString()
    {
      System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
      _ip = IntPtr.Zero;
    }
  }
}
