/*
 * An 8-byte native handle whose ResetNative passes the struct's own address to
 * Module1.FreeUserConfigHandle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct UserConfigHandle
{
  private long m_handle;

  [SpecialName]
  public static unsafe void ResetNative(UserConfigHandle* handle)
  {
    Module1.FreeUserConfigHandle(handle);
  }
}
