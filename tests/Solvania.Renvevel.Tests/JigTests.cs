/*
 * Checks the jig wrappers by letting the host drive them. GcEdJig.Drag feeds a list of scripted
 * inputs to a jig's native object, which calls the managed Sampler and then Update or WorldDraw.
 * It returns one drag status per input. EndJig moves a line's end point, DotJig asks for a
 * distance, and Marker checks the routing of Transient base calls. A second test maps each drag
 * status to a PromptStatus.
 */
using System.Collections.Generic;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.GraphicsInterface;
using Xunit;

namespace Solvania.Renvevel.Tests
{
    public class JigTests
    {
        private sealed class EndJig : EntityJig
        {
            public readonly List<string> Seen = new List<string>();
            private Point3d m_end;

            public EndJig(Line line) : base(line) { }

            /// <summary>
            /// Any status other than OK, such as None or Keyword, returns NoChange, so Update is
            /// not told to move the end point.
            /// </summary>
            protected internal override SamplerStatus Sampler(JigPrompts prompts)
            {
                PromptPointResult result = prompts.AcquirePoint(new JigPromptPointOptions("End [Close]", "Close"));
                Seen.Add(result.Status + " " + (result.Status == PromptStatus.Keyword ? result.StringResult : result.Value.ToString()));
                if (result.Status != PromptStatus.OK)
                    return SamplerStatus.NoChange;
                m_end = result.Value;
                return SamplerStatus.OK;
            }

            /// <summary>
            /// This copies the last accepted point to the line, which is why the line ends at the
            /// final OK point.
            /// </summary>
            protected internal override bool Update()
            {
                ((Line)Entity).EndPoint = m_end;
                return true;
            }
        }

        private sealed class DotJig : DrawJig
        {
            public int Draws;

            /// <summary>
            /// An accepted distance returns OK, which makes the host draw; anything else cancels
            /// the drag.
            /// </summary>
            protected internal override SamplerStatus Sampler(JigPrompts prompts) =>
                prompts.AcquireDistance("Radius").Status == PromptStatus.OK ? SamplerStatus.OK : SamplerStatus.Cancel;

            protected internal override bool WorldDraw(WorldDraw draw)
            {
                Draws++;
                return draw != null;
            }
        }

        private sealed class Marker : Transient
        {
            public int Drawn;
            /// <summary>
            /// The returned 7 comes back unchanged from BaseSetAttributes, which shows that the
            /// base call reaches this override.
            /// </summary>
            protected internal override int SubSetAttributes(DrawableTraits traits) => 7;
            protected internal override bool SubWorldDraw(WorldDraw wd) { Drawn++; return true; }
            protected internal override void SubViewportDraw(ViewportDraw vd) { }
        }

        [Fact]
        public unsafe void TheHostDragsAJigThroughItsSamplerAndUpdate()
        {
            var line = new Line(new Point3d(0, 0, 0), new Point3d(1, 0, 0));
            var jig = new EndJig(line);
            GcEdJig* native = jig.GetImpObj();
            Assert.True(native != null);
            // The native jig's entity slot returns the wrapped line's own unmanaged pointer.
            Assert.Equal(line.UnmanagedObject, (System.IntPtr)GcRxObject.Vtbl<GcEdJigVtbl>(native).entity(native));

            // The five inputs give five samples. A repeat of the last point is None, and "close"
            // matches the keyword and is reported in its display form "Close". Empty input is None
            // with a zero point, and the final point is OK.
            GcEdJig.DragStatus[] statuses = GcEdJig.Drag(native, "2,3,0", "2,3,0", "close", "", "5,5,0");
            Assert.Equal(new[] { "OK (2,3,0)", "None (2,3,0)", "Keyword Close", "None (0,0,0)", "OK (5,5,0)" }, jig.Seen);
            // The keyword sample gets kNoChange because Sampler returns NoChange for it.
            Assert.Equal(GcEdJig.DragStatus.kNoChange, statuses[2]);
            Assert.Equal(new Point3d(5, 5, 0), line.EndPoint);
            // The host shows the prompt with ": " added after the message.
            Assert.Equal("End [Close]: ", GcEdJig.DisplayPrompt);

            var dot = new DotJig();
            // "4" is accepted as a distance and draws once through WorldDraw; "*cancel*" ends the
            // drag with kCancel and draws nothing more.
            Assert.Equal(new[] { GcEdJig.DragStatus.kNormal, GcEdJig.DragStatus.kCancel },
                GcEdJig.Drag(dot.GetImpObj(), "4", "*cancel*"));
            Assert.Equal(1, dot.Draws);

            var marker = new Marker();
            Assert.True(marker.BaseWorldDraw(null));
            Assert.Equal(7, marker.BaseSetAttributes(null));
            Assert.Equal(1, marker.Drawn);
            line.Dispose();
        }

        [Fact]
        public void DragStatusesMapToPromptStatuses()
        {
            var options = new JigPromptStringOptions("Name");
            // Each result starts as Error, so a status that CalculateResult does not map leaves
            // Error in place, as the last assertion shows for -2.
            PromptStatus Map(GcEdJig.DragStatus status)
            {
                var result = new PromptResult(PromptStatus.Error, null);
                options.CalculateResult(status, result);
                return result.Status;
            }
            Assert.Equal(PromptStatus.Modeless, Map(GcEdJig.DragStatus.kModeless));
            Assert.Equal(PromptStatus.None, Map(GcEdJig.DragStatus.kNoChange));
            Assert.Equal(PromptStatus.Cancel, Map(GcEdJig.DragStatus.kCancel));
            Assert.Equal(PromptStatus.Other, Map(GcEdJig.DragStatus.kOther));
            Assert.Equal(PromptStatus.None, Map(GcEdJig.DragStatus.kNull));
            Assert.Equal(PromptStatus.OK, Map(GcEdJig.DragStatus.kNormal));
            // Any keyword index above kKW1 still maps to Keyword.
            Assert.Equal(PromptStatus.Keyword, Map(GcEdJig.DragStatus.kKW1 + 3));
            Assert.Equal(PromptStatus.Error, Map((GcEdJig.DragStatus)(-2)));
        }
    }
}
