/*
 * Sealed class whose only constructor is private and empty, so no outside code can create or
 * subclass it.
 */
#pragma warning disable 1591
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  [Solvania.Renvevel.Runtime.Wrapper("AcPlPlotConfigManager")]
  public sealed class PlotConfigManager
  {
    private PlotConfigManager()
    {
    }
  }
}
#pragma warning restore 1591
