using System;

namespace Solvania.Renvevel.EditorInput
{
    public sealed partial class EditorUserInteraction
    {
        private void DisposeInternal() => throw new NotImplementedException("see issue: Selection sets, selection and input-point event data");
    }
}
