using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);

    public delegate void SystemVariableChangingEventHandler(object sender, SystemVariableChangingEventArgs e);

    public delegate void PreTranslateMessageEventHandler(object sender, PreTranslateMessageEventArgs e);

    public delegate void BeginExtractionEventHandler(object sender, BeginExtractionEventArgs e);

    public delegate void EndExtractionEventHandler(object sender, EndExtractionEventArgs e);

    public delegate void LongTransactionEventHandler(object sender, LongTransactionEventArgs e);

    public delegate void ProfileEventHandler(object sender, ProfileEventArgs e);

    /// <summary>Makes the native context menu for a command's context-menu extension type.</summary>
    public unsafe delegate GcGi.GcEdUIContext* CreateContextMenuHandler(Type contextMenuExtensionType);

    public delegate void OnWpfLoadedHandler();

    public delegate void OnWinFormsLoadedHandler();

    /// <summary>Filters a WinForms message before it is dispatched; true when it was handled.</summary>
    public delegate bool FilterMessageWinFormsHandler(ref System.Windows.Forms.Message message);

    /// <summary>Pre-processes a WinForms message before it is translated; true when it was handled.</summary>
    public delegate bool PreProcessMessageWinFormsHandler(ref System.Windows.Forms.Message message);

    public delegate void EnableWinFormHandler(bool enable);

    public delegate void OnIdleWinFormsHandler();

    public delegate void ExecuteInApplicationContextCallback(object userData);

    /// <summary>Profile events carry the name of the profile concerned.</summary>
    public sealed class ProfileEventArgs : EventArgs
    {
        internal ProfileEventArgs(string profileName)
        {
            ProfileName = profileName;
        }

        public string ProfileName { get; }
    }

    public sealed class DocumentLockModeChangedEventArgs : EventArgs
    {
    }

    public sealed class DocumentLockModeWillChangeEventArgs : EventArgs
    {
    }
}
