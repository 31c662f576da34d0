/*
 * Event data that passes the string prompt options to handlers by reference.
 */
using System;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class PromptStringOptionsEventArgs : EventArgs
	{
		PromptStringOptions mOptions;

		internal PromptStringOptionsEventArgs(PromptStringOptions options)
		{
			mOptions = options;
		}

		public PromptStringOptions Options => mOptions;
	}
}
