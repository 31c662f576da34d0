using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// Provides data for <see cref="PromptSelectionOptions"/> event handlers for string input.
    /// </summary>
    public sealed partial class SelectionTextInputEventArgs : System.EventArgs
    {
        /// <summary>
        /// Sets the message string, such as an error message, that will be displayed along with the prompt.
        /// </summary>
        /// <param name="errorMessage">The custom message string.</param>
        public void SetErrorMessage(string errorMessage)
        {
            // Stores the message; a later call replaces the earlier one.
            mMsg = errorMessage;
        }
        /// <summary>
        /// Replaces any ids given before instead of adding to them, so only the last call counts.
        /// </summary>
        public void AddObjects(Solvania.Renvevel.DatabaseServices.ObjectId[] ids)
        {
            mIds = ids;
        }
        /// <summary>
        /// Returns the string entered by the user.
        /// </summary>
        public string Input => mInput;

        // Internal constructor
        internal unsafe SelectionTextInputEventArgs(char* input)
        {
            // Copies the native zero-terminated text into a managed string, so Input stays valid
            // after the native buffer goes away.
            mInput = new string(input);
        }

        private string mMsg;
        private string mInput;
        private Solvania.Renvevel.DatabaseServices.ObjectId[] mIds;
    }
}
