/*
 * Event data that passes the finished nested-entity prompt result to handlers by reference.
 */
using System;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class PromptNestedEntityResultEventArgs : EventArgs
	{
		PromptNestedEntityResult mResult;

		internal PromptNestedEntityResultEventArgs(PromptNestedEntityResult result)
		{
			mResult = result;
		}

		public PromptNestedEntityResult Result => mResult;
	}
}
