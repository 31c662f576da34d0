/*
 * Offers the IDisposable pattern around a selection set supplied in delayed-marshalled form.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Runtime;
using AcEd = Valrolio.Quavirel.EditorInput;
using Exception = Valrolio.Quavirel.Runtime.Exception;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class DisposableSelectionSet : IDisposable
	{
		public DisposableSelectionSet(SelectionSetDelayMarshalled selectionSet)
		{
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

		#region IDisposable Members

		private void DeleteUnmanagedObject()
		{
		}

		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Calling Dispose() suppresses finalization; Dispose(bool) and DeleteUnmanagedObject have
		/// empty bodies.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
