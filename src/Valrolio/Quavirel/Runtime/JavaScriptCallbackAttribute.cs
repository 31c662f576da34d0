using System;
using System.Security.Permissions;
using System.Windows.Forms;
using Valrolio.Quavirel.Geometry;
using Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.Runtime
{
	/// <summary>
	/// This method attribute indicates that this method can be called
	/// from a JavaScript event handler specified in a
	/// dialog control file as follows:
	/// 
	/// </summary>
	/// <example>
	/// <code>
	/// [JavaScriptCallbackAttribute("MyFunction")]
	/// static void Test (string text)
	/// { ... }
	/// </code>
	/// Do not include a ';' after the attibute.
	/// <code>
	/// function OnOK()
	/// {
	///	var value = text.value;
	///	lib.MyFunction(value);
	///	done(true);
	/// }
	/// </code>
	/// </example>
	/// <see cref="JavaScriptLibraryAttribute"/>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple=true, Inherited=false)]
	public sealed class JavaScriptCallbackAttribute: Attribute, IJavaScriptCallable
	{
		/// <summary>
		/// Initializes a new instance of the JavaScriptCallbackAttribute class, using an entry point.
		/// </summary>
		/// <param name="entryPoint">Entry point name of the JavaScript function callback</param>
		/// <exception cref="Exception">Not Supported</exception>
		public JavaScriptCallbackAttribute(string entryPoint)
		{
			// Throws NotImplementedYet, so applying this attribute fails when it is read through
			// reflection.
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Entry point of the JavaScript function callback.
		/// </summary>
		/// <exception cref="Exception">Not Supported</exception>
		public string EntryPoint
		{
			// Throws NotImplementedYet on every read.
			get { throw new Exception(ErrorStatus.NotImplementedYet); }
		}
	}
}
