/*
 * Pairs a prompt status with the selection set it produced; both are read-only.
 */
using System;

using Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.EditorInput
{
    public sealed class PromptSelectionResult
    {
        public sealed override string ToString()
        {
            return ToString(null);
        }

        /// <summary>
        /// The provider is ignored; the text is "(status,value)", built from each field's own
        /// ToString, and a null selection set leaves the second slot empty.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return String.Format("({0},{1})", mStatus, mValue);
        }

        private PromptStatus mStatus;
        private SelectionSet mValue;

        public SelectionSet Value
        {
            get
            {
                return mValue;
            }
        }

        public PromptStatus Status
        {
            get
            {
                return mStatus;
            }
        }
    }
}
