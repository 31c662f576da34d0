/*
 * Event data that names the GsModule involved. The Module setter never changes the value: it
 * accepts only the same instance and throws for any other.
 */
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.GraphicsSystem
{
    public sealed class ModuleEventArgs : System.EventArgs
    {
        private GsModule m_module;

        internal ModuleEventArgs(GsModule m)
        {
            m_module = m;
        }

        public GsModule Module
        {
            get => m_module;
            set
            {
                if (!ReferenceEquals(value, m_module))
                    throw new Exception();
            }
        }
    }
}
