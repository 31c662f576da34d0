namespace Solvania.Renvevel.ApplicationServices
{
    public sealed partial class DocumentLock
    {
        /// <summary>Unlocks the document with the host once; a later call does nothing.</summary>
        private unsafe void removeLock()
        {
            if (m_pDoc != null)
            {
                Module1.gcapUnlockDocument(m_pDoc.GetImpObj());
                m_pDoc = null;
            }
        }
    }
}
