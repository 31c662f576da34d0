using System;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.PlottingServices;

namespace Valrolio.Quavirel.Publishing
{
	/// <summary>
	/// Represents parameters provided to
	/// the callback that allows client applications to publish meta-data for QUAVIREL layouts
	/// (drawings).  This object also exposes the method to be used to publish properties and resources.
	/// </summary>
	/// <see cref="IDwfPublishUI.PublishSheetGetData" />
	/// <see cref="IPublishUIExecute.PublishSheetGetData" />
	public class PublishSheetEventArgs: EventArgs
	{
		private DatabaseServices.PlotRotation m_plotrotation;
		private DatabaseServices.PlotPaperUnit m_plotpaperunit;
		private PlotLogger m_plotlogger;
		private DatabaseServices.PlotType m_plottype;
		private DatabaseServices.Database m_database;
		private DatabaseServices.ObjectId m_plotlayoutid;
		private DsdData m_dsddata;
		private IntPtr m_pDMMSheetReactorInfo;

		/// <summary>
		/// Leaves every field at its default; note that m_dsddata is never assigned by either
		/// constructor.
		/// </summary>
		internal PublishSheetEventArgs()
		{
		}

		/// <summary>
		/// The reactor pointer is kept as given and must remain valid during the callback.
		/// </summary>
		internal PublishSheetEventArgs(
			IntPtr dmmSheetReactorInfo,
			DatabaseServices.PlotRotation plotrotation,
			DatabaseServices.PlotPaperUnit plotpaperunit,
			PlotLogger plotlogger,
			DatabaseServices.PlotType plottype,
			DatabaseServices.Database database,
			DatabaseServices.ObjectId plotlayoutid
		)
		{
			m_pDMMSheetReactorInfo = dmmSheetReactorInfo;
			m_plotrotation = plotrotation;
			m_plotpaperunit = plotpaperunit;
			m_plotlogger = plotlogger;
			m_plottype = plottype;
			m_database = database;
			m_plotlayoutid = plotlayoutid;
		}

		/// <summary>
		/// Used to publish a property range of properties to be associated with the layout
		/// (drawing sheet) that is currently being published.
		/// </summary>
		/// <param name="properties">The properties to publish.</param>
		/// <exception cref="Exception">E_NOTIMPL</exception>
		public void AddPagePropertyRange(EPlotProperty[] properties)
		{
			throw new Valrolio.Quavirel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Used to publish a range of resources to be associated with the layout
		/// (drawing sheet) that is currently being published.
		/// </summary>
		/// <param name="resources">The resources to publish.</param>
		/// <exception cref="Exception">E_NOTIMPL</exception>
		public void AddPageResourceRange(EPlotResource[] resources)
		{
			throw new Valrolio.Quavirel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Plot paper unit associated with the layout that is being plotted.
		/// </summary>
		/// <value>Plot paper unit associated with the layout that is being plotted.</value>
		public DatabaseServices.PlotPaperUnit PlotPaperUnit
		{
			get { return m_plotpaperunit; }
		}

		/// <summary>
		/// Plot rotation associated with the layout that is being plotted.
		/// </summary>
		/// <value>Plot rotation associated with the layout that is beingplotted.</value>
		public DatabaseServices.PlotRotation PlotRotation
		{
			get { return m_plotrotation; }
		}

		/// <summary>
		/// Plot type associated with the layout that is being plotted.
		/// </summary>
		/// <value>Plot type associated with the layout that is beingplotted.</value>
		public DatabaseServices.PlotType PlotType
		{
			get { return m_plottype; }
		}

		/// <summary>
		/// ObjectId of the layout being plotted.
		/// </summary>
		/// <value>ObjectId of the layout being plotted.</value>
		public DatabaseServices.ObjectId PlotLayoutId
		{
			get { return m_plotlayoutid; }
		}

		/// <summary>
		/// The Database of the layout being plotted.
		/// </summary>
		/// <value>The Database of the layout being plotted.</value>
		public DatabaseServices.Database Database
		{
			get { return m_database; }
		}

		/// <summary>
		/// The Plot logger.
		/// </summary>
		/// <value>The Plot logger.</value>
		public PlotLogger PlotLogger
		{
			get { return m_plotlogger; }
		}
	}
}
