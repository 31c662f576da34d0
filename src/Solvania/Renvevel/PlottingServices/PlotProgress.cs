/*
 * Disposable, non-sealed managed handle over a native plot progress object, handed to listeners
 * through BeginPlotEventArgs.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  [Wrapper("AcPlPlotProgress")]
  public class PlotProgress : DisposableWrapper
  {
    internal unsafe GcPlPlotProgress* GetImpObj()
    {
      void* ptr = this.UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcPlPlotProgress*) ptr;
    }

    internal unsafe PlotProgress(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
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

    /// <summary>
    /// Deletes the native object by passing its pointer and the constant 8 to Module1.delete.
    /// KeepAlive keeps this wrapper reachable until that call returns.
    /// </summary>
    unsafe protected override void DeleteUnmanagedObject()
    {
      Module1.delete(this.GetImpObj(), 8);
      GC.KeepAlive(this);
    }
  }
}
#pragma warning restore 1591
