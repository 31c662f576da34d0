// Stand-in for the native CAD program (the host): its plot reactor manager, its plot runs and the
// plot objects it hands to the reactors. A plot run calls the registered plot reactors in order:
// begin plot, begin document, per page begin and end page, end document, end plot. A cancelled
// run stops in its first page: page cancelled, end page, plot cancelled, end document, end plot,
// with the cancelled statuses.
using System;
using System.Runtime.InteropServices;

/// <summary>A plot reactor: the header of a runtime object.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcPlPlotReactor
{
    public GcRxObject m_header;

    internal enum PlotType
    {
        kPlot = 0,
    }
}

/// <summary>The notifications of a plot reactor.</summary>
internal abstract unsafe class GcPlPlotReactorVtbl : GcRxObjectVtbl
{
    public virtual void beginPlot(GcPlPlotReactor* self, GcPlPlotProgress* progress, GcPlPlotReactor.PlotType type) { }
    public virtual void beginDocument(GcPlPlotReactor* self, GcPlPlotInfo* plotInfo, char* documentName, int copies, bool plotToFile, char* fileName) { }
    public virtual void beginPage(GcPlPlotReactor* self, GcPlPlotPageInfo* pageInfo, GcPlPlotInfo* plotInfo, bool lastPage) { }
    public virtual void endPage(GcPlPlotReactor* self, GcPlPlotProgress.SheetCancelStatus status) { }
    public virtual void endDocument(GcPlPlotReactor* self, GcPlPlotProgress.PlotCancelStatus status) { }
    public virtual void endPlot(GcPlPlotReactor* self, GcPlPlotProgress.PlotCancelStatus status) { }
    public virtual void plotCancelled(GcPlPlotReactor* self) { }
    public virtual void pageCancelled(GcPlPlotReactor* self) { }
}

/// <summary>What is being plotted.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcPlPlotInfo
{
}

/// <summary>The page being plotted.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcPlPlotPageInfo
{
}

/// <summary>A plot engine; destroy frees it.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcPlPlotEngine
{
    public void destroy()
    {
        fixed (GcPlPlotEngine* self = &this)
        {
            Module1.delete(self, (ulong)sizeof(GcPlPlotEngine));
        }
    }
}

/// <summary>A plot progress dialog; destroy frees it.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct GcPlPlotProgressDialog
{
    public void destroy()
    {
        fixed (GcPlPlotProgressDialog* self = &this)
        {
            Module1.delete(self, (ulong)sizeof(GcPlPlotProgressDialog));
        }
    }
}

internal unsafe struct GcPlPlotReactorMgr
{
    private static GcPlPlotReactorMgr* s_manager;
    internal static readonly HostReactorList s_reactors = new HostReactorList();

    public static GcPlPlotReactorMgr* gcplPlotReactorMgrPtr()
    {
        if (s_manager == null)
        {
            s_manager = (GcPlPlotReactorMgr*)Module1.@new(1);
        }
        return s_manager;
    }

    public void addReactor(GcPlPlotReactor* reactor) => s_reactors.Add(reactor);

    public void removeReactor(GcPlPlotReactor* reactor) => s_reactors.Remove(reactor);

    // ---- the host's own operation ----

    /// <summary>Plots a document of some pages, or a run cancelled in its first page.</summary>
    public static void Plot(string document, int pages, bool cancel)
    {
        var progress = (GcPlPlotProgress*)Module1.@new((ulong)sizeof(GcPlPlotProgress));
        var info = (GcPlPlotInfo*)Module1.@new((ulong)sizeof(GcPlPlotInfo));
        var page = (GcPlPlotPageInfo*)Module1.@new((ulong)sizeof(GcPlPlotPageInfo));
        char* name = (char*)Marshal.StringToHGlobalUni(document);
        char* file = (char*)Marshal.StringToHGlobalUni(string.Empty);
        try
        {
            Notify((vtbl, self) => vtbl.beginPlot(self, progress, GcPlPlotReactor.PlotType.kPlot));
            Notify((vtbl, self) => vtbl.beginDocument(self, info, name, 1, false, file));
            for (int number = 1; number <= pages; number++)
            {
                Notify((vtbl, self) => vtbl.beginPage(self, page, info, number == pages));
                if (cancel)
                {
                    Notify((vtbl, self) => vtbl.pageCancelled(self));
                    Notify((vtbl, self) => vtbl.endPage(self, GcPlPlotProgress.SheetCancelStatus.kSheetCanceledByCancelButton));
                    Notify((vtbl, self) => vtbl.plotCancelled(self));
                    break;
                }
                Notify((vtbl, self) => vtbl.endPage(self, GcPlPlotProgress.SheetCancelStatus.kSheetContinue));
            }
            var status = cancel ? GcPlPlotProgress.PlotCancelStatus.kPlotCanceledByCaller : GcPlPlotProgress.PlotCancelStatus.kPlotContinue;
            Notify((vtbl, self) => vtbl.endDocument(self, status));
            Notify((vtbl, self) => vtbl.endPlot(self, status));
        }
        finally
        {
            Marshal.FreeHGlobal((IntPtr)name);
            Marshal.FreeHGlobal((IntPtr)file);
            Module1.delete(page, 0);
            Module1.delete(info, 0);
            Module1.delete(progress, 0);
        }
    }

    private delegate void Notification(GcPlPlotReactorVtbl vtbl, GcPlPlotReactor* self);

    private static void Notify(Notification notification)
    {
        s_reactors.Notify<GcPlPlotReactorVtbl>((vtbl, self) => notification(vtbl, (GcPlPlotReactor*)self));
    }
}
