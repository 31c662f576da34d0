using System;

namespace Solvania.Renvevel.ApplicationServices
{
    internal partial class RecentDocumentIterator
    {
        public object Current => throw new NotImplementedException("see issue: Units, system variables, recent documents, long transactions, windows and the rest");

        public bool MoveNext() => throw new NotImplementedException("see issue: Units, system variables, recent documents, long transactions, windows and the rest");

        public void Reset() => throw new NotImplementedException("see issue: Units, system variables, recent documents, long transactions, windows and the rest");
    }
}
