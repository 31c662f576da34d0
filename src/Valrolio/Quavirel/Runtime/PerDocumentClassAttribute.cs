using System;
using System.Security.Permissions;
using System.Windows.Forms;
using Valrolio.Quavirel.Geometry;
using Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.Runtime
{
	/// <summary>
	/// Specifies that a type has per document data.
	/// </summary>
	/// <remarks>
	/// Only a single instance of the type is created per document.
	/// The type specified must have a static method with the following signature:
	/// <code>
	/// public void System.Reflection.MethodInfo CurrentDocumentMethod { get; set; }
	/// </code>
	/// This method is invoked whenever the current document changes, passing in a reference
	/// to the active drawing's instance of the type.
	/// </remarks>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true, Inherited=false)]
	public sealed class PerDocumentClassAttribute: Attribute
	{
		private Type m_type;

		/// <summary>
		/// Initializes a new instance of the PerDocumentClassAttribute class.
		/// </summary>
		/// <param name="name">The full name of the class to be instantiated. Example: "GrxDrawPerDoc.GrxDrawPerDocData"</param>
		public PerDocumentClassAttribute(Type name)
		{
			// The Type is stored as given; null is not rejected.
			m_type = name;
		}

		/// <summary>
		/// Returns the type.
		/// </summary>
		/// <value>The type.</value>
		public Type Type
		{
			get { return m_type; }
		}
	}
}
