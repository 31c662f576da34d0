using System;

namespace Solvania.Renvevel.PlottingServices
{
  public sealed partial class PlotReactorManager
  {
    /// <summary>
    /// Counts a subscription; the first one makes the native plot reactor and registers it
    /// with the host.
    /// </summary>
    private unsafe void IncrementHandlerCount()
    {
      if (m_nHandlers++ == 0)
      {
        m_pPlotReactor = CPlotReactor.Create();
        GcPlPlotReactorMgr.gcplPlotReactorMgrPtr()->addReactor(&m_pPlotReactor->m_base);
      }
      GC.KeepAlive(this);
    }
  }

  public sealed partial class PlotEngine
  {
    /// <summary>Destroys the native engine once.</summary>
    private unsafe void Destroy()
    {
      if (!m_bDestroyed)
      {
        GetImpObj()->destroy();
        m_bDestroyed = true;
      }
    }
  }

  public sealed partial class PlotProgressDialog
  {
    private unsafe void Destroy()
    {
      GetImpObj()->destroy();
    }
  }

  public partial struct MediaBounds
  {
    /// <summary>"(page size,lower left,upper right)", each point in the provider's format.</summary>
    public string ToString(IFormatProvider provider)
    {
      return string.Format(provider, "({0},{1},{2})", m_pageSize, m_lowerLeftPrintableArea, m_upperRightPrintableArea);
    }
  }
}
