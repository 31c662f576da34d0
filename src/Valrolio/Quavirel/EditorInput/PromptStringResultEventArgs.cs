/*
 * Event data carrying the result of a string prompt as a general PromptResult.
 */
using System;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class PromptStringResultEventArgs : EventArgs
	{
		PromptResult mResult;

		internal PromptStringResultEventArgs(PromptResult result)
		{
			mResult = result;
		}

		public PromptResult Result => mResult;
	}
}
