/*
 * Read-only event data for the start of a plot job: the progress object and the kind of plot
 * requested.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  public class BeginPlotEventArgs : EventArgs
  {
    private PlotProgress m_pProgress;
    private PlotType m_plotType;

    public BeginPlotEventArgs(PlotProgress progress, PlotType plotType)
    {
      this.m_pProgress = progress;
      this.m_plotType = plotType;
    }

    /// <summary>
    /// Private, so outside code cannot reach the default it sets here: PlotType.Plot with no
    /// progress object.
    /// </summary>
    private BeginPlotEventArgs()
    {
      this.m_pProgress = null;
      this.m_plotType = PlotType.Plot;
    }

    public PlotType PlotType
    {
      get
      {
        return this.m_plotType;
      }
    }

    public PlotProgress PlotProgress
    {
      get
      {
        return this.m_pProgress;
      }
    }
  }
}
#pragma warning restore 1591
