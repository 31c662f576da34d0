using System;

namespace Solvania.Renvevel.ApplicationServices
{
    /// <summary>Walks the host's recently opened documents over a native iterator.</summary>
    internal partial class RecentDocumentIterator
    {
        internal unsafe RecentDocumentIterator(GcApRecentDocumentIterator* iterator, bool autoDelete)
            : base((IntPtr)iterator, autoDelete)
        {
            m_bBeforeFirst = true;
        }

        public unsafe object Current
        {
            get
            {
                GcApRecentDocumentIterator* iterator = GetImpObj();
                if (m_bBeforeFirst || iterator->done())
                    throw new InvalidOperationException();
                return new RecentDocument(iterator->document());
            }
        }

        /// <summary>The first call stands on the first document; false past the last one.</summary>
        public unsafe bool MoveNext()
        {
            if (m_bBeforeFirst)
                m_bBeforeFirst = false;
            else
                GetImpObj()->step();
            return !GetImpObj()->done();
        }

        public unsafe void Reset()
        {
            GetImpObj()->reset();
            m_bBeforeFirst = true;
        }
    }
}
