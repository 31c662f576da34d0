namespace Solvania.Renvevel.ApplicationServices
{
  /// <summary>
  /// Walks the host's open documents in the order they were opened, over a native document
  /// iterator; each yields the DocumentManager's Document for that native document.
  /// </summary>
  internal partial class DocumentIterator
  {
    internal unsafe DocumentIterator()
    {
      m_DocIter = GcApDocManager.gcDocManagerPtr()->newGcApDocumentIterator();
      m_bBeforeFirst = true;
    }

    public unsafe Document Current
    {
      get
      {
        GcApDocument* document = m_DocIter->document();
        return Core.Application.DocumentManager.LookupDocument(document);
      }
    }

    /// <summary>The first call stands on the first document; false past the last one.</summary>
    public unsafe bool MoveNext()
    {
      if (m_bBeforeFirst)
        m_bBeforeFirst = false;
      else
        m_DocIter->step();
      return !m_DocIter->done();
    }

    /// <summary>Starts over with a new native iterator.</summary>
    public unsafe void Reset()
    {
      ReleaseIterator();
      m_DocIter = GcApDocManager.gcDocManagerPtr()->newGcApDocumentIterator();
      m_bBeforeFirst = true;
    }

    /// <summary>Deletes the native iterator once.</summary>
    private unsafe void ReleaseIterator()
    {
      if (m_DocIter != null)
      {
        Module1.delete(m_DocIter, (ulong)sizeof(GcApDocumentIterator));
        m_DocIter = null;
      }
    }
  }
}
