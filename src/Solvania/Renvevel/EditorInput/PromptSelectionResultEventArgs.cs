using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.EditorInput
{
    public sealed class PromptSelectionResultEventArgs : System.EventArgs
    {
        private PromptSelectionResult mResult;

        /// <summary>
        /// Gets the results of the selection operation.
        /// </summary>

        public PromptSelectionResult Result => mResult;

        // Internal constructor

        internal PromptSelectionResultEventArgs(PromptSelectionResult result)
        {
            // The result is stored as given; a null result is not checked for.
            mResult = result;
        }
    }

}
