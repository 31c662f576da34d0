using System.Resources;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.Colors;
using Valrolio.Quavirel.DatabaseServices;


namespace Valrolio.Quavirel.Publishing
{
	/// <summary>
	/// The EPlotResource data type provides information regarding the EPlot resource
	/// to be published. The resource must have a role and a path.
	/// </summary>
	public sealed class EPlotResource
	{

		#region Constructors/Destructor
		/// <summary>
		/// Constructs a new empty EPlotResource object
		/// </summary>
		public EPlotResource()
		{
			m_role = null;
			m_mime = null;
			m_path = null;
		}

		/// <summary>
		/// Constructs a new EPlotResource object with the specified data members.
		/// </summary>
		/// <param name="role">role of the resource</param>
		/// <param name="mime">mime type of the resource</param>
		/// <param name="path">internal data zip path of the resource</param>
		public EPlotResource(string role, string mime, string path)
		{
			m_role = role;
			m_mime = mime;
			m_path = path;
		}
		#endregion

		#region Property Access Methods

		/// <summary>
		/// Property path
		/// </summary>
		/// <value>Gets/Sets property path.</value>
		public string Path
		{
			get
			{
				return m_path;
			}

			set
			{
				m_path = value;
			}
		}
		/// <summary>
		/// Property Mime
		/// </summary>
		/// <value>Gets/Sets property Mime.</value>
		public string Mime
		{
			get
			{
				return m_mime;
			}

			set
			{
				m_mime = value;
			}
		}

		/// <summary>
		/// Property Role
		/// </summary>
		/// <value>Gets/Sets property Role.</value>
		public string Role
		{
			get
			{
				return m_role;
			}

			set
			{
				m_role = value;
			}
		}
		#endregion

		#region Class Data
		private string m_role;
		private string m_mime;
		private string m_path;
		#endregion
	}
}
