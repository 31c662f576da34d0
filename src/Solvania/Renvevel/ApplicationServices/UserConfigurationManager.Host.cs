using System;
using System.Collections.Generic;

namespace Solvania.Renvevel.ApplicationServices
{
public sealed partial class UserConfigurationManager
{
	/// <summary>The one manager the application keeps; nothing is attached until a handler is.</summary>
	internal static UserConfigurationManager Create()
	{
		return new UserConfigurationManager();
	}

	/// <summary>
	/// The section of the current profile where a dialog keeps its settings: "Dialogs/" and
	/// the dialog class's ConfigurationSectionName, or its full type name without one.
	/// </summary>
	internal IConfigurationSection OpenDialogSection(System.Windows.Window dialog)
	{
		return OpenSection("Dialogs/" + DialogSectionName(dialog.GetType()));
	}

	internal static string DialogSectionName(Type dialogType)
	{
		var name = (ConfigurationSectionNameAttribute)Attribute.GetCustomAttribute(dialogType, typeof(ConfigurationSectionNameAttribute));
		return name != null ? name.Name : dialogType.FullName;
	}

	/// <summary>A section of the host's current profile, by path.</summary>
	internal unsafe IConfigurationSection OpenSection(string path)
	{
		return new ProfileSection(GcApProfileManager.gcapProfileManager()->OpenSection(path));
	}

	/// <summary>
	/// Turns a profile event on: the native profile reactor is made and registered with the
	/// host when the first event needs it.
	/// </summary>
	private unsafe void reactorAddRef(int eventBit)
	{
		if (m_profileMgrReactor == null)
		{
			m_profileMgrReactor = CProfileMgrReactorImpl.Create(this);
			GcApProfileManager.gcapProfileManager()->addReactor(&m_profileMgrReactor->m_base);
		}
		m_profileMgrReactor->m_events |= eventBit;
	}

	/// <summary>Turns a profile event off; with none left on, the reactor is unregistered and released.</summary>
	private unsafe void reactorRelease(int eventBit)
	{
		if (m_profileMgrReactor != null && (m_profileMgrReactor->m_events &= ~eventBit) == 0)
		{
			GcApProfileManager.gcapProfileManager()->removeReactor(&m_profileMgrReactor->m_base);
			Module1.gcrxRelease(m_profileMgrReactor);
			m_profileMgrReactor = null;
		}
	}

	/// <summary>A section open on the host's profile store until it is closed.</summary>
	private sealed class ProfileSection : IConfigurationSection
	{
		private Dictionary<string, object> m_properties;

		public ProfileSection(Dictionary<string, object> properties)
		{
			m_properties = properties;
		}

		public void WriteProperty(string name, object value)
		{
			Properties[name] = value;
		}

		public object ReadProperty(string name, object defaultValue)
		{
			return Properties.TryGetValue(name, out object value) ? value : defaultValue;
		}

		public void Close()
		{
			m_properties = null;
		}

		private Dictionary<string, object> Properties => m_properties ?? throw new ObjectDisposedException(nameof(IConfigurationSection));
	}
}

/// <summary>A section of the user configuration: named properties, closed when done.</summary>
public interface IConfigurationSection
{
	void WriteProperty(string name, object value);

	/// <summary>The value written under name, or defaultValue when there is none.</summary>
	object ReadProperty(string name, object defaultValue);

	void Close();
}
}
