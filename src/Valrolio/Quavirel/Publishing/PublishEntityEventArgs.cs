using System;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.PlottingServices;
using DatabaseServices = Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.Publishing
{
	/// <summary>
	/// Represents parameters provided to
	/// the callback that allows client applications to publish meta-data for QUAVIREL entities.
	/// </summary>
	public class PublishEntityEventArgs: EventArgs
	{
		private DatabaseServices.Entity m_entity;
		private PlotLogger m_plotlogger;
		private bool m_iscancelled;
		private string m_uniqueentityid;
		private DatabaseServices.ObjectId m_effectiveblocklayerid;
		private IntPtr m_pDMMEntityReactorInfo;

		/// <summary>
		/// Leaves every field at its default: null references, false, an empty ObjectId and a zero
		/// pointer.
		/// </summary>
		internal PublishEntityEventArgs()
		{
		}

		/// <summary>
		/// The reactor pointer is kept as given and must stay valid while handlers use this object.
		/// </summary>
		internal PublishEntityEventArgs(
			IntPtr dmmEntityReactorInfo,
			DatabaseServices.Entity entity,
			PlotLogger plotlogger,
			[MarshalAs(UnmanagedType.U1)] bool iscancelled,
			string uniqueentityid,
			DatabaseServices.ObjectId effectiveblocklayerid
		)
		{
			m_pDMMEntityReactorInfo = dmmEntityReactorInfo;
			m_entity = entity;
			m_plotlogger = plotlogger;
			m_iscancelled = iscancelled;
			m_uniqueentityid = uniqueentityid;
			m_effectiveblocklayerid = effectiveblocklayerid;
		}


		/// <summary>
		/// Returns the Effective Block Layer Id
		/// </summary>
		/// <value>Effective Block Layer Id</value>
		public DatabaseServices.ObjectId EffectiveBlockLayerId
		{
			get { return m_effectiveblocklayerid; }
		}

		/// <summary>
		/// Returns the entity
		/// </summary>
		/// <value>Entity</value>
		public DatabaseServices.Entity Entity
		{
			get { return m_entity; }
		}

		/// <summary>
		/// Returns the uniquie entity reference
		/// </summary>
		/// <value>Unique entity Id</value>
		public string UniqueEntityId
		{
			get { return m_uniqueentityid; }
		}

		/// <summary>
		/// Returns if the entity has been cancelled
		/// </summary>
		/// <value>True if the the entity is cancelled</value>
		public bool IsCancelled
		{
			get { return m_iscancelled; }
		}

		/// <summary>
		/// Returns the Plot logger
		/// </summary>
		/// <value>Plot logger</value>
		public PlotLogger PlotLogger
		{
			get { return m_plotlogger; }
		}
	}
}
