/*
 * Pairs a View with update flags. The public constructor leaves View null and the flags at their
 * default value, while the internal one sets both.
 */
using System;

namespace Solvania.Renvevel.GraphicsSystem
{
    public sealed class ViewUpdateEventArgs : EventArgs
    {
        private View m_view;
        private ViewUpdateFlags m_flags;

        public ViewUpdateEventArgs()
        {
            m_view = null;
        }

        internal ViewUpdateEventArgs(View view, ViewUpdateFlags flags)
        {
            m_view = view;
            m_flags = flags;
        }
        
        public ViewUpdateFlags viewUpdateFlags => m_flags;

        public View View => m_view;
    }
}
