/*
 * Wraps a native DSD data object as an RXObject. The base constructor receives the pointer first,
 * and a null pointer then throws after the base is disposed. GetImpObj casts UnmanagedObject back
 * to the native type.
 */
using System;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.PlottingServices;

[Wrapper("AcPlDSDData")]
public sealed class DsdData : RXObject
{
    internal unsafe GcPlDSDData* GetImpObj()
    {
        return (GcPlDSDData*)base.UnmanagedObject;
    }

    internal unsafe DsdData(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
                : base(unmanagedPointer, autoDelete)
    {
        bool flag = false;
        try
        {
            // The finally block sees the flag still false only when this throw happens, and
            // disposes the base before the exception leaves.
            if (unmanagedPointer.ToPointer() == (void*)0)
            {
                throw new global::System.ArgumentNullException();
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                base.Dispose(true);
            }
        }
    }
}
