namespace Solvania.Renvevel.GraphicsSystem
{
    public partial class Manager
    {
        /// <summary>
        /// Turns an event on: the native graphics reactor is made and registered with the host's
        /// manager when the first event needs it.
        /// </summary>
        private unsafe void reactorAddRef(int eventBit)
        {
            if (m_gsReactor == null)
            {
                m_gsReactor = CGsReactorImpl.Create(this);
                GetImpObj()->addReactor(&m_gsReactor->m_base);
            }
            m_gsReactor->m_events |= eventBit;
        }

        /// <summary>Turns an event off; with none left on, the reactor is unregistered and released.</summary>
        private unsafe void reactorRelease(int eventBit)
        {
            if (m_gsReactor != null && (m_gsReactor->m_events &= ~eventBit) == 0)
            {
                GetImpObj()->removeReactor(&m_gsReactor->m_base);
                Module1.gcrxRelease(m_gsReactor);
                m_gsReactor = null;
            }
        }

        /// <summary>Gives a graphics kernel back to the host.</summary>
        internal static unsafe void ReleaseGraphicsKernel(GcGsGraphicsKernel* kernel)
        {
            GcGsManager.releaseGraphicsKernel(kernel);
        }
    }
}
