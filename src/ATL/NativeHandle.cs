/*
 * An 8-byte native handle whose DestroyNative passes the struct's own address to
 * Module1.ReleaseNativeHandle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct NativeHandle
  {
      private long m_handle;

      [SpecialName]
      public static unsafe void DestroyNative(NativeHandle* handle)
      {
          Module1.ReleaseNativeHandle(handle);
      }
  }
}
