using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed partial class DocumentLock
    {
        private void removeLock() => throw new NotImplementedException("see issue: Documents: the document manager and its events");
    }
}
