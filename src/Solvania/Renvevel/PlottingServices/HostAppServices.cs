/*
 * Static-only entry point for reporting plot job status with a message and for reaching the plot
 * logger. The private constructor keeps it from being instantiated, and the Wrapper attribute
 * names the type it stands for.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;

namespace Solvania.Renvevel.PlottingServices
{
  [Wrapper("AcPlHostAppServices")]
  public sealed class HostAppServices
  {
    private HostAppServices()
    {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static void UpdatePlotJobStatus(AppPlotStatus status, string message)
    {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static PlotLogger PlotLogger
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }
  }
}
#pragma warning restore 1591
