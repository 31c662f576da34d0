/*
 * Passes a finished PromptSelectionResult to event handlers; the constructor is internal, so only
 * this assembly creates these arguments.
 */
using System;

namespace Valrolio.Quavirel.EditorInput
{
    public sealed class PromptSelectionResultEventArgs : EventArgs
    {
        private PromptSelectionResult mResult;

        internal PromptSelectionResultEventArgs(PromptSelectionResult result)
        {
            mResult = result;
        }

        public PromptSelectionResult Result
        {
            get
            {
                return mResult;
            }
        }
    }
}
