/*
 * Managed handle over native plot settings. Instances are carried by BeginDocumentEventArgs and
 * BeginPageEventArgs.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  [Wrapper("AcPlPlotInfo")]
  public sealed class PlotInfo : RXObject
  {
    internal unsafe GcPlPlotInfo* GetImpObj()
    {
      void* ptr = this.UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcPlPlotInfo*) ptr;
    }

    /// <summary>
    /// A null pointer throws, and the finally block then disposes this wrapper because the flag was
    /// never set.
    /// </summary>
    internal unsafe PlotInfo(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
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
