using System;

namespace Solvania.Renvevel.ApplicationServices.Core
{
    public abstract partial class Application
    {
        /// <summary>
        /// Starts the application layer: the program's synchronization context is installed on
        /// the host's thread for as long as the layer runs.
        /// </summary>
        internal static void Initialize()
        {
            if (m_syncScope == null)
            {
                m_syncScope = new Solvania.Renvevel.Runtime.SynchronizationContext.Scope();
            }
        }

        /// <summary>Stops the application layer: the context that was current before comes back.</summary>
        internal static void CleanUp()
        {
            if (m_syncScope != null)
            {
                m_syncScope.Dispose();
                m_syncScope = null;
            }
        }

        internal static void OnIdle() => throw new NotImplementedException("see issue: Application, extraction and profile events; idle, modal and message hooks; dialog settings");

        internal static void OnModal(bool enterModal) => throw new NotImplementedException("see issue: Application, extraction and profile events; idle, modal and message hooks; dialog settings");

        internal static unsafe int OnPreTranslateMessage(tagMSG* msg) => throw new NotImplementedException("see issue: Application, extraction and profile events; idle, modal and message hooks; dialog settings");

        private static void OnModalWindow_Initialized(object sender, EventArgs e) => throw new NotImplementedException("see issue: Application, extraction and profile events; idle, modal and message hooks; dialog settings");

        private static void reactorAddRef(int eventBit) => throw new NotImplementedException("see issue: Application, extraction and profile events; idle, modal and message hooks; dialog settings");

        private static void reactorRelease(int eventBit) => throw new NotImplementedException("see issue: Application, extraction and profile events; idle, modal and message hooks; dialog settings");

        private static void extractorReactorAddRef(int eventBit) => throw new NotImplementedException("see issue: Application, extraction and profile events; idle, modal and message hooks; dialog settings");
    }
}
