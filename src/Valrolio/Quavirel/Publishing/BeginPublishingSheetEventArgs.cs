using System;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.PlottingServices;
using Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.Publishing
{
	/// <summary>
	/// Represents parameters provided to the publishSheet callbacks.
	/// </summary>
	/// <see cref="IPublishAllSheetsExecute.BeginPublishingAllSheets" />
	public class BeginPublishingSheetEventArgs: EventArgs
	{
		private PlotLogger m_plotlogger;
		private DsdEntry m_dsdentry;
		private string m_uniqueid;

		/// <summary>
		/// All fields start null; a handler must check before use.
		/// </summary>
		internal BeginPublishingSheetEventArgs()
		{
			m_plotlogger = null;
			m_dsdentry = null;
			m_uniqueid = null;
		}

		internal BeginPublishingSheetEventArgs(
			PlotLogger plotlogger,
			DsdEntry dsdentry,
			string uniqueid
		)
		{
			m_plotlogger = plotlogger;
			m_dsdentry = dsdentry;
			m_uniqueid = uniqueid;
		}

		/// <summary>
		/// The Plot logger.
		/// </summary>
		/// <value>Gets the Plot logger.</value>
		public PlotLogger PlotLogger
		{
			get { return m_plotlogger; }
		}

		/// <summary>
		/// The unique identifier for the entity within the DWF
		/// </summary>
		/// <value>Gets the unique identifier for the entity within the DWF.</value>
		public string UniqueId
		{
			get { return m_uniqueid; }
		}

		/// <summary>
		/// The DSD entry.
		/// </summary>
		/// <value>Gets the DSD entry.</value>
		public DsdEntry DsdEntry
		{
			get { return m_dsdentry; }
		}
	}
}
