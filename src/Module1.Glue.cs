using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>The module object of this library, made once by gcrxCreateModuleObject.</summary>
    private static unsafe GcRxModule* m_pModuleObject;

    /// <summary>
    /// Frees the GCHandle held by the slot and zeroes it, like the other handle releases.
    /// </summary>
    internal static unsafe void ReleaseNativeHandle(ATL.NativeHandle* handle)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }
}
