/*
 * Event data carrying the entity prompt's result together with a raw native selection-set service
 * pointer; Dispose runs an empty cleanup step and then suppresses finalization.
 */
using System;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class PromptForEntityEndingEventArgs : EventArgs, IDisposable
	{
		PromptEntityResult mResult;

		unsafe GcEdSelectionSetService *mpSelSetService = null;

		public PromptEntityResult Result => mResult;

		internal unsafe PromptForEntityEndingEventArgs(PromptEntityResult result, GcEdSelectionSetService *service)
		{
			mResult = result;
			mpSelSetService = service;
		}

		void DisposeConcrete()
		{
		}

		protected void Dispose(bool disposing)
		{
			if (disposing)
				DisposeConcrete();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
