/*
 * Read-only event data for the end of a plotted document, carrying only its PlotCancelStatus. The
 * private default constructor, unreachable from outside, picks Continue.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  public class EndDocumentEventArgs : EventArgs
  {
    private PlotCancelStatus m_status;

    public EndDocumentEventArgs(PlotCancelStatus status)
    {
      this.m_status = status;
    }

    private EndDocumentEventArgs()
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
