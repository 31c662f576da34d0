using System;
using System.Collections;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.PlottingServices;

namespace Valrolio.Quavirel.Publishing
{
	/// <summary>
	/// Represents parameters provided to the the publishing user interface callbacks.
	/// </summary>
	/// <see cref="IDwfPublishUIExecute.PublishUIBegin"/>
	/// <see cref="IDwfPublishUIExecute.PublishUIDoIt"/>
	/// <see cref="IDwfPublishUIExecute.PublishUIEnd"/>
	public class PublishUIEventArgs: EventArgs
	{
		private DsdData m_dsddata;
		private bool m_jobwillpublishinbackground;
		/// <summary>
		/// Double pointer kept as received; this class never dereferences it.
		/// </summary>
		unsafe private IUnknown **m_pUnk;
		private IntPtr m_pPublishUIReactorInfo;

		/// <summary>
		/// Only valid when a non-zero reactor pointer was supplied.
		/// </summary>
		private unsafe GcPublishUIReactorInfo * GetImpObj()
		{
			return (GcPublishUIReactorInfo *)m_pPublishUIReactorInfo.ToPointer();
		}

		/// <summary>
		/// Leaves every field at its default, including null pointers.
		/// </summary>
		internal PublishUIEventArgs()
		{
		}

		/// <summary>
		/// Stores the interface pointer and reactor info as given; their lifetime is owned by the
		/// caller.
		/// </summary>
		unsafe internal PublishUIEventArgs(
			IUnknown **pUnk,
			DsdData dsddata,
			IntPtr publishUIReactorInfo,
			[MarshalAs(UnmanagedType.U1)] bool jobwillpublishinbackground
		)
		{
			m_pUnk = pUnk;
			m_dsddata = dsddata;
			m_pPublishUIReactorInfo = publishUIReactorInfo;
			m_jobwillpublishinbackground = jobwillpublishinbackground;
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
		/// A variable-length data set that will be stored in the section
		/// </param>
		public void WritePrivateSection(string sectionName, IDictionaryEnumerator data)
		{
			return;
		}

		// ----- IPublishUI.
		/// <summary>
		/// Reports if the publish job will display in the status window in the publish monitor.
		/// </summary>
		/// <value>
		/// True if the publish job will be published in the status window
		/// </value>
		/// <see cref="PublishUIBeginEventArgs.JobWillPublishInBackground" />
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

		/// <summary>
		/// Returns the IDwfPublishUI Pointer
		/// </summary>
		/// <value>IDwfPublishUI Pointer</value>
		/// <exception cref="Exception">eNotImplementedYet</exception>
		unsafe public IUnknown **IUnknown
		{
			get
			{
				throw new Valrolio.Quavirel.Runtime.Exception(ErrorStatus.NotImplementedYet);
			}
		}
	}
}
