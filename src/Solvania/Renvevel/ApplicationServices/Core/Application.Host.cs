using System;

namespace Solvania.Renvevel.ApplicationServices.Core
{
    public abstract partial class Application
    {
        private static GcIdleFunctionPtr m_idleHook;
        private static GcModalFunctionPtr m_modalHook;
        private static GcFilterWinMsgFunctionPtr m_messageHook;

        /// <summary>
        /// Starts the application layer: the program's synchronization context is installed on
        /// the host's thread, and the host's idle, modal and message hooks lead to the glue.
        /// </summary>
        internal static unsafe void Initialize()
        {
            if (m_syncScope != null)
            {
                return;
            }
            m_syncScope = new Solvania.Renvevel.Runtime.SynchronizationContext.Scope();
            m_idleHook = Module1.RaiseIdle;
            m_modalHook = Module1.RaiseModal;
            m_messageHook = Module1.PreTranslateMessage;
            Module1.gcedRegisterIdle(m_idleHook);
            Module1.gcedRegisterModal(m_modalHook);
            Module1.gcedRegisterFilterWinMsg(m_messageHook);
        }

        /// <summary>
        /// Stops the application layer: the hooks are removed and the context that was current
        /// before comes back.
        /// </summary>
        internal static void CleanUp()
        {
            if (m_syncScope == null)
            {
                return;
            }
            Module1.gcedRemoveIdle(m_idleHook);
            Module1.gcedRemoveModal(m_modalHook);
            Module1.gcedRemoveFilterWinMsg(m_messageHook);
            m_syncScope.Dispose();
            m_syncScope = null;
        }

        /// <summary>Raised when the host has nothing to do.</summary>
        public static event EventHandler Idle
        {
            add
            {
                m_pIdleEvent = (EventHandler)Delegate.Combine(m_pIdleEvent, value);
            }
            remove
            {
                m_pIdleEvent = (EventHandler)Delegate.Remove(m_pIdleEvent, value);
            }
        }

        internal static void OnIdle()
        {
            if (m_pIdleEvent != null)
            {
                raise_Idle(null, new EventArgs());
            }
        }

        internal static void OnModal(bool enterModal)
        {
            if (enterModal)
            {
                raise_EnterModal(null, EventArgs.Empty);
            }
            else
            {
                raise_LeaveModal(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Offers a message of the host's message loop to the PreTranslateMessage handlers;
        /// returns 1 when one of them handled it.
        /// </summary>
        internal static unsafe int OnPreTranslateMessage(tagMSG* msg)
        {
            if (m_pPreTranslateMessageEvent == null)
            {
                return 0;
            }
            // The managed MSG has the native message's layout, so it is read straight from it.
            var args = new PreTranslateMessageEventArgs((System.Windows.Interop.MSG)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)msg, typeof(System.Windows.Interop.MSG)));
            m_pPreTranslateMessageEvent(null, args);
            return args.Handled ? 1 : 0;
        }

        /// <summary>
        /// Puts a window where it was when it last closed: the bounds (device-independent units)
        /// that OnModalWindow_Closed saved in its dialog section, if any.
        /// </summary>
        private static void OnModalWindow_Initialized(object sender, EventArgs e)
        {
            System.Windows.Window win = sender as System.Windows.Window;
            if (win is null)
            {
                return;
            }
            IConfigurationSection section = m_userConfigMan.OpenDialogSection(win);
            if (section is null)
            {
                return;
            }
            try
            {
                if (section.ReadProperty("Bounds", System.Windows.Rect.Empty) is System.Windows.Rect bounds && !bounds.IsEmpty)
                {
                    win.Left = bounds.Left;
                    win.Top = bounds.Top;
                    win.Width = bounds.Width;
                    win.Height = bounds.Height;
                }
            }
            finally
            {
                section.Close();
            }
        }

        /// <summary>
        /// Turns an application event on: the native application reactor is made and registered
        /// with the host when the first event needs it. Turning an event on twice changes nothing.
        /// </summary>
        private static unsafe void reactorAddRef(int eventBit)
        {
            if (m_appReactor == null)
            {
                m_appReactor = CApplicationReactorImpl.Create();
                GcEditor.gcedEditor()->addReactor(&m_appReactor->m_base);
            }
            m_appReactor->m_events |= eventBit;
        }

        /// <summary>
        /// Turns an application or extraction event off; the reactor that served it is
        /// unregistered and released when no event of it is left on.
        /// </summary>
        private static unsafe void reactorRelease(int eventBit)
        {
            if ((eventBit & (GcCoreMgd.Extractor_BeginExtraction | GcCoreMgd.Extractor_EndExtraction)) != 0)
            {
                if (m_pExtractorReactor != null && (m_pExtractorReactor->m_events &= ~eventBit) == 0)
                {
                    GcDwgExtractor.Extractor.removeReactor(&m_pExtractorReactor->m_base);
                    Module1.gcrxRelease(m_pExtractorReactor);
                    m_pExtractorReactor = null;
                }
                return;
            }
            if (m_appReactor != null && (m_appReactor->m_events &= ~eventBit) == 0)
            {
                GcEditor.gcedEditor()->removeReactor(&m_appReactor->m_base);
                Module1.gcrxRelease(m_appReactor);
                m_appReactor = null;
            }
        }

        /// <summary>Turns an extraction event on, making and registering the extractor reactor first.</summary>
        private static unsafe void extractorReactorAddRef(int eventBit)
        {
            if (m_pExtractorReactor == null)
            {
                m_pExtractorReactor = GcMgExtractorReactor.Create();
                GcDwgExtractor.Extractor.addReactor(&m_pExtractorReactor->m_base);
            }
            m_pExtractorReactor->m_events |= eventBit;
        }
    }
}
