using System;
using System.Runtime.InteropServices;
using System.Resources;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.Colors;


namespace Valrolio.Quavirel.PlottingServices
{
	/// <summary>
	/// This class represents a preview endplot, which
	/// provides information as to how the corresponding active endplot progressed
	/// </summary>
	[Wrapper("ACPL_PREVIEWENDPLOT")]
	public sealed partial class PreviewEndPlotInfo : DisposableWrapper
	{
		#region Constructors/Destructor
		/// <summary>
		/// The cast assumes the wrapped unmanaged object is a GCPL_PREVIEWENDPLOT; the wrapper
		/// attribute ties this class to that native type.
		/// </summary>
		internal unsafe GCPL_PREVIEWENDPLOT * GetImpObj()
		{
			return (GCPL_PREVIEWENDPLOT *)this.UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// autoDelete is marshalled as a one-byte bool so the native caller's bool layout matches;
		/// it decides whether disposal frees the native object.
		/// </summary>
		internal PreviewEndPlotInfo(
			IntPtr unmanagedPointer,
			[MarshalAs(UnmanagedType.U1)] bool autoDelete)
			:
		base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		///Returns status
		/// </summary>
		/// <value>Returns status</value>
		public PreviewEndPlotStatus Status
		{
			get
			{
				return PreviewEndPlotStatus.Normal;
			}
		}
		#endregion
	}
}
