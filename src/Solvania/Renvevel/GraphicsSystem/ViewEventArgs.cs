/*
 * Carries one View. The public constructor leaves View null, so only the internal constructor
 * supplies an actual view.
 */
using System;

namespace Solvania.Renvevel.GraphicsSystem
{
    public sealed class ViewEventArgs : EventArgs
    {
        private View m_view;

        public ViewEventArgs()
        {
            m_view = null;
        }

        internal ViewEventArgs(View view)
        {
            m_view = view;
        }
        
        public View View => m_view;
    }
}
