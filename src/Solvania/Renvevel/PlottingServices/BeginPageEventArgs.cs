/*
 * Read-only event data for the start of one plotted page, carrying the page info, the overall plot
 * info, and whether this page is the last.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  public class BeginPageEventArgs : EventArgs
  {
    private PlotInfo m_pPlotInfo;
    private PlotPageInfo m_pPlotPageInfo;
    private bool m_bLastPage;

    /// <summary>
    /// Page info comes before plot info here, the reverse of the field order. The two types differ,
    /// so a call with the arguments swapped fails to compile. Values are stored unchecked.
    /// </summary>
    public BeginPageEventArgs(PlotPageInfo plotPageInfo,
		PlotInfo plotInfo,
		bool lastPage)
    {
      this.m_pPlotInfo = plotInfo;
      this.m_pPlotPageInfo = plotPageInfo;
      this.m_bLastPage = lastPage;
    }

    private BeginPageEventArgs()
    {
      this.m_pPlotInfo = null;
      this.m_pPlotPageInfo = null;
      this.m_bLastPage = false;
    }

    public bool LastPage
    {
      get
      {
        return this.m_bLastPage;
      }
    }

    public PlotPageInfo PlotPageInfo
    {
      get
      {
        return this.m_pPlotPageInfo;
      }
    }

    public PlotInfo PlotInfo
    {
      get
      {
        return this.m_pPlotInfo;
      }
    }
  }
}
#pragma warning restore 1591
