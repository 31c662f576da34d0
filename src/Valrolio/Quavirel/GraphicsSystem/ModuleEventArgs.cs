using System;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.GraphicsSystem
{
    /// <summary>
    /// This class defines an argument to be passed to the event handler of the View related events
    /// </summary>
    [Obsolete("This API will be removed in a future release.")]
    public sealed class ModuleEventArgs : EventArgs
    {
        internal ModuleEventArgs(GsModule m)
        {
            // The module is stored as given and fixed from here on.
            m_module = m;
        }

#region Properties

        /// <summary>
        /// This property returns the GsModule associated with the event
        /// </summary>
        public GsModule Module
        {
            get {
                return m_module;
            }
            // Only the current module is accepted. Any value the != operator treats as different
            // throws, so the setter can never change the module.
            set {
              if (value != m_module)
                {throw new Valrolio.Quavirel.Runtime.Exception();}
            }
        }
        #endregion

        private GsModule m_module;
    }
}
