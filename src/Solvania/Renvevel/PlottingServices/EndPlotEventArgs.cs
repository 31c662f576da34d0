/*
 * Read-only event data for the end of a whole plot job, shaped like the end-document data. Only
 * the public constructor sets a status; the private one defaults to Continue.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  public class EndPlotEventArgs : EventArgs
  {
    private PlotCancelStatus m_status;

    public EndPlotEventArgs(PlotCancelStatus status)
    {
      this.m_status = status;
    }

    private EndPlotEventArgs()
    {
      this.m_status = PlotCancelStatus.Continue;
    }

    public PlotCancelStatus Status
    {
      get
      {
        return this.m_status;
      }
    }
  }
}
#pragma warning restore 1591
