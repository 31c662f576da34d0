/*
 * Every acquire runs the same three steps in order: Prepare sets up the one native jig that mpJig
 * wraps, the host call writes its value into a local through a pointer, and Finish records and
 * converts the outcome. The prompt and keyword list are written onto that shared native jig just
 * before each host call, so each acquire shows only its own options. Finish overwrites mDragStatus
 * and mResult every time, so they always describe the most recent acquire.
 */
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// The acquire calls a jig's sampler makes: each runs the host's acquire on the native jig with
    /// the options' prompt and keywords, keeps the drag status, and maps it to the result's status
    /// (a keyword status gives Keyword with the keyword's global name).
    /// </summary>
    public sealed partial class JigPrompts
    {
        public unsafe PromptPointResult AcquirePoint(JigPromptPointOptions options)
        {
            GcGePoint3d point;
            // The host fills point through the pointer. The result starts with status Other and a
            // null string, and Finish replaces that status later.
            GcEdJig.DragStatus status = Prepare(options)->acquirePoint(&point);
            return Finish(options, status, new PromptPointResult(PromptStatus.Other, null, new Point3d(point.x, point.y, point.z)));
        }

        public unsafe PromptResult AcquireString(JigPromptStringOptions options)
        {
            var text = new InputTextBuffer();
            // The host writes into text's own storage, with 256 passed as the capacity of that
            // buffer.
            GcEdJig.DragStatus status = Prepare(options)->acquireString((char*)&text, 256);
            // new string(char*) reads from the start of the buffer up to the first null character.
            return Finish(options, status, new PromptResult(PromptStatus.Other, new string((char*)&text)));
        }

        public unsafe PromptDoubleResult AcquireAngle(JigPromptAngleOptions options)
        {
            // Starts at 0, which is the value the result carries if the host leaves it unwritten.
            double angle = 0;
            GcEdJig.DragStatus status = Prepare(options)->acquireAngle(&angle);
            return Finish(options, status, new PromptDoubleResult(PromptStatus.Other, null, angle));
        }

        public unsafe PromptDoubleResult AcquireDistance(JigPromptDistanceOptions options)
        {
            double distance = 0;
            GcEdJig.DragStatus status = Prepare(options)->acquireDist(&distance);
            return Finish(options, status, new PromptDoubleResult(PromptStatus.Other, null, distance));
        }

        private unsafe GcEdJig* Prepare(JigPromptOptions options)
        {
            GcEdJig* jig = mpJig.GetImpObj();
            // Only global names are sent, joined by single spaces. For example, keywords with
            // global names Line and Arc give "Line Arc".
            var keywords = new System.Collections.Generic.List<string>();
            foreach (Keyword keyword in options.Keywords)
                keywords.Add(keyword.GlobalName);
            jig->setDispPrompt(options.FormatPrompt());
            jig->setKeywordList(string.Join(" ", keywords));
            return jig;
        }

        private T Finish<T>(JigPromptOptions options, GcEdJig.DragStatus status, T result) where T : PromptResult
        {
            mDragStatus = status;
            // CalculateResult runs first, so the keyword mapping below sees the status that the
            // options chose.
            options.CalculateResult(status, result);
            // A keyword's index is its status's offset from kKW1. For example, kKW1 + 1 gives 1,
            // and the second keyword's global name replaces StringResult. The count check stops an
            // index past the list.
            int keyword = status - GcEdJig.DragStatus.kKW1;
            if (result.Status == PromptStatus.Keyword && keyword < options.Keywords.Count)
                result.StringResult = options.Keywords[keyword].GlobalName;
            mResult = result;
            return result;
        }
    }
}
