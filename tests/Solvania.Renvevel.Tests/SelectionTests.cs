/*
 * Checks how selection sets, filters and selection events are built from the host's native
 * structures, and how those structures come back out. The host arrays, resbuf chains and documents
 * created here are released in finally blocks, so a failing assertion still frees them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;
using Xunit;

namespace Solvania.Renvevel.Tests
{
    public class SelectionTests
    {
        private static ObjectId Id(long value) => new ObjectId(new IntPtr(value));

        [Fact]
        public unsafe void SelectionSetsFromIdsAndFromTheHostGiveTheirRecords()
        {
            // A set built from ids marks every record as NonGraphical. An empty id array gives an
            // empty set.
            SelectionSet fromIds = SelectionSet.FromObjectIds(new[] { Id(7), Id(8) });
            Assert.Equal(new[] { Id(7), Id(8) }, fromIds.GetObjectIds());
            Assert.Equal(SelectionMethod.NonGraphical, fromIds[1].SelectionMethod);
            Assert.Empty(SelectionSet.FromObjectIds(new ObjectId[0]));

            ObjectIdArray* ids = Module1.NewObjectIdArray(11, 12, 13, 14);
            // Both pick points are shared by several selection infos, which point at the same
            // stack buffer.
            var points = stackalloc GcEdPickPoint[2];
            // Kind 2 shows up as LineSegment in the test's expected pick point.
            points[0] = new GcEdPickPoint { kind = 2, point = new GcGePoint3d { x = 1 }, direction = new GcGeVector3d { z = 1 } };
            points[1] = new GcEdPickPoint { kind = 0, point = new GcGePoint3d { y = 2 } };
            var infos = stackalloc GcEdSelectionInfo[4];
            // The method codes 1, 3, 4 and 0 give the pick-point, crossing-or-window, fence and
            // plain record types checked below. Only the first info carries a graphics marker.
            infos[0] = new GcEdSelectionInfo { method = 1, gsMarker = 5, pointCount = 1, points = points };
            infos[1] = new GcEdSelectionInfo { method = 3, pointCount = 2, points = points };
            infos[2] = new GcEdSelectionInfo { method = 4, pointCount = 2, points = points };
            infos[3] = new GcEdSelectionInfo { method = 0 };
            var service = new GcEdSelectionSetService { m_selection = infos, m_selectionCount = 4 };
            try
            {
                // The set takes its ids from the array and its per-record details from the
                // service's info list, matched by index.
                var set = new SelectionSetDelayMarshalled(ids, &service, false);
                Assert.Equal(4, set.Count);
                Assert.Equal(new[] { Id(11), Id(12), Id(13), Id(14) }, set.GetObjectIds());
                var pick = Assert.IsType<PickPointSelectedObject>(set[0]);
                Assert.Equal(new IntPtr(5), pick.GraphicsSystemMarkerPtr);
                Assert.Equal(new PickPointDescriptor(PickPointKind.LineSegment, new Point3d(1, 0, 0), new Vector3d(0, 0, 1)), pick.PickPoint);
                Assert.Equal(2, Assert.IsType<CrossingOrWindowSelectedObject>(set[1]).GetPickPoints().Length);
                Assert.Equal(SelectionMethod.Fence, Assert.IsType<FenceSelectedObject>(set[2]).SelectionMethod);
                Assert.Equal(typeof(SelectedObject), set[3].GetType());
                // Enumerating the set yields the records in id order.
                Assert.Equal(set.GetObjectIds(), set.Cast<SelectedObject>().Select(o => o.ObjectId));

                ads_name name;
                // The set is written into an ads name. The host's length and indexed-name calls
                // then read it back, and index 2 (zero-based) gives the third id, 13.
                Solvania.Renvevel.ApplicationServices.Marshaler.SelectionSetToAdsName(set, (IntPtr)(&name));
                int length;
                ads_name third;
                Module1.gcedSSLength(&name, &length);
                Module1.gcedSSName(&name, 2, &third);
                Assert.Equal(4, length);
                Assert.Equal(13, third.id0);
                Module1.gcedSSFree(&name);

                set.Dispose();
                // After Dispose the set no longer reports any ids.
                Assert.Null(set.GetObjectIds());
            }
            finally
            {
                Module1.DeleteObjectIdArray(ids);
            }
        }

        [Fact]
        public unsafe void AFilterRoundTripsThroughTheHostsResultBuffers()
        {
            // Each entry carries a different payload type (string, point, double, short, int and
            // object id), so the round trip checks that every one keeps its type and value.
            var values = new[]
            {
                new TypedValue(-4, "<or"),
                new TypedValue(0, "CIRCLE"),
                new TypedValue(10, new Point3d(1, 2, 3)),
                new TypedValue(40, 2.5),
                new TypedValue(62, (short)3),
                new TypedValue(90, 70000),
                new TypedValue(330, Id(99)),
            };
            resbuf* chain = EditorUtilities.TypedValuesToGdsResbuf(values);
            try
            {
                Assert.Equal(values, new SelectionFilter(chain).GetFilter());
            }
            finally
            {
                Module1.gcutRelRb(chain);
            }
            // A null chain gives an empty filter rather than a null one.
            Assert.Empty(new SelectionFilter((resbuf*)null).GetFilter());
        }

        [Fact]
        public unsafe void EventDataIsBuiltFromTheHostsData()
        {
            ObjectIdArray* selected = Module1.NewObjectIdArray(21, 22, 23);
            ObjectIdArray* added = Module1.NewObjectIdArray(23);
            try
            {
                // The event args wrap the host's selected and added id arrays. The added objects
                // are readable by index.
                var args = new SelectionAddedEventArgs(0, null, selected, added);
                Assert.Equal(new[] { Id(21), Id(22), Id(23) }, args.Selection.GetObjectIds());
                Assert.Equal(3, args.Selection.Count);
                Assert.Equal(Id(23), args.AddedObjects[0].ObjectId);
                // With no native selection array, Selection is null.
                Assert.Null(new SelectionAddedEventArgs(0, null, null, null).Selection);

                var ending = new PromptForSelectionEndingEventArgs(Gcad.PromptStatus.OK, 0, null, selected);
                Assert.Equal(3, ending.Selection.Count);
            }
            finally
            {
                Module1.DeleteObjectIdArray(selected);
                Module1.DeleteObjectIdArray(added);
            }

            fixed (char* typed = "ADD")
            {
                var input = new SelectionTextInputEventArgs(typed);
                Assert.Equal("ADD", input.Input);
                input.SetErrorMessage("try again");
                input.AddObjects(new[] { Id(31) });
                // The error message and the added ids come back as one resbuf chain: the message
                // first, then each id, as the expected array shows.
                resbuf* answer = input.GetResbuf();
                Assert.Equal(new[] { new TypedValue(5005, "try again"), new TypedValue(5006, Id(31)) },
                    Runtime.Marshaler.ResbufToTypedValues((IntPtr)answer));
                Module1.gcutRelRb(answer);
            }

            GcApDocument* document = GcApDocManager.New("PointDoc");
            GcGiViewportDraw* draw = GcGiViewportDraw.Create();
            try
            {
                fixed (char* tip = "endpoint")
                {
                    // The context fields are read straight from this native input point: the
                    // tooltip pointer, the history bits, the computed flag as a boolean, the draw
                    // context and the document.
                    var point = new GcEdInputPoint { m_toolTipText = tip, m_history = 4, m_pointComputed = 1, m_drawContext = draw, m_document = document };
                    var filterResult = new GcEdInputPointFilterResult();
                    var monitor = new PointMonitorEventArgs(&point, null, null);
                    Assert.Equal("endpoint", monitor.Context.ToolTipText);
                    Assert.Equal((PointHistoryBits)4, monitor.Context.History);
                    Assert.True(monitor.Context.PointComputed);
                    // The test expects the context's document to be the same object the document
                    // manager reports as active.
                    Assert.Same(ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument, monitor.Context.Document);
                    Assert.Equal((IntPtr)draw, monitor.Context.DrawContext.UnmanagedObject);

                    var filter = new PointFilterEventArgs(&point, &filterResult, null);
                    // CallNext starts true.
                    Assert.True(filter.CallNext);
                    filter.Result.Retry = true;
                    // Setting Retry writes 1 into the native filter result the args were built on.
                    Assert.Equal(1, filterResult.m_retry);
                }
            }
            finally
            {
                Module1.gcrxRelease(draw);
                GcApDocManager.Close("PointDoc");
            }
        }

        [Fact]
        public void PickPointsCompareExactlyOrWithinATolerance()
        {
            var a = new PickPointDescriptor(PickPointKind.Ray, new Point3d(1, 1, 1), new Vector3d(1, 0, 0));
            var nearA = new PickPointDescriptor(PickPointKind.Ray, new Point3d(1, 1, 1.0001), new Vector3d(1, 0, 0));
            var otherKind = new PickPointDescriptor(PickPointKind.InfiniteLine, new Point3d(1, 1, 1), new Vector3d(1, 0, 0));
            Assert.True(a == new PickPointDescriptor(PickPointKind.Ray, new Point3d(1, 1, 1), new Vector3d(1, 0, 0)));
            // The == operator compares exactly, so a difference of 0.0001 in z makes the points
            // unequal.
            Assert.True(a != nearA);
            Assert.True(a.IsEqualTo(nearA, new Tolerance(1e-3, 1e-3)));
            // Points of different kinds never match, even with a loose tolerance.
            Assert.False(a.IsEqualTo(otherKind, new Tolerance(1, 1)));
            Assert.Equal("(Ray,(1,1,1),(1,0,0))", a.ToString());

            var record = new CrossingOrWindowSelectedObject(Id(5), SelectionMethod.Window, new IntPtr(2));
            record.SetPickPoints(new[] { a });
            // The record prints its id, method and marker, then each pick point in turn.
            Assert.Equal("(((5),Window,2,)(Ray,(1,1,1),(1,0,0)))", record.ToString());
        }
    }
}
