using System;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.PlottingServices;

namespace Valrolio.Quavirel.Publishing
{
	/// <summary>
	/// Represents parameters provided to the callback when an aggregated DWF is about to be created.
	/// </summary>
	public class BeginAggregationEventArgs: EventArgs
	{
		private string m_dwfpassword;
		private string m_dwffilename;
		private PlotLogger m_plotlogger;
		private IntPtr m_pPublishAggregationInfo;

		/// <summary>
		/// Only valid for a non-zero aggregation-info pointer; the parameterless constructor stores
		/// zero.
		/// </summary>
		private unsafe GcPublishAggregationInfo * GetImpObj()
		{
			return (GcPublishAggregationInfo *)m_pPublishAggregationInfo.ToPointer();
		}

		/// <summary>
		/// Default state: no password, filename or logger, and a zero native pointer.
		/// </summary>
		internal unsafe BeginAggregationEventArgs()
		{
			m_dwfpassword = null;
			m_dwffilename = null;
			m_plotlogger = null;
			m_pPublishAggregationInfo = IntPtr.Zero;
		}

		/// <summary>
		/// The native pointer is kept as given and must remain valid while this object is in use.
		/// </summary>
		internal BeginAggregationEventArgs(
			IntPtr publishAggregationInfo,
			string dwfpassword,
			string dwffilename,
			PlotLogger plotlogger
		)
		{
			m_dwfpassword = dwfpassword;
			m_dwffilename = dwffilename;
			m_plotlogger = plotlogger;
			m_pPublishAggregationInfo = publishAggregationInfo;
		}

		/// <summary>
		/// Adds to the list of global properties that are associated with the aggregated DWF.
		/// </summary>
		/// <param name="properties">An EPlotProperties structure that contains the global properties. Each of the EPlotProperty structures contained within the specified EPlotProperties structure can specify if the global property should be added to the head of the object model property list or the last entry in the head of the object model property list. If none is specified, the default is the last entry.</param>
		[Obsolete("This API will be removed in a future release.")]
		public void AddGlobalPropertyRange(EPlotProperty properties)
		{
			return;
		}

		/// <summary>
		/// Adds to the list of global properties that are associated with the aggregated DWF.
		/// </summary>
		/// <param name="properties">An collection of EPlotProperties structures that contains the global properties. Each of the EPlotProperty structures contained within the specified EPlotProperties structure can specify if the global property should be added to the head of the object model property list or the last entry in the head of the object model property list. If none is specified, the default is the last entry.</param>
		/// <exception cref="Exception">E_NOTIMPL</exception>
		public void AddGlobalPropertyRange(EPlotProperty[] properties)
		{
			throw new Valrolio.Quavirel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Adds to the list of global resources that are referenced by the aggregated DWF.
		/// </summary>
		/// <param name="resources">An EPlotResources structure that contains the global resources.</param>
		[Obsolete("This API will be removed in a future release.")]
		public void AddGlobalResourceRange(EPlotResource resources)
		{
			return;
		}

		/// <summary>
		/// Adds to the list of global resources that are referenced by the aggregated DWF.
		/// </summary>
		/// <param name="resources">An EPlotResources structure that contains the global resources.</param>
		public void AddGlobalResourceRange(EPlotResource[] resources)
		{
			throw new Valrolio.Quavirel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// The aggregated DWF password.
		/// </summary>
		/// <value>Gets the aggregated DWF password.</value>
		public string DwfPassword
		{
			get { return m_dwfpassword; }
		}

		/// <summary>
		/// The aggregated DWF filename.
		/// </summary>
		/// <value>Gets the aggregated DWF filename.</value>
		public string DwfFileName
		{
			get { return m_dwffilename; }
		}

		/// <summary>
		/// The Plot logger.
		/// </summary>
		/// <value>Gets the Plot logger.</value>
		public PlotLogger PlotLogger
		{
			get { return m_plotlogger; }
		}
	}
}
