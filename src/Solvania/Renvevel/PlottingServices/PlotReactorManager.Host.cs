using System;

namespace Solvania.Renvevel.PlottingServices
{
    public sealed partial class PlotReactorManager
    {
        private void IncrementHandlerCount() => throw new NotImplementedException("see issue: Plotting and publishing");
    }

    public sealed partial class PlotEngine
    {
        private void Destroy() => throw new NotImplementedException("see issue: Plotting and publishing");
    }

    public sealed partial class PlotProgressDialog
    {
        private void Destroy() => throw new NotImplementedException("see issue: Plotting and publishing");
    }

    public partial struct MediaBounds
    {
        public string ToString(IFormatProvider provider) => throw new NotImplementedException("see issue: Plotting and publishing");
    }
}
