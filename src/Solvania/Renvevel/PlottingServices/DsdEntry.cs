/*
 * Wraps a native DSD entry object as an RXObject. The constructor first passes the pointer to the
 * base class and then rejects a null pointer. GetImpObj recovers the typed native pointer from
 * UnmanagedObject.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices;

[Wrapper("AcPlDSDEntry")]
public sealed class DsdEntry : RXObject
{
    internal unsafe GcPlDSDEntry* GetImpObj()
    {
        return (GcPlDSDEntry*)base.UnmanagedObject;
    }

    internal unsafe DsdEntry(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
                : base(unmanagedPointer, autoDelete)
    {
        bool flag = false;
        try
        {
            // The base constructor has already run with this pointer, so on null the finally block
            // disposes the base before the ArgumentNullException propagates.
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
