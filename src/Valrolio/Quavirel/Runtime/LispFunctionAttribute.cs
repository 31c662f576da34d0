/*
 * Marks a method, possibly several times, with a global Lisp name and an optional localized name
 * id, help file and help topic. Through ICommandLineCallable it reports the Defun flag, no group
 * name and no context-menu extension type.
 */
using System;
using System.Runtime.CompilerServices;

namespace Valrolio.Quavirel.Runtime
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public sealed class LispFunctionAttribute : Attribute, ICommandLineCallable
    {
		private string m_globalName;
		private string m_localizedNameId;
		private string m_helpFileName;
		private string m_helpTopic;

		/// <summary>
		/// Explicit interface members can be read only through an ICommandLineCallable reference,
		/// not directly on the attribute.
		/// </summary>
		Type ICommandLineCallable.ContextMenuExtensionType
		{
			get
			{
				return null;
			}
		}

		CommandFlags ICommandLineCallable.Flags
		{
			get
			{
				// The flag is fixed at Defun whatever constructor was used.
				return CommandFlags.Defun;
			}
		}

		string ICommandLineCallable.GroupName
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// The shorter constructors below fill the missing values with null. For example,
		/// LispFunctionAttribute("foo") leaves LocalizedNameId, HelpFileName and HelpTopic null.
		/// </summary>
		public LispFunctionAttribute (string globalName, string localizedNameId, string helpFileName, string helpTopic) {
			m_globalName = globalName;
			m_localizedNameId = localizedNameId;
			m_helpFileName = helpFileName;
			m_helpTopic = helpTopic;
        }

		public LispFunctionAttribute (string globalName, string localizedNameId, string helpTopic) {
			m_globalName = globalName;
			m_localizedNameId = localizedNameId;
			m_helpFileName = null;
			m_helpTopic = helpTopic;
        }

		public LispFunctionAttribute (string globalName, string localizedNameId)
		{
			m_globalName = globalName;
			m_localizedNameId = localizedNameId;
			m_helpFileName = null;
			m_helpTopic = null;
        }

		public LispFunctionAttribute (string globalName)
		{
			m_globalName = globalName;
			m_localizedNameId = null;
			m_helpFileName = null;
			m_helpTopic = null;
        }

		public string GlobalName
		{
			get
			{
				return m_globalName;
			}
		}
		public string HelpFileName
		{
			get
			{
				return m_helpFileName;
			}
		}
		public string HelpTopic
		{
			get
			{
				return m_helpTopic;
			}
		}
		public string LocalizedNameId
		{
			get
			{
				return m_localizedNameId;
			}
		}
	}
}
