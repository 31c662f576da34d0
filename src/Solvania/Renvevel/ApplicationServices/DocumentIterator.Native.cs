using System;

namespace Solvania.Renvevel.ApplicationServices
{
    internal partial class DocumentIterator
    {
        public Document Current => throw new NotImplementedException("see issue: Documents: the document manager and its events");

        public bool MoveNext() => throw new NotImplementedException("see issue: Documents: the document manager and its events");

        public void Reset() => throw new NotImplementedException("see issue: Documents: the document manager and its events");

        private void ReleaseIterator() => throw new NotImplementedException("see issue: Documents: the document manager and its events");
    }
}
