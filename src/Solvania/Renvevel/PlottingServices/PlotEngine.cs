/*
 * Disposable managed handle over a native plot engine. When the wrapper deletes its native object,
 * DeleteUnmanagedObject hands the work to Destroy instead of deleting directly. The m_bDestroyed
 * flag tracks whether that has happened.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  [Wrapper("AcPlPlotEngine")]
  public sealed partial class PlotEngine : DisposableWrapper
  {
    /// <summary>
    /// True once Destroy has run, so the native engine is destroyed only once.
    /// </summary>
    private bool m_bDestroyed;

    internal unsafe GcPlPlotEngine* GetImpObj()
    {
      void* ptr = this.UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcPlPlotEngine*) ptr;
    }

    internal unsafe PlotEngine(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
      // Set before the pointer check, so the flag already has a value even when the constructor
      // fails and the finally block disposes this wrapper.
      this.m_bDestroyed = false;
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

    unsafe override protected void DeleteUnmanagedObject()
    {
      this.Destroy();
    }
  }
}
#pragma warning restore 1591
