using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valrolio.Quavirel.Runtime
{
	/// <summary>
	/// Encapsulates a System Variable enumerator managed class.
	/// </summary>
	[Wrapper("AcEdSysVarIterator")]
	public sealed partial class SystemVariableEnumerator : DisposableWrapper, System.Collections.IEnumerator
	{
		/// <summary>
		/// True until the first move, which tells the enumerator it has not yet reached an element.
		/// </summary>
		private bool m_bBeforeFirst = true;

		/// <summary>
		/// The cast assumes the wrapped object is a GcEdSysVarIterator.
		/// </summary>
		internal unsafe GcEdSysVarIterator * GetImpObj()
		{
			return (GcEdSysVarIterator *)this.UnmanagedObject.ToPointer();
		}

		///<summary>
		/// Initializes a new instance of the SystemVariableEnumerator class.
		/// </summary>
		/// <param name="unmanagedPointer">Pointer to the unmanaged iterator</param>
		/// <param name="autoDelete">Auto delete flag</param>
		protected internal SystemVariableEnumerator(
			IntPtr unmanagedPointer,
			[MarshalAs(UnmanagedType.U1)] bool autoDelete)
			:
		base(unmanagedPointer, autoDelete)
		{
		}
		// SystemVariableEnumerator
		///<summary>
		/// Returns the IEnumerator.Current property in the containing wrapper.
		/// </summary>
		/// <value>The elements value</value>
		object System.Collections.IEnumerator.Current
		{
			get
			{
				// Forwards to the typed Current property declared elsewhere in the partial class.
				return (Current);
			}
		}
	}
}
