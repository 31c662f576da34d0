// The sample plug-in's plot handlers: PLOTHOOK subscribes them, PLOTUNHOOK unsubscribes them.
using System;
using Solvania.Renvevel.PlottingServices;

namespace SamplePlugin
{
    public static class PlotCommands
    {
        private static readonly PlotReactorManager s_plots = new PlotReactorManager();

        [Command("PLOTHOOK")]
        public static void Hook()
        {
            s_plots.BeginPlot += OnBeginPlot;
            s_plots.BeginDocument += OnBeginDocument;
            s_plots.BeginPage += OnBeginPage;
            s_plots.EndPage += OnEndPage;
            s_plots.EndDocument += OnEndDocument;
            s_plots.EndPlot += OnEndPlot;
            s_plots.PlotCancelled += OnPlotCancelled;
            s_plots.PageCancelled += OnPageCancelled;
            Console.WriteLine("plot events hooked");
        }

        [Command("PLOTUNHOOK")]
        public static void Unhook()
        {
            s_plots.BeginPlot -= OnBeginPlot;
            s_plots.BeginDocument -= OnBeginDocument;
            s_plots.BeginPage -= OnBeginPage;
            s_plots.EndPage -= OnEndPage;
            s_plots.EndDocument -= OnEndDocument;
            s_plots.EndPlot -= OnEndPlot;
            s_plots.PlotCancelled -= OnPlotCancelled;
            s_plots.PageCancelled -= OnPageCancelled;
            Console.WriteLine("plot events unhooked");
        }

        private static void OnBeginPlot(object sender, BeginPlotEventArgs e) => Console.WriteLine("begin plot: " + e.PlotType);
        private static void OnBeginDocument(object sender, BeginDocumentEventArgs e) => Console.WriteLine("begin document " + e.DocumentName + ", " + e.Copies + " copy, to file: " + e.PlotToFile);
        private static void OnBeginPage(object sender, BeginPageEventArgs e) => Console.WriteLine("begin page, last: " + e.LastPage);
        private static void OnEndPage(object sender, EndPageEventArgs e) => Console.WriteLine("end page: " + e.Status);
        private static void OnEndDocument(object sender, EndDocumentEventArgs e) => Console.WriteLine("end document: " + e.Status);
        private static void OnEndPlot(object sender, EndPlotEventArgs e) => Console.WriteLine("end plot: " + e.Status);
        private static void OnPlotCancelled(object sender, EventArgs e) => Console.WriteLine("plot cancelled");
        private static void OnPageCancelled(object sender, EventArgs e) => Console.WriteLine("page cancelled");
    }
}
