using System;

namespace Solvania.Renvevel.PlottingServices
{
    /// <summary>The kind of plot run; numbered as the host's plot type.</summary>
    public enum PlotType
    {
        Plot = 0,
        Preview = 1,
    }

    /// <summary>Whether a sheet went on or was cancelled; numbered as the host's sheet status.</summary>
    public enum SheetCancelStatus
    {
        Continue = 0,
        CanceledByCancelButton = 1,
    }

    /// <summary>Whether a plot went on or was cancelled; numbered as the host's plot status.</summary>
    public enum PlotCancelStatus
    {
        Continue = 0,
        CanceledByCaller = 1,
    }

    /// <summary>How a plot preview ended; numbered as the host's preview end status.</summary>
    public enum PreviewEndPlotStatus
    {
        Normal = 0,
        Plot = 1,
        Cancel = 2,
    }

    /// <summary>The status a plot job reports to the application.</summary>
    public enum AppPlotStatus
    {
    }

    /// <summary>The plot log.</summary>
    public sealed class PlotLogger
    {
    }

    public delegate void BeginPlotEventHandler(object sender, BeginPlotEventArgs e);

    public delegate void BeginDocumentEventHandler(object sender, BeginDocumentEventArgs e);

    public delegate void BeginPageEventHandler(object sender, BeginPageEventArgs e);

    public delegate void EndPageEventHandler(object sender, EndPageEventArgs e);

    public delegate void EndDocumentEventHandler(object sender, EndDocumentEventArgs e);

    public delegate void EndPlotEventHandler(object sender, EndPlotEventArgs e);

    public delegate void PlotCancelledEventHandler(object sender, EventArgs e);

    public delegate void PageCancelledEventHandler(object sender, EventArgs e);
}
