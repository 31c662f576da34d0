/*
 * Wraps a native plot configuration object as an RXObject. The constructor hands the pointer to
 * the base class, then throws ArgumentNullException for a null pointer after disposing the base.
 * GetImpObj casts UnmanagedObject back to the native type.
 */
using System;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.PlottingServices;

[Wrapper("AcPlPlotConfig")]
public sealed class PlotConfig : RXObject
{
    internal unsafe GcPlPlotConfig* GetImpObj()
    {
        return (GcPlPlotConfig*)base.UnmanagedObject;
    }
    internal unsafe PlotConfig(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
                : base(unmanagedPointer, autoDelete)
    {
        bool flag = false;
        try
        {
            if (unmanagedPointer.ToPointer() == (void*)0)
            {
                throw new global::System.ArgumentNullException();
            }
            // Reached only for a non-null pointer; without this assignment, the finally block
            // would dispose even a valid wrapper.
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
