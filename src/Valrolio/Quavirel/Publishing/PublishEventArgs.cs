using System;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.ApplicationServices;
using Valrolio.Quavirel.PlottingServices;

namespace Valrolio.Quavirel.Publishing
{
	/// <summary>
	/// Contains the data/parameters that are provided to the event handlers/callbacks of the PublishEvents class.
	/// </summary>
	/// <see cref="PublishSheetEventArgs"/>
	/// <see cref="PublishEntityEventArgs"/>
	public class PublishEventArgs: EventArgs
	{
		private string m_dwfpassword;
		private string m_dwffilename;
		private bool m_ismultisheetdwf;
		private string m_temporarydwffilename;

		/// <summary>
		/// Default state: null names and password, single-sheet.
		/// </summary>
		internal PublishEventArgs()
		{
			m_dwfpassword = null;
			m_dwffilename = null;
			m_ismultisheetdwf = false;
			m_temporarydwffilename = null;
		}

		internal PublishEventArgs(
			string dwfpassword,
			string dwffilename,
			[MarshalAs(UnmanagedType.U1)] bool ismultisheetdwf,
			string temporarydwffilename
		)
		{
			m_dwfpassword = dwfpassword;
			m_dwffilename = dwffilename;
			m_ismultisheetdwf = ismultisheetdwf;
			m_temporarydwffilename = temporarydwffilename;
		}


		/// <summary>
		/// Is it a multiple sheet or a signle sheet DWF
		/// </summary>
		/// <value>Multiple or single sheet DWF</value>
		public bool IsMultiSheetDwf
		{
			get { return m_ismultisheetdwf; }
		}

		/// <summary>
		/// DWF password.
		/// </summary>
		/// <value>DWF password.</value>
		public string DwfPassword
		{
			get { return m_dwfpassword; }
		}

		/// <summary>
		/// Temporary DWF filename.
		/// </summary>
		/// <value>Temporary DWF filename.</value>
		public string TemporaryDwfFileName
		{
			get { return m_temporarydwffilename; }
		}

		/// <summary>
		/// The DWF filename.
		/// </summary>
		/// <value>The DWF filename.</value>
		public string DwfFileName
		{
			get { return m_dwffilename; }
		}
	}
}
