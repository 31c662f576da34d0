using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed partial class UserConfigurationManager
    {
        /// <summary>The one manager the application keeps; nothing is attached until a handler is.</summary>
        internal static UserConfigurationManager Create()
        {
            return new UserConfigurationManager();
        }

        internal IConfigurationSection OpenDialogSection(System.Windows.Window dialog) => throw new NotImplementedException("see issue: Application, extraction and profile events; idle, modal and message hooks; dialog settings");

        private void reactorAddRef(int eventBit) => throw new NotImplementedException("see issue: Application, extraction and profile events; idle, modal and message hooks; dialog settings");

        private void reactorRelease(int eventBit) => throw new NotImplementedException("see issue: Application, extraction and profile events; idle, modal and message hooks; dialog settings");
    }

    /// <summary>A section of the user configuration: named properties, closed when done.</summary>
    public interface IConfigurationSection
    {
        void WriteProperty(string name, object value);

        object ReadProperty(string name, object defaultValue);

        void Close();
    }
}
