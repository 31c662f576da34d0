using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    ///  Represents a selection result (Set with prompt status)
    /// </summary>
    public sealed class PromptSelectionResult
    {
        private PromptStatus mStatus;
        private SelectionSet mValue;

        internal PromptSelectionResult(PromptStatus status, SelectionSet value)
        {
            mStatus = status;
            mValue = value;
        }

        public sealed override string ToString()
        {
            return ToString(null);
        }

        public string ToString(System.IFormatProvider provider)
        {
            // Produces text such as "(OK," followed by the set's text and ")". A null set gives an
            // empty second part.
            System.String promptSelectionResult = string.Format("({0},{1})", mStatus, mValue);
            System.GC.KeepAlive(this);
            return promptSelectionResult;
        }

        /// <summary>
        ///  Gets the Selection set.
        /// </summary>
        ///
        public SelectionSet Value => mValue;

        /// <summary>
        ///  Gets the status.
        /// </summary>
        ///
        public PromptStatus Status => mStatus;
    }

}
