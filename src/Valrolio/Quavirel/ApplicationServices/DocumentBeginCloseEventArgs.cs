using System;
namespace Valrolio.Quavirel.ApplicationServices
{   
    /// <summary>
    /// This class defines a parameter to pass to any event handler for the event DocumentBeginClose
    /// </summary>
    public sealed class DocumentBeginCloseEventArgs : EventArgs
    {
        /// <summary>
        /// Warning: For internal use only
        /// </summary>
        /// <returns></returns>
        internal bool IsVetoed
        {
            // Read by the raiser after handlers run to learn whether any of them vetoed.
            get
            {
                return m_veto;
            }
        }

        /// <summary>
        /// A function which calls veto on the event. A veto operation may not always succeed.
        /// </summary>
        public void Veto()
        {
            // Any single handler's call is enough to set the veto. Nothing here clears it again.
            m_veto = true;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public DocumentBeginCloseEventArgs()
            : base()
        {
            // A bool already defaults to false. The assignment just makes the starting state
            // explicit.
            m_veto = false;
        }

        private bool m_veto;
    }
}
