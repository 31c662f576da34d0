/*
 * Checks the plotting wrappers: PlotReactorManager events follow a host plot run, and the
 * collection and value types read native plot data correctly. GcPlPlotReactorMgr.Plot simulates a
 * plot of a given page count, which can be cancelled after the first page. One host reactor is
 * shared by all PlotReactorManager instances and kept while any handler exists, so the tests check
 * its count as handlers come and go. The last test builds native arrays with Module1.@new and
 * frees them with Module1.delete, using the same sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Publishing;
using Xunit;

namespace Solvania.Renvevel.Tests
{
    public class PlotTests
    {
        /// <summary>
        /// Keeps each delegate in a field so that Detach removes the very instances that Attach
        /// added.
        /// </summary>
        private sealed class Recorder
        {
            public readonly List<string> Seen = new List<string>();
            private readonly BeginPlotEventHandler m_beginPlot;
            private readonly BeginDocumentEventHandler m_beginDocument;
            private readonly BeginPageEventHandler m_beginPage;
            private readonly EndPageEventHandler m_endPage;
            private readonly EndDocumentEventHandler m_endDocument;
            private readonly EndPlotEventHandler m_endPlot;
            private readonly PlotCancelledEventHandler m_plotCancelled;
            private readonly PageCancelledEventHandler m_pageCancelled;

            public Recorder()
            {
                m_beginPlot = (s, e) => Seen.Add("plot " + e.PlotType);
                m_beginDocument = (s, e) => Seen.Add("document " + e.DocumentName + " " + e.Copies);
                m_beginPage = (s, e) => Seen.Add("page " + e.LastPage);
                m_endPage = (s, e) => Seen.Add("end page " + e.Status);
                m_endDocument = (s, e) => Seen.Add("end document " + e.Status);
                m_endPlot = (s, e) => Seen.Add("end plot " + e.Status);
                m_plotCancelled = (s, e) => Seen.Add("plot cancelled");
                m_pageCancelled = (s, e) => Seen.Add("page cancelled");
            }

            public void Attach(PlotReactorManager manager)
            {
                manager.BeginPlot += m_beginPlot;
                manager.BeginDocument += m_beginDocument;
                manager.BeginPage += m_beginPage;
                manager.EndPage += m_endPage;
                manager.EndDocument += m_endDocument;
                manager.EndPlot += m_endPlot;
                manager.PlotCancelled += m_plotCancelled;
                manager.PageCancelled += m_pageCancelled;
            }

            public void Detach(PlotReactorManager manager)
            {
                manager.BeginPlot -= m_beginPlot;
                manager.BeginDocument -= m_beginDocument;
                manager.BeginPage -= m_beginPage;
                manager.EndPage -= m_endPage;
                manager.EndDocument -= m_endDocument;
                manager.EndPlot -= m_endPlot;
                manager.PlotCancelled -= m_plotCancelled;
                manager.PageCancelled -= m_pageCancelled;
            }
        }

        [Fact]
        public void APlotRunReachesTheHandlersInOrderUntilTheyAreRemoved()
        {
            var manager = new PlotReactorManager();
            var recorder = new Recorder();
            recorder.Attach(manager);
            GcPlPlotReactorMgr.Plot("Plan", 2, false);
            // A two-page plot reports one document with copies 1, and LastPage is False for the
            // first page and True for the second.
            Assert.Equal(new[] { "plot Plot", "document Plan 1", "page False", "end page Continue", "page True", "end page Continue",
                "end document Continue", "end plot Continue" }, recorder.Seen);

            recorder.Seen.Clear();
            GcPlPlotReactorMgr.Plot("Plan", 3, true);
            // With cancel set, the first page is cancelled from the page's cancel button, then the
            // plot is cancelled; the document and plot end as cancelled by the caller, and no
            // second page starts.
            Assert.Equal(new[] { "plot Plot", "document Plan 1", "page False", "page cancelled", "end page CanceledByCancelButton",
                "plot cancelled", "end document CanceledByCaller", "end plot CanceledByCaller" }, recorder.Seen);

            recorder.Detach(manager);
            // Detaching every handler unregisters the shared reactor, so the next plot reaches no
            // handlers.
            Assert.Equal(0, GcPlPlotReactorMgr.s_reactors.Count);
            recorder.Seen.Clear();
            GcPlPlotReactorMgr.Plot("Plan", 1, false);
            Assert.Empty(recorder.Seen);

            recorder.Attach(manager);
            GcPlPlotReactorMgr.Plot("Plan", 1, false);
            recorder.Detach(manager);
            // A one-page plot gives six events: plot, document, page, end page, end document and
            // end plot.
            Assert.Equal(6, recorder.Seen.Count);
        }

        [Fact]
        public void TheHandlerCountIsSharedAndSurvivesRaisedEvents()
        {
            var first = new PlotReactorManager();
            BeginPlotEventHandler one = (s, e) => { };
            EndPlotEventHandler two = (s, e) => { };
            first.BeginPlot += one;
            first.EndPlot += two;
            Assert.Equal(1, GcPlPlotReactorMgr.s_reactors.Count);

            // A plot run between the checks must leave the reactor count unchanged.
            GcPlPlotReactorMgr.Plot("Plan", 1, false);
            var second = new PlotReactorManager();
            first.BeginPlot -= one;
            Assert.Equal(1, GcPlPlotReactorMgr.s_reactors.Count);
            // The handler count is shared across managers: removing through second a handler added
            // through first still takes the count to zero and unregisters the reactor.
            second.EndPlot -= two;
            Assert.Equal(0, GcPlPlotReactorMgr.s_reactors.Count);
        }

        [Fact]
        public unsafe void PlotWrappersReadTheHostsPlotData()
        {
            // 48 bytes for three entries makes each entry 16 bytes, so index 2 starts at offset
            // 32.
            var array = new GcPlPlotConfigInfoArray { mpArray = (byte*)Module1.@new(48), mLogicalLen = 3, mPhysicalLen = 3 };
            try
            {
                var configs = new PlotConfigInfoCollection((IntPtr)(&array), false);
                List<PlotConfigInfo> infos = configs.Cast<PlotConfigInfo>().ToList();
                Assert.Equal(3, infos.Count);
                Assert.Equal((IntPtr)(array.mpArray + 32), infos[2].UnmanagedObject);
                var copy = new PlotConfigInfo[3];
                ((System.Collections.ICollection)configs).CopyTo(copy, 0);
                Assert.Equal(infos[1].UnmanagedObject, copy[1].UnmanagedObject);
                // Index 3 equals the count, one past the last entry, and throws
                // ArgumentOutOfRangeException.
                Assert.Throws<ArgumentOutOfRangeException>(() => configs[3]);
            }
            finally
            {
                Module1.delete(array.mpArray, 48);
            }

            // Two 16-byte sheet entries give wrappers at offsets 0 and 16 of the buffer.
            var entries = new GcPlDSDEntries { mpArray = (byte*)Module1.@new(32), mLogicalLen = 2, mPhysicalLen = 2 };
            var sheets = new DsdEntryCollection((IntPtr)(&entries), false);
            Assert.Equal(new[] { (IntPtr)entries.mpArray, (IntPtr)(entries.mpArray + 16) },
                sheets.Cast<DsdEntry>().Select(e => e.UnmanagedObject));
            Module1.delete(entries.mpArray, 32);

            var preview = new GCPL_PREVIEWENDPLOT { actualEndStatus = 2 };
            // An actualEndStatus of 2 is read back as PreviewEndPlotStatus.Cancel.
            Assert.Equal(PreviewEndPlotStatus.Cancel, new PreviewEndPlotInfo((IntPtr)(&preview), false).Status);

            // The wrapper is made with ownership (true), so Dispose frees the native engine and
            // clears UnmanagedObject.
            var engine = new PlotEngine((IntPtr)Module1.@new((ulong)sizeof(GcPlPlotEngine)), true);
            engine.Dispose();
            Assert.Equal(IntPtr.Zero, engine.UnmanagedObject);

            var a4 = new MediaBounds(new Point2d(210, 297), new Point2d(5, 5), new Point2d(205, 292));
            Assert.Equal("((210,297),(5,5),(205,292))", a4.ToString());
            // Equality allows a difference of 1e-11 in one coordinate, but a difference of 2 makes
            // the bounds unequal.
            Assert.True(a4 == new MediaBounds(new Point2d(210, 297), new Point2d(5, 5), new Point2d(205, 292.00000000001)));
            Assert.True(a4 != new MediaBounds(new Point2d(210, 297), new Point2d(5, 5), new Point2d(205, 290)));

            Assert.Empty(new EPlotPropertyBag().Properties);
            // Both the default bag and the one built with a name and null arguments start with no
            // properties.
            Assert.Empty(new EPlotPropertyBag("sheet", null, null).Properties);
        }
    }
}
