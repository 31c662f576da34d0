/*
 * Thin managed handle over a native plot configuration object, reached through GetImpObj.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  [Wrapper("AcPlPlotConfig")]
  public sealed class PlotConfig : RXObject
  {
    internal unsafe GcPlPlotConfig* GetImpObj()
    {
      void* ptr = this.UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcPlPlotConfig*) ptr;
    }

    /// <summary>
    /// Rejects a null native pointer. The flag stays false when that check throws, so the finally
    /// block disposes the half-built wrapper before the exception leaves the constructor.
    /// </summary>
    internal unsafe PlotConfig(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
      bool flag = false;
      try
      {
        if (unmanagedPointer.ToPointer() == null)
          throw new ArgumentNullException();
        GC.KeepAlive(this);
        flag = true;
      }
      finally
      {
        if (!flag)
          this.Dispose(true);
      }
    }
  }
}
#pragma warning restore 1591
