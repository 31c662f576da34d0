/*
 * Read-only event data for the end of one page. It holds a SheetCancelStatus rather than the
 * PlotCancelStatus used by the document-end and plot-end data, and its private default is
 * Continue.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  public class EndPageEventArgs : EventArgs
  {
    private SheetCancelStatus m_status;

    public EndPageEventArgs(SheetCancelStatus status)
    {
      this.m_status = status;
    }

    private EndPageEventArgs()
    {
      this.m_status = SheetCancelStatus.Continue;
    }

    public SheetCancelStatus Status
    {
      get
      {
        return this.m_status;
      }
    }
  }
}
#pragma warning restore 1591
