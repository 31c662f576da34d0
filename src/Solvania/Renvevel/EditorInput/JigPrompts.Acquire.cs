using System;

namespace Solvania.Renvevel.EditorInput
{
    public sealed partial class JigPrompts
    {
        public PromptPointResult AcquirePoint(JigPromptPointOptions options) => throw new NotImplementedException("see issue: Jigs and transients");

        public PromptResult AcquireString(JigPromptStringOptions options) => throw new NotImplementedException("see issue: Jigs and transients");

        public PromptDoubleResult AcquireAngle(JigPromptAngleOptions options) => throw new NotImplementedException("see issue: Jigs and transients");

        public PromptDoubleResult AcquireDistance(JigPromptDistanceOptions options) => throw new NotImplementedException("see issue: Jigs and transients");
    }
}
