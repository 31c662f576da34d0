using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.EditorInput
{
    public sealed class PromptSelectionOptions
    {
        /// <summary>
        /// No-arg constructor
        /// </summary>
        public PromptSelectionOptions()
        {
            // Starts with an empty keyword collection so Keywords is never null before SetKeywords
            // is called.
            this.mKeywords = new KeywordCollection();
            this.mbKwdsAdded = false;
            this.mbKwdsRemoved = false;
        }
        /// <summary>
        /// Sets the keyword lists for this object. You must call this function if any defined keywords are going to appear in the prompt string.
        /// </summary>
		
        public void SetKeywords(string keywords, string globalKeywords)
        {
            // Each call parses both lists again and replaces the whole collection, so earlier
            // keywords are dropped.
            PromptParser theParser = new PromptParser();
            theParser.Parse(keywords, globalKeywords);
            mKeywords = theParser.Keywords;

            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user is permitted to select a viewport on a box layout. Not applicable to RotatedImages.
        /// If the filter <see cref="Solvania.Renvevel.EditorInput.SelectionFilter"/> contains a rule on entity classes, false has no effect on the Sset result.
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

        /// <summary>
        /// Gets or sets a value indicating whether objects in paperspace can be selected.
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether the user is permitted to select objects on locked layers.
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether subobjects must be selected.
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether subobjects can be selected.
        /// </summary>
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

		/// <summary>
        /// Gets or sets a value indicating whether single selection is allowed.
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether the optional detail information can be retrieved.
        /// </summary>
		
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
        
        /// <summary>
        /// Gets or sets a value indicating whether to select everything within the selection mechanism's aperture.
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether duplicates are allowed.
        /// </summary>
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


        /// <summary>
        /// Gets or sets a value indicating whether the picking in space is allowed.
        /// </summary>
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
        /// Gets or sets the string to be displayed when the prompt is displayed. The string should tell the user how to add to the selection set.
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

        /// <summary>
        /// Gets or sets the string displayed when the prompt is active. The string should tell the user how to remove from the selection set.
        /// </summary>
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


        /// <summary>
        /// Gets the collection of keywords associated with these prompt options.
        /// </summary>
        public KeywordCollection Keywords
        {
            get
            {
                return mKeywords;
            }
            internal set
            {
                mKeywords = value;
            }
        }

        /// <summary>
        /// Add the new parameter to the minimal list of keywords.
        /// </summary>
        /// <param name="kwds"> The new keyword.</param>

        public void AddKeywordsToMinimalList(AddedKeywords kwds)
        {
            // Adding to the minimal list and removing from the full list exclude each other. Once
            // a removal has been made, any add throws.
            if (mbKwdsRemoved)
                throw new System.InvalidOperationException();
            mbKwdsAdded = true;
            // Only the last set of added keywords is kept.
            mAddedKwds = kwds;
        }

        /// <summary>
        /// Removes the keyword from the full list.
        /// </summary>
        /// <param name="kwds">The keyword to be removed.</param>

        public void RemoveKeywordsFromFullList(SubtractedKeywords kwds)
        {
            // This mirrors the check above: once keywords have been added, a removal throws.
            if (mbKwdsAdded)
                throw new System.InvalidOperationException();
            mbKwdsRemoved = true;
            mRemovedKwds = kwds;
        }

        /// <summary>
        /// Fires when a keyword entered by the user matches a keyword in the collection.
        /// </summary>
        public event SelectionTextInputEventHandler KeywordInput
        {
            add
            {
                // Handlers are combined by hand into a private delegate field, which the native
                // keyword callback invokes.
                mKeywordInputEvent = (Solvania.Renvevel.EditorInput.SelectionTextInputEventHandler)System.Delegate.Combine(mKeywordInputEvent, value);
                System.GC.KeepAlive(this);
            }

            remove
            {
                mKeywordInputEvent = (Solvania.Renvevel.EditorInput.SelectionTextInputEventHandler)System.Delegate.Remove(mKeywordInputEvent, value);
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Fires when the user enters a string that is not a defined keyword.
        /// </summary>

        public event SelectionTextInputEventHandler UnknownInput
        {
            add
            {
                mUnknownInputEvent = (Solvania.Renvevel.EditorInput.SelectionTextInputEventHandler)System.Delegate.Combine(mUnknownInputEvent, value);
                System.GC.KeepAlive(this);
            }

            remove
            {
                mUnknownInputEvent = (Solvania.Renvevel.EditorInput.SelectionTextInputEventHandler)System.Delegate.Remove(mUnknownInputEvent, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Called from native code for a matched keyword. It has no null check, so it throws if no
        /// KeywordInput handler is attached.
        /// </summary>
        private unsafe resbuf* keywordCallback(char* pszInput)
        {
            SelectionTextInputEventArgs textInputArgs = new SelectionTextInputEventArgs(pszInput);
            mKeywordInputEvent.Invoke(this, textInputArgs);
            // The handler's message and ids are turned into a native result buffer that is
            // returned to the caller.
            resbuf* pResult = textInputArgs.GetResbuf();
            System.GC.KeepAlive(this);
            return pResult;
        }

        /// <summary>
        /// Called from native code for unmatched input. It throws if no UnknownInput handler is
        /// attached.
        /// </summary>
        private unsafe resbuf* unknownCallback(char* pszInput)
        {
            SelectionTextInputEventArgs theData = new SelectionTextInputEventArgs(pszInput);
            mUnknownInputEvent.Invoke(this, theData);
            resbuf* pResult;
            pResult = theData.GetResbuf();
            System.GC.KeepAlive(this);
            return pResult;
        }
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
    }
}
