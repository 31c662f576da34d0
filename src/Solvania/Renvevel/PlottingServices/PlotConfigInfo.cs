/*
 * Managed handle over a native plot configuration info object.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  [Solvania.Renvevel.Runtime.Wrapper("AcPlPlotConfigInfo")]
  public sealed class PlotConfigInfo : RXObject
  {
    internal unsafe GcPlPlotConfigInfo* GetImpObj()
    {
      void* ptr = this.UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcPlPlotConfigInfo*) ptr;
    }

    /// <summary>
    /// The flag and finally block together make a null pointer both raise ArgumentNullException and
    /// dispose this wrapper. On success the flag is set last, so the finally block does nothing.
    /// </summary>
    internal unsafe PlotConfigInfo(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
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
