namespace Solvania.Renvevel.GraphicsSystem
{
    public partial class GsModule
    {
        /// <summary>
        /// Turns an event on: the module's native reactor is made and registered with the host's
        /// module when the first event needs it.
        /// </summary>
        private unsafe void addEvent(int eventBit)
        {
            if (m_reactor == null)
            {
                m_reactor = RentaRoGsReactor.Create(this);
                GetImpObj()->addReactor(&m_reactor->m_base);
            }
            m_reactor->m_events |= eventBit;
        }

        /// <summary>Turns an event off; with none left on, the reactor is unregistered and released.</summary>
        private unsafe void removeEvent(int eventBit)
        {
            if (m_reactor != null && (m_reactor->m_events &= ~eventBit) == 0)
            {
                GetImpObj()->removeReactor(&m_reactor->m_base);
                Module1.gcrxRelease(m_reactor);
                m_reactor = null;
            }
        }
    }
}
