/*
 * Managed handle over native per-page plot data, carried by BeginPageEventArgs alongside the
 * overall PlotInfo.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  [Wrapper("AcPlPlotPageInfo")]
  public sealed class PlotPageInfo : RXObject
  {
    /// <summary>
    /// The returned pointer is valid only while this wrapper stays reachable. KeepAlive covers the
    /// read itself, not the caller's later use of the pointer.
    /// </summary>
    internal unsafe GcPlPlotPageInfo* GetImpObj()
    {
      void* ptr = this.UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcPlPlotPageInfo*) ptr;
    }

    internal unsafe PlotPageInfo(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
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
