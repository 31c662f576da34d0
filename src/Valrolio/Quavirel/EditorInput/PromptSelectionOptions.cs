/*
 * Holds the settings for a selection prompt: plain boolean switches and messages, a keyword
 * collection, an optional added or subtracted keyword list, and two events raised for keyword
 * input and for unrecognised text. The booleans start false and the messages null; only the
 * keyword collection is created up front. SetKeywords rebuilds the keywords from strings. The
 * added and subtracted lists exclude each other, so a caller must choose one. The two private
 * callbacks turn native input text into event arguments, run the matching event's handlers, and
 * return the resbuf those handlers left in the arguments.
 */
using System;
using System.Runtime.InteropServices;

using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
    public sealed class PromptSelectionOptions
    {
        /// <summary>
        /// Set once AddKeywordsToMinimalList succeeds and never cleared; this flag and
        /// mbKwdsRemoved are never both true.
        /// </summary>
        private bool mbKwdsAdded;
        private bool mbKwdsRemoved;
        private bool mbSinglePickInSpace;
        private bool mbAllowDuplicates;
        private bool mbEverythingInAperture;
        private bool mbPrepareOptionalDetails;
        private bool mbSingleOnly;
        private bool mbAllowSubSelections;
        private bool mbForceSubSelections;
        private bool mbRejectObjectsOnLockedLayers;
        private bool mbRejectObjectInNonCurrentSpace;
        private bool mbRejectPaperspaceViewport;
        private KeywordCollection mKeywords;
        private string mMsgAdding;
        private string mMsgRemoval;
        private SelectionTextInputEventHandler mUnknownInputEvent;
        private SelectionTextInputEventHandler mKeywordInputEvent;
        private AddedKeywords mAddedKwds;
        private SubtractedKeywords mRemovedKwds;

        /// <summary>
        /// Starts with an empty KeywordCollection, so Keywords is non-null before any setter or
        /// SetKeywords call.
        /// </summary>
        public PromptSelectionOptions()
        {
            mKeywords = new KeywordCollection();
            mbKwdsAdded = false;
            mbKwdsRemoved = false;
        }

        /// <summary>
        /// Replaces the whole keyword collection with the parser's result rather than merging, so
        /// keywords added earlier to Keywords are dropped; mKeywords changes only if Parse returns.
        /// </summary>
        public void SetKeywords(string keywords, string globalKeywords)
        {
            PromptParser parser = new PromptParser();

            parser.Parse(keywords, globalKeywords);

            mKeywords = parser.Keywords;
        }

        /// <summary>
        /// Each boolean property below only stores its value, which defaults to false; none is
        /// checked against the others here, so ForceSubSelections and AllowSubSelections, for
        /// example, may both be set.
        /// </summary>
        public bool RejectPaperspaceViewport
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbRejectPaperspaceViewport;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbRejectPaperspaceViewport = value;
            }
        }

        public bool RejectObjectsFromNonCurrentSpace
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbRejectObjectInNonCurrentSpace;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbRejectObjectInNonCurrentSpace = value;
            }
        }

        public bool RejectObjectsOnLockedLayers
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbRejectObjectsOnLockedLayers;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbRejectObjectsOnLockedLayers = value;
            }
        }

        public bool ForceSubSelections
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbForceSubSelections;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbForceSubSelections = value;
            }
        }

        public bool AllowSubSelections
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbAllowSubSelections;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbAllowSubSelections = value;
            }
        }

        public bool SingleOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbSingleOnly;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbSingleOnly = value;
            }
        }

        public bool PrepareOptionalDetails
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbPrepareOptionalDetails;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbPrepareOptionalDetails = value;
            }
        }

        public bool SelectEverythingInAperture
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbEverythingInAperture;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbEverythingInAperture = value;
            }
        }

        public bool AllowDuplicates
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbAllowDuplicates;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbAllowDuplicates = value;
            }
        }

        public bool SinglePickInSpace
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbSinglePickInSpace;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbSinglePickInSpace = value;
            }
        }

        /// <summary>
        /// Null until set; no default text is supplied here.
        /// </summary>
        public string MessageForAdding
        {
            get
            {
                return mMsgAdding;
            }
            set
            {
                mMsgAdding = value;
            }
        }

        public string MessageForRemoval
        {
            get
            {
                return mMsgRemoval;
            }
            set
            {
                mMsgRemoval = value;
            }
        }

        public KeywordCollection Keywords
        {
            get
            {
                return mKeywords;
            }
            // Assigning replaces the collection outright, including any collection built by
            // SetKeywords.
            [Obsolete("This API will be removed in a future release.")]
            set
            {
                mKeywords = value;
            }
        }

        /// <summary>
        /// Throws InvalidOperationException, leaving state unchanged, if RemoveKeywordsFromFullList
        /// has already been called; a repeat call replaces the earlier list, so after adding a and
        /// then b, only b is kept.
        /// </summary>
        public void AddKeywordsToMinimalList(AddedKeywords kwds)
        {
            if (mbKwdsRemoved)
            {
                throw new InvalidOperationException();
            }
            mbKwdsAdded = true;
            mAddedKwds = kwds;
        }

        /// <summary>
        /// Works like AddKeywordsToMinimalList in reverse: throws InvalidOperationException once a
        /// minimal-list addition has been made, and otherwise records kwds, with the last call
        /// winning.
        /// </summary>
        public void RemoveKeywordsFromFullList(SubtractedKeywords kwds)
        {
            if (mbKwdsAdded)
            {
                throw new InvalidOperationException();
            }
            mbKwdsRemoved = true;
            mRemovedKwds = kwds;
        }

        public event SelectionTextInputEventHandler KeywordInput
        {
            add
            {
                // Delegate.Combine appends to the invocation list, so subscribing the same handler
                // twice runs it twice; Delegate.Remove takes out its last occurrence, and removing
                // every handler leaves the field null.
                mKeywordInputEvent = (SelectionTextInputEventHandler)Delegate.Combine(mKeywordInputEvent, value);
            }
            remove
            {
                mKeywordInputEvent = (SelectionTextInputEventHandler)Delegate.Remove(mKeywordInputEvent, value);
            }
        }

        public event SelectionTextInputEventHandler UnknownInput
        {
            add
            {
                mUnknownInputEvent = (SelectionTextInputEventHandler)Delegate.Combine(mUnknownInputEvent, value);
            }
            remove
            {
                mUnknownInputEvent = (SelectionTextInputEventHandler)Delegate.Remove(mUnknownInputEvent, value);
            }
        }

        /// <summary>
        /// Requires at least one KeywordInput handler, since the delegate is invoked without a null
        /// check. All handlers share one args object and run in subscription order, so a later
        /// handler sees what earlier ones set, and the returned resbuf reflects the final state.
        /// </summary>
        private unsafe resbuf* keywordCallback(char* pszInput)
        {
            SelectionTextInputEventArgs args = new SelectionTextInputEventArgs(pszInput);

            mKeywordInputEvent.Invoke(this, args);

            return args.GetResbuf();
        }

        /// <summary>
        /// Follows the same flow as keywordCallback for UnknownInput, which likewise needs a
        /// subscribed handler.
        /// </summary>
        private unsafe resbuf* unknownCallback(char* pszInput)
        {
            SelectionTextInputEventArgs args = new SelectionTextInputEventArgs(pszInput);

            mUnknownInputEvent.Invoke(this, args);

            return args.GetResbuf();
        }
    }
}
