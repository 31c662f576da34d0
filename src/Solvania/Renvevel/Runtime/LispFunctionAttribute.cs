using System;
using System.Runtime.CompilerServices;
using System.Reflection;
using Solvania.Renvevel.ApplicationServices;

namespace Solvania.Renvevel.Runtime
{
    /// <summary>
    /// Custom Attribute used to declare a method that is to be exported
    /// as a LISP RXFunction.
    /// </summary>
    /// <remarks>
    /// <para>
    /// LispFunctionAttribute is allowed on Methods only, and more than one
    /// LispFunctionAttribute may be specified for any given method.
    /// </para>
    /// </remarks>
    /// <exclude/>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public sealed class LispFunctionAttribute : Attribute,ICommandLineCallable
    {
        /// <summary>
        /// These are set only in the constructors, and the properties below return them unchanged.
        /// </summary>
        private string m_globalName;
        private string m_localizedNameId;
        private string m_helpFileName;
        private string m_helpTopic;

        /// <summary>
        /// LISP functions never supply a context menu type or a group name. Flags is always Defun,
        /// whichever constructor was used.
        /// </summary>
        Type ICommandLineCallable.ContextMenuExtensionType => null;

        CommandFlags ICommandLineCallable.Flags => CommandFlags.Defun;

        string ICommandLineCallable.GroupName => null;

        /// <summary>
        /// Creates a new LispFunction.
        /// </summary>
        public LispFunctionAttribute(string globalName, string localizedNameId, string helpFileName, string helpTopic)
        {
            // Nothing checks globalName, so null or empty is stored as given.
            m_globalName = globalName;
            m_localizedNameId = localizedNameId;
            m_helpFileName = helpFileName;
            m_helpTopic = helpTopic;
        }

        /// <summary>
        /// Creates a new LispFunction.
        /// </summary>
        public LispFunctionAttribute(string globalName, string localizedNameId, string helpTopic)
        {
            // The overloads differ only in which fields stay null. Here the help topic is kept but
            // the help file is null.
            m_globalName = globalName;
            m_localizedNameId = localizedNameId;
            m_helpFileName = null;
            m_helpTopic = helpTopic;
        }

        /// <summary>
        /// Creates a new LispFunction.
        /// </summary>
        public LispFunctionAttribute(string globalName, string localizedNameId)
        {
            m_globalName = globalName;
            m_localizedNameId = localizedNameId;
            m_helpFileName = null;
            m_helpTopic = null;
        }

        /// <summary>
        /// Creates a new LispFunction.
        /// </summary>
        public LispFunctionAttribute(string globalName)
        {
            // Only the global name is set. The localized name id, help file and help topic are all
            // null.
            m_globalName = globalName;
            m_localizedNameId = null;
            m_helpFileName = null;
            m_helpTopic = null;
        }

        /// <summary>
		/// Return the RXFunction defined identifier
        /// </summary>
        public string GlobalName { get { return m_globalName; } }

		/// <summary>
		/// Return the RXFunction defined help topic file
		/// </summary>
		public string HelpFileName {
			get {
				return m_helpFileName;
			}
		}

		/// <summary>
		/// Return the help topic within the file
		/// </summary>
		public string HelpTopic { get { return m_helpTopic; } }

        /// <summary>
        /// Return the localized name identifier
        /// </summary>
        public string LocalizedNameId { get { return m_localizedNameId; } }
    }

    /// <summary>
    /// May be applied several times to one assembly, each naming one type. The type is stored
    /// unchecked, null included.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited=false)]
        public sealed class CommandClassAttribute : Attribute
    {
        private Type _type;

        public CommandClassAttribute(Type name)
        {
            _type = name;
        }

        public Type Type
        {
            get { return _type; }
        }
    }
}
