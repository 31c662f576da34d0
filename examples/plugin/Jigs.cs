// The sample plug-in's jigs: a draw jig and a jig dragging the end of a line. Creating them makes
// their native jigs in the host; the host drags them.
using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.GraphicsInterface;

namespace SamplePlugin
{
    public sealed class MarkerJig : DrawJig
    {
        public Point3d Position { get; private set; }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            PromptPointResult result = prompts.AcquirePoint(new JigPromptPointOptions("Place the marker [Undo]", "Undo"));
            if (result.Status == PromptStatus.OK)
                Position = result.Value;
            return result.Status == PromptStatus.OK ? SamplerStatus.OK : SamplerStatus.NoChange;
        }

        protected override bool WorldDraw(WorldDraw draw) => true;
    }

    public sealed class LineJig : EntityJig
    {
        private Point3d m_end;

        public LineJig(Line line) : base(line)
        {
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            PromptPointResult result = prompts.AcquirePoint("End point");
            if (result.Status != PromptStatus.OK)
                return SamplerStatus.NoChange;
            m_end = result.Value;
            return SamplerStatus.OK;
        }

        protected override bool Update()
        {
            ((Line)Entity).EndPoint = m_end;
            return true;
        }
    }

    public static class JigCommands
    {
        [Command("JIGS")]
        public static void Jigs()
        {
            var marker = new MarkerJig();
            var line = new Line(new Point3d(0, 0, 0), new Point3d(1, 0, 0));
            var lineJig = new LineJig(line);
            Console.WriteLine("jigs made: a marker jig and a line jig over the line " + line.StartPoint + "-" + line.EndPoint);
        }
    }
}
