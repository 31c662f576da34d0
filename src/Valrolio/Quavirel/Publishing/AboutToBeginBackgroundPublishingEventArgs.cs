using System;
using System.Collections;
using Valrolio.Quavirel.Runtime;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.PlottingServices;

namespace Valrolio.Quavirel.Publishing
{
	/// <summary>
	///
	/// Represents parameters provided to
	/// the callback when a background publish job is about to begin. This object may contain the location
	/// at which to store data sections that should persist between jobs.
	/// </summary>
	/// <see cref="IPublishBackground.AboutToBeginPublishing" />
	public class AboutToBeginBackgroundPublishingEventArgs: EventArgs
	{
		private DsdData m_dsddata;
		private bool m_jobwillpublishinbackground;
		private IntPtr m_pPublishBeforeJobInfo;

		/// <summary>
		/// Only valid when the instance was built with a real job-info pointer; the parameterless
		/// constructor leaves it zero, so dereferencing the result would fault.
		/// </summary>
		private unsafe GcPublishBeforeJobInfo * GetImpObj()
		{
			return (GcPublishBeforeJobInfo *)m_pPublishBeforeJobInfo.ToPointer();
		}

		/// <summary>
		/// Default state: no DSD data, foreground job and a zero native pointer.
		/// </summary>
		internal unsafe AboutToBeginBackgroundPublishingEventArgs()
		{
			m_dsddata = null;
			m_jobwillpublishinbackground = false;
			m_pPublishBeforeJobInfo = IntPtr.Zero;
		}

		/// <summary>
		/// The native job-info pointer is kept as given, so this object must not outlive the
		/// callback that supplied it.
		/// </summary>
		internal AboutToBeginBackgroundPublishingEventArgs(
			DsdData dsddata,
			IntPtr publishBeforeJobInfo,
			[MarshalAs(UnmanagedType.U1)] bool jobwillpublishinbackground
		)
		{
			m_dsddata = dsddata;
			m_jobwillpublishinbackground = jobwillpublishinbackground;
			m_pPublishBeforeJobInfo = publishBeforeJobInfo;
		}

		/// <summary>
		/// Provides the ability to read a private section within the job's data file (that is, .DSD file)
		/// Data file sections prefixed with QUAVIREL are used by QUAVIREL and should not be read or written by application code
		/// The format of the Data file is subject to change and existing Data files may not be compatible with future releases.
		/// An application should create its own section and include version information to guard against data format changes.
		/// </summary>
		/// <param name="sectionName">
		/// The name of the section to read
		/// </param>
		/// <returns>
		/// a variable-length data set containing the data stored in the section
		/// </returns>
		public IDictionaryEnumerator ReadPrivateSection(string sectionName)
		{
			return null;
		}

		/// <summary>
		/// Provides the ability to write a private section within the job's data file (that is, .DSD file)
		/// Data file sections prefixed with QUAVIREL are used by QUAVIREL and should not be read or written by application code
		/// The format of the Data file is subject to change and existing Data files may not be compatible with future releases.
		/// An application should create its own section and include version information to guard against data format changes.
		/// </summary>
		/// <param name="sectionName">
		/// The name of the section to write.  Cannot contain XML tokens in the section name
		/// </param>
		/// <param name="data">
		/// A variable length data set that will be stored in the section
		/// </param>
		public void WritePrivateSection(string sectionName, IDictionaryEnumerator data)
		{
			return;
		}



		// ----- IPublishBeforeJob.
		/// <summary>
		/// Reports if the Background publish job will display in the status window in the publish monitor.
		/// </summary>
		/// <value>
		/// True if the Background publish job will be published in the status window
		/// </value>
		/// <see cref="AboutToBeginPublishingEventArgs.JobWillPublishInBackground"></see>
		public bool JobWillPublishInBackground
		{
			get { return m_jobwillpublishinbackground; }
		}

		/// <summary>
		/// Returns the Dsd data object pointer.
		/// </summary>
		/// <value>Dsd data object pointer.</value>
		public DsdData DsdData
		{
			get { return m_dsddata; }
		}

	}
}
