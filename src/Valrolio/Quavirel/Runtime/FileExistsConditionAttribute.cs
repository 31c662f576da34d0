using System;
using System.Security.Permissions;
using System.Windows.Forms;
using Valrolio.Quavirel.Geometry;
using Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.Runtime
{
	/// <summary>
	/// This condition specifies that the specified file must
	/// exist for the method to pass. If the file does not exist
	/// then core.dll will invoke another assembly entry point
	/// with the method GcCore_InvokeCSharpMethod defined as follows:
	/// </summary>
	/// <example>
	/// <code>
	/// [FileExistsConditionAttribute("$(ProgramFiles)\Microsoft Office\Office10\excel.edl", GCCORE_VERSION_NUMBER)]
	/// static public void ExcelPopup (ResultBuffer argbuf)
	/// { ... }
	/// </code>
	/// </example>
	/// <remarks>
	/// The GcCSharpMethod function that invokes the method underlying the condition must have type GcCondition.
	/// </remarks>
	/// <see cref="CallableFunctionAttribute"/>
	/// <see cref="EnvVarExistsConditionAttribute"/>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple=true, Inherited=false)]
	public sealed partial class FileExistsConditionAttribute: Attribute, ICondition
	{
		private string m_fileName;

		/// <summary>
		/// Initializes a new instance of the FileExistsConditionAttribute class.
		/// </summary>
		/// <param name="fileName">The name of the file</param>
		public FileExistsConditionAttribute(string fileName)
		{
			// Stored unchanged; any expansion of placeholders such as $(ProgramFiles) is left to
			// whatever evaluates the condition.
			m_fileName = fileName;
		}
	}
}
