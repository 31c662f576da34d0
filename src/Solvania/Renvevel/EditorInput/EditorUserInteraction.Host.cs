namespace Solvania.Renvevel.EditorInput
{
    public sealed partial class EditorUserInteraction
    {
        /// <summary>Holds the native interaction the host started; ending it releases that.</summary>
        internal unsafe EditorUserInteraction(GcMgUserInteraction* interaction)
        {
            m_pMgUI = interaction;
        }

        /// <summary>Releases the native interaction once; later calls do nothing.</summary>
        private unsafe void DisposeInternal()
        {
            if (m_pMgUI != null)
            {
                Module1.ReleaseUserInteraction(m_pMgUI, 1);
                m_pMgUI = null;
            }
        }
    }
}
