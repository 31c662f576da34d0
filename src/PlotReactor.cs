/*
 * Forwards the host's plot notifications to managed code. Create allocates raw memory for one
 * CPlotReactor and builds its native header around a new Overrides object; each override casts
 * self back to CPlotReactor* and passes it, with the notification's arguments unchanged, to the
 * matching Module1 raise function.
 */
using System.Runtime.InteropServices;

/// <summary>
/// The native plot reactor: registered with the host's plot reactor manager while the plot events
/// have handlers; every notification leads to the Module1 raise function of that event.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct CPlotReactor
{
    /// <summary>
    /// Must remain the first field: the host calls the overrides with a GcPlPlotReactor*, and the
    /// casts to CPlotReactor* rely on the two addresses being equal.
    /// </summary>
    public GcPlPlotReactor m_base;

    internal static CPlotReactor* Create()
    {
        var reactor = (CPlotReactor*)Module1.@new((ulong)sizeof(CPlotReactor));
        GcRxObject.Construct(&reactor->m_base.m_header, new Overrides());
        return reactor;
    }

    private sealed class Overrides : GcPlPlotReactorVtbl
    {
        public override void beginPlot(GcPlPlotReactor* self, GcPlPlotProgress* progress, GcPlPlotReactor.PlotType type) =>
            Module1.RaiseBeginPlot((CPlotReactor*)self, progress, type);

        /// <summary>
        /// The document and file names stay native char pointers here; copies and plotToFile pass
        /// through as the host gave them.
        /// </summary>
        public override void beginDocument(GcPlPlotReactor* self, GcPlPlotInfo* plotInfo, char* documentName, int copies, bool plotToFile, char* fileName) =>
            Module1.RaiseBeginDocument((CPlotReactor*)self, plotInfo, documentName, copies, plotToFile, fileName);

        public override void beginPage(GcPlPlotReactor* self, GcPlPlotPageInfo* pageInfo, GcPlPlotInfo* plotInfo, bool lastPage) =>
            Module1.RaiseBeginPage((CPlotReactor*)self, pageInfo, plotInfo, lastPage);

        public override void endPage(GcPlPlotReactor* self, GcPlPlotProgress.SheetCancelStatus status) =>
            Module1.RaiseEndPage((CPlotReactor*)self, status);

        public override void endDocument(GcPlPlotReactor* self, GcPlPlotProgress.PlotCancelStatus status) =>
            Module1.RaiseEndDocument((CPlotReactor*)self, status);

        public override void endPlot(GcPlPlotReactor* self, GcPlPlotProgress.PlotCancelStatus status) =>
            Module1.RaiseEndPlot((CPlotReactor*)self, status);

        /// <summary>
        /// Cancellations carry no data beyond the reactor itself.
        /// </summary>
        public override void plotCancelled(GcPlPlotReactor* self) => Module1.RaisePlotCancelled((CPlotReactor*)self);

        public override void pageCancelled(GcPlPlotReactor* self) => Module1.RaisePageCancelled((CPlotReactor*)self);
    }
}
