/*
 * Event data that hands the nested-entity prompt options to handlers by reference, so a handler
 * that changes them changes the caller's instance.
 */
using System;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class PromptNestedEntityOptionsEventArgs : EventArgs
	{
		PromptNestedEntityOptions mOptions;

		internal PromptNestedEntityOptionsEventArgs(PromptNestedEntityOptions options)
		{
			mOptions = options;
		}

		public PromptNestedEntityOptions Options => mOptions;
	}
}
