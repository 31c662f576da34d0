using System;
using System.Security.Permissions;
using System.Windows.Forms;
using Valrolio.Quavirel.Geometry;
using Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.Runtime
{
	/// <summary>
	/// This condition specifies that the specified environment variable must
	/// exist and have the specified value for the method to pass.
	/// If the environment variable does not exist or does not have the
	/// specified value, then core.dll will invoke another assembly entry point
	/// with the method GcCore_InvokeCSharpMethod defined as follows:
	/// </summary>
	/// <example>
	/// <code lang="C#">
	/// [EnvVarExistsConditionAttribute("ComputerName", "WORKSTATION2")]
	/// [CallableFunctionAttribute(GCCORE_VERSION_NUMBER, GCCORE_VERSION_MINOR_NUMBER, "GetTrans")]
	/// static public void GetTrans (ResultBuffer argbuf)
	/// { ... }
	/// </code>
	/// </example>
	/// <remarks>
	/// The GcCSharpMethod function that invokes the method underlying the condition must have type GcCondition.
	/// </remarks>
	/// <see cref="CallableFunctionAttribute"/>
	/// <see cref="FileExistsConditionAttribute"/>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple=true, Inherited=false)]
	public sealed partial class EnvVarExistsConditionAttribute: Attribute, ICondition
	{
		private string m_varName;
		private string m_varValue;

		/// <summary>
		/// Initializes a new instance of the EnvVarExistsConditionAttribute class.
		/// </summary>
		/// <param name="varName">The name of the environment variable</param>
		/// <param name="varValue">The expected value of the environment variable</param>
		public EnvVarExistsConditionAttribute(string varName, string varValue)
		{
			// Both strings are stored unchanged; matching is done by whatever evaluates the
			// condition.
			m_varName = varName;
			m_varValue = varValue;
		}
	}
}
