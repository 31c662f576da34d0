namespace Solvania.Renvevel.ApplicationServices
{
    /// <summary>
    /// An open drawing: the managed side of one native document of the host. The document
    /// manager makes one per native document and hands the same object out for it.
    /// </summary>
    public sealed class Document
    {
        private readonly unsafe GcApDocument* m_pImpObj;

        internal unsafe Document(GcApDocument* pImpObj)
        {
            m_pImpObj = pImpObj;
        }

        internal unsafe GcApDocument* GetImpObj()
        {
            return m_pImpObj;
        }
    }
}
