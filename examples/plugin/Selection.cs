// The sample plug-in's selection command: a selection set from ids and a filter through a
// native result-buffer chain.
using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;

namespace SamplePlugin
{
    public static class SelectionCommands
    {
        [Command("PICKSET")]
        public static void PickSet()
        {
            var ids = new[] { new ObjectId(new IntPtr(101)), new ObjectId(new IntPtr(102)) };
            SelectionSet set = SelectionSet.FromObjectIds(ids);
            Console.WriteLine("selection of " + set.Count + ": " + set);
            foreach (SelectedObject selected in set)
            {
                Console.WriteLine("  " + selected.ObjectId + " by " + selected.SelectionMethod);
            }
            Console.WriteLine("empty selection of " + SelectionSet.FromObjectIds(new ObjectId[0]).Count);

            var filter = new SelectionFilter(new[]
            {
                new TypedValue(0, "LINE"),
                new TypedValue(8, "Walls"),
                new TypedValue(10, new Point3d(1, 2, 3)),
                new TypedValue(62, (short)1),
            });
            IntPtr chain = Solvania.Renvevel.Runtime.Marshaler.TypedValuesToResbuf(filter.GetFilter());
            var back = new SelectionFilter(Solvania.Renvevel.Runtime.Marshaler.ResbufToTypedValues(chain));
            Console.WriteLine("filter through a result buffer: " + string.Join(" ", back.GetFilter()));
        }
    }
}
