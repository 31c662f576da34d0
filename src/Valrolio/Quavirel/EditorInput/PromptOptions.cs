using System;
using System.Runtime.InteropServices;

using Gcad;

namespace Valrolio.Quavirel.EditorInput
{
    #region PromptOptions

    /// <summary>
    /// This is the base class for object that defines the options for
    /// prompting the user for input.
    /// </summary>

    public abstract class PromptOptions
    {
        #region Fields

        /// <summary>
        /// When true, SetMessageAndKeywords and the default-value setters throw FormatException.
        /// Fields start false, so a new object is writable.
        /// </summary>
        private bool mbReadonly;
        /// <summary>
        /// Every constructor starts this as true.
        /// </summary>
        private bool mbAppendKwords;
        private string mStringMsg;
        /// <summary>
        /// Null means there is no default. In that case the prompt shows no "&lt;...&gt;" part and
        /// InternalUseDefaultValue is false.
        /// </summary>
        private object mDefaultValue;
        private KeywordCollection mCollKwords;

        #endregion

        #region Constructors


        /// <summary>
        /// pKeywords may hold two parts split at the first '_'. The text before it is shown in
        /// brackets after the prompt, and the text after it is passed as the global keyword list.
        /// For example, "A B_X Y" with prompt "Pick" gives the message "Pick[A B]" and the global
        /// list "X Y". With no '_', the whole string is used for both parts.
        /// </summary>
        internal unsafe PromptOptions(char* promptString, char* pKeywords, object defVal)
        {
            mbAppendKwords = true;
            mDefaultValue = defVal;


            // The null check must come first, because the second test dereferences the pointer. An
            // empty native string is treated the same as no keywords.
            if (pKeywords != null && *pKeywords != 0)
            {
                string messageAndKeywords;
                string globalKeywords = new string(pKeywords);
                string localKeywords = new string(pKeywords);
                // Only the first '_' splits the string. Any later '_' stays in the global part.
                int index = globalKeywords.IndexOf('_');

                if (index != -1)
                {
                    localKeywords = globalKeywords.Substring(0, index);
                    globalKeywords = globalKeywords.Substring(index + 1);
                }

                globalKeywords = globalKeywords.Trim();
                localKeywords = localKeywords.Trim();

                // Wraps the keys in brackets so the text handed to SetMessageAndKeywords is the
                // message followed by a bracketed keyword list.
                messageAndKeywords = new string(promptString);
                messageAndKeywords += "[";
                messageAndKeywords += localKeywords;
                messageAndKeywords += "]";

                // This cannot throw for read-only, because mbReadonly is still false in a new
                // object.
                SetMessageAndKeywords(messageAndKeywords, globalKeywords);
            }
            else
            {
                // With no keywords, the prompt text is kept as given and the keyword collection is
                // empty.
                mStringMsg = new string(promptString);
                mCollKwords = new KeywordCollection();
            }

            mDefaultValue = defVal;
        }



        /// <summary>
        /// Parses keywords the same way as the overload above, but leaves no default value.
        /// </summary>
        internal unsafe PromptOptions(char* promptString, char* pKeywords)
        {
            mbAppendKwords = true;
            mDefaultValue = null;


            if (pKeywords != null && *pKeywords != 0)
            {
                string messageAndKeywords;
                string globalKeywords = new string(pKeywords);
                string localKeywords = new string(pKeywords);
                int index = globalKeywords.IndexOf('_');

                if (index != -1)
                {
                    localKeywords = globalKeywords.Substring(0, index);
                    globalKeywords = globalKeywords.Substring(index + 1);
                }

                globalKeywords = globalKeywords.Trim();
                localKeywords = localKeywords.Trim();

                messageAndKeywords = new string(promptString);
                messageAndKeywords += "[";
                messageAndKeywords += localKeywords;
                messageAndKeywords += "]";

                SetMessageAndKeywords(messageAndKeywords, globalKeywords);
            }
            else
            {
                mStringMsg = new string(promptString);
                mCollKwords = new KeywordCollection();
            }
        }


        /// <summary>
        /// Constructs a PromptOptions.
        /// </summary>
        /// 
        /// <param name="messageAndKeywords">
        /// The message that will precede the Keyword list.  If the '[' character is not used to denote 
        /// the beginning of the keyword list, the one will be added.  In addition, all substrings 
        /// are trimmed.  In the case of [Height(H)/Width(W)/Pline(P)] the keywords would be [Height(H), Width(W), Pline(P)].
        /// </param>
        /// 
        /// <param name="globalKeywords">
        /// The keywords, with a space as the delimiter, that will be allowed in the input.
        /// The alternative global keyword string can be specified using '_'.
        /// In the example above the keywords would be "Height Width Pline".
        /// </param>

        protected internal PromptOptions(string messageAndKeywords, string globalKeywords)
        {
            mbAppendKwords = true;
            mStringMsg = null;
            mDefaultValue = null;
            // mStringMsg is replaced by the parser's prompt, so the null assigned above does not
            // last.
            SetMessageAndKeywords(messageAndKeywords, globalKeywords);
        }
		
		/// <summary>
        /// Constructs a PromptOptions.
        /// </summary>
        /// 
        /// <param name="message">
        /// The message that will precede the Keyword list.  
        /// </param>
		
        protected internal PromptOptions(string message)
        {
            mbAppendKwords = true;
            // The message is stored unparsed. Brackets in it are not turned into keywords.
            mStringMsg = message;
            mDefaultValue = null;
            mCollKwords = new KeywordCollection();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds the prompt in a fixed order: the trimmed message, the keyword display string, the
        /// default in angle brackets, and finally ": ". For example, message "Enter length: " with
        /// AppendKeywordsToMessage false and default 5 gives "Enter length &lt;5&gt;: ".
        /// </summary>
        protected internal String FormatPrompt()
        {
            string promptStr;
            string  message;
            bool hasDefaultValue;

            // Removes every trailing space and colon, so "Pick : " becomes "Pick" and the ": "
            // added below is not doubled. mStringMsg must not be null here.
            message = mStringMsg.TrimEnd(new char[] { ' ', ':' });
            hasDefaultValue = (mDefaultValue != null) ? true : false;

            // A null collection is replaced so that GetDisplayString can still be called.
            if (mCollKwords == null)
                mCollKwords = new KeywordCollection();

            // Whether a default value exists is passed on to the keyword display.
            string keystr = mCollKwords.GetDisplayString(hasDefaultValue);

            // A null display string, or AppendKeywordsToMessage set to false, leaves only the
            // message.
            if (mbAppendKwords && keystr != null)
                promptStr = String.Format("{0} {1}", message, keystr);
            else
                promptStr = String.Format("{0}", message);

            // GetDefaultValueString is virtual, so subclasses decide how the default is printed.
            if (mDefaultValue != null)
				promptStr += (String.Format(" <{0}>", GetDefaultValueString()));

            promptStr += ": ";

            // Drops the leading space left by the format above when the message is empty. For
            // example, " <5>: " becomes "<5>: ".
            promptStr = promptStr.TrimStart(new char[] { ' ' });

            return promptStr;

        }


        /// <summary>
        /// This property should be overridden by inheriting classes to handle 
        /// tyepsafe calls.
        /// </summary>

        protected internal virtual string GetDefaultValueString()
        {
            object defVal;
            defVal = mDefaultValue;

            // Throws when no default is stored. FormatPrompt calls this only after checking that a
            // default exists.
            if (defVal != null) return defVal.ToString();
            else
                throw new NullReferenceException("DefaultValue is not set.");
        }

        /// <summary>
        /// Performs no input here and returns null; subclasses that prompt override it.
        /// </summary>

        protected internal virtual PromptResult DoIt()
        {
            // Returns null; this base class performs no input.
            return (null);
        }

        /// <summary>
        /// Sets the global keywords combined with the substrings of keywords in the
        /// prompt string and parses the provided strings.
        /// </summary>
        /// 
        /// <param name="messageAndKeywords">
        /// The message that will precede the Keyword list.  If the '[' character is not used to denote 
        /// the beginning of the keyword list, the one will be added.  In addition, all substrings 
        /// are trimmed.  In the case of [Height(H)/Width(W)/Pline(P)] the keywords would be [Height(H), Width(W), Pline(P)].
        /// </param>
        /// 
        /// <param name="globalKeywords">
        /// The keywords, with a space as the delimiter, that will be allowed in the input.
        /// The alternative global keyword string can be specified using '_'.
        /// In the example above the keywords would be "Height Width Pline".
        /// </param>

        public void SetMessageAndKeywords(string messageAndKeywords, string globalKeywords)
        {
            // Checked first, so a read-only object keeps its old message and keywords unchanged.
            if (mbReadonly)
                throw new FormatException("The Object is Read only");

            // A new parser is used on every call. The message and the keyword collection are
            // always replaced together, never one alone.
            PromptParser parser = new PromptParser();
            parser.Parse(messageAndKeywords, globalKeywords);
            mStringMsg = parser.Prompt;
            mCollKwords = parser.Keywords;
        }



        #endregion


        #region Properties

        /// <summary>
        /// Indicates whether or not the object is readonly.
        /// Editor input will set this to true.
        /// </summary>

        public bool IsReadOnly
        {
            // There is no setter. Nothing shown here sets mbReadonly to true.
            get
            {
                return mbReadonly;
            }
        }


        /// <summary>
        /// The keywords for this request.
        /// </summary>
        /// 
        public KeywordCollection Keywords
        {
            get
            {
                // Every constructor assigns a collection, and FormatPrompt also replaces a null
                // one before use.
                return mCollKwords;
            }
        }

        /// <summary>
        /// Indicates whether or not the list of keywords is appended
        /// to the prompt.
        /// </summary>

        public bool AppendKeywordsToMessage
        {
            get
            {
                return (mbAppendKwords);
            }
            set
            {
                mbAppendKwords = value;
            }
        }

        /// <summary>
        /// Sets/gets the message that will precede the keyword list and the
        /// default value.
        /// </summary>

        public string Message
        {
            get
            {
                return (mStringMsg);
            }
            // Unlike SetMessageAndKeywords, this setter ignores IsReadOnly and does not parse
            // keywords. The text is stored exactly as given.
            set
            {
                mStringMsg = value;
            }
        }
        #endregion




        #region Internal methods


        /// <summary>
        /// Returns the given message as it is.
        /// </summary>
        /// 
        /// <param name="message">
        ///  The message to return.
        /// </param>
        /// <returns> The unchanged message. </returns>

        internal static string TrimTrailingCharacters(string message)
        {
            return message;
        }


        #endregion

        #region Internal propertries

        // for prompting default value

        /// <summary>
        /// Default arumentation keyword.
        /// </summary>

        internal virtual bool InternalUseDefaultValue
        {
            // True exactly when a default value is stored.
            get
            {
                int b;
                if (mDefaultValue == null)
                    b = 0;
                else
                    b = 1;
                return (b != 0);

            }
        }
        #endregion
        #region Obsolete values

        /// <summary>
        /// Use Keywords.Default != null instead
        /// </summary>

        [Obsolete("This API will be removed in a future release.", false)]
        protected bool HasDefaultKeyword
        {
            get
            {
                int b;
                // Reports whether the keyword collection names a default keyword. It reads
                // mCollKwords directly, so it needs a non-null collection.
                b = (mCollKwords.Default != null) ? 1 : 0;
                return (b != 0);
            }
        }


        /// <summary>
        /// Use DefaultValue != null instead.
        /// </summary>

        [Obsolete("This API will be removed in a future release.", false)]
        protected bool UseDefaultValue
        {
            get
            {
                int b;
                if (mDefaultValue == null)
                    b = 0;
                else
                    b = 1;
                return (b != 0);

            }
            // Setting true changes nothing, because a default is switched on only by storing a
            // value. Setting false discards the stored default.
            set
            {
                if (mbReadonly)
                    throw new FormatException("The Object is Read only");

                if (value == false)
                    mDefaultValue = null;
            }
        }


        [Obsolete("This API will be removed in a future release.", false)]
        protected object DefaultValueWorker
        {
            // Throws instead of returning null, so callers must check UseDefaultValue first.
            get
            {
                object defVal;
                defVal = mDefaultValue;

                if (defVal != null)
                    return (defVal);
                else
                    throw new NullReferenceException("DefaultValue is not set.");
            }
            set
            {
                // Storing null also clears the default.
                if (mbReadonly)
                    throw new FormatException("The Object is Read only");

                mDefaultValue = value;

            }

        }




        [Obsolete("This API will be removed in a future release.", false)]
        protected unsafe void throwIfReadOnly()
        {
            if (mbReadonly)
                throw new FormatException("The Object is Read only");
        }


        #endregion

    }

    #endregion



    #region PromptEditorOptions

    /// <summary>
    /// These options interplay with the controller objects to implement the InitGet
    /// functionality.  These options are common between the options for all kinds of
    /// input (since almost all input is handled by InitGet).  For functionality
    /// specific to numerically based input, see PromptNumericalOptions in the
    /// Distance, Angle, and Double options.
    /// </summary>
    /// 
    /// <remarks>
    /// This class is abstract and has no publically available constructors.  If no
    /// DefaultValue or default keyword is set, this class does not use any defaults.
    /// </remarks>
    /// 

    public abstract class PromptEditorOptions : PromptOptions
    {
        #region Fields

        /// <summary>
        /// InitGet bit flags. Bit 1 rejects null input, bit 2 rejects zero, bit 4 rejects
        /// negatives, bit 8 turns limit checking off, bit 32 shows a dashed line, bit 64 limits
        /// input to 2D, and bit 128 allows arbitrary input. For example, 7 rejects null, zero and
        /// negative values.
        /// </summary>
        private int mnInitGet;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a PromptEditorOptions from the given parameters.    This constructor
        /// determines the message and the keywords based off of a single string passed
        /// in.  In the prompt example of "Enter length[Height(H)/Width(W)/Pline(P)]: ",
		/// you would pass in "Enter Length[Height(H)/Width(W)/Pline(P)]" as the 
        /// "promptString"(after it has been encoded into the proper type).  An initGet of
        /// "NoNegValueAccepted" is passed in as "initGetFlags".  Keyword "H" will be 
        /// passed in as "pKeywords".
        /// </summary>
        /// 
        /// <param name="promptString">
        /// The prompt string will appear before the keywords and after it there will be
        /// a colon (":").
        /// </param> 
        /// 
        /// <param name="initGetFlags">
        /// a combination of the flags describes in QuaviRel's API for InitGet (parameter #1).
        /// </param>
        /// 
        /// <param name="pKeywords">
        /// Keyword "H" will be passed in as "pKeyword".  The parser will have to use "H"
        /// to figure out the Global Keyword list.
        /// </param>
        /// 
        /// <param name="defVal">
        /// No default will be used if defVal is null.
        /// </param>

        internal unsafe PromptEditorOptions(char* promptString, int initGetFlags,
                                            char* pKeywords, object defVal)
            : base(promptString, pKeywords, defVal)
        {
            // Native flags are stored unchanged.
            this.mnInitGet = initGetFlags;
        }

        /// <summary>
        /// Constructs a PromptEditorOptions from the given parameters.    This constructor
        /// determines the message and the keywords based off of a single string passed
        /// in.  In the prompt example of "Enter length[Height(H)/Width(W)/Pline(P)]: ",
		/// you would pass in "Enter length[Height(H)/Width(W)/Pline(P)]" as the 
        /// "promptString"(after it has been encoded into the proper type).
        /// </summary>
        /// 
        /// <param name="promptString">
        /// The prompt string will appear before the keywords and after it there will be
        /// a colon (":").
        /// </param>
        /// 
        /// <param name="initGetFlags">
        /// a combination of the flags describes in QuaviRel's API for InitGet (parameter #1).
        /// </param>
        /// 
        /// <param name="pKeywords">
        /// Keyword "H" will be passed in as "pKeyword".  The parser will have to use "H"
        /// to figure out the Global Keyword list.
        /// </param>

        internal unsafe PromptEditorOptions(char* promptString, int initGetFlags, char* pKeywords)
            : base(promptString, pKeywords)
        {
            this.mnInitGet = initGetFlags;
        }

        /// <summary>
        /// Constructs a PromptEditorOptions from the given parameters.
        /// </summary>
        /// 
        /// <param name="messageAndKeywords">
        /// The prompt string will appear before the keywords and after it there will be
        /// a colon (":").
        /// </param>
        /// 
        /// <param name="globalKeywords">
        /// The keywords, with a space as the delimiter, that will be allowed in the input.
        /// </param>

        protected internal PromptEditorOptions(string messageAndKeywords, string globalKeywords)
            : base(messageAndKeywords, globalKeywords)
        {
            // Starts with only bit 1 set, so AllowNone is false until it is changed.
            this.mnInitGet = 1;
        }
		
		/// <summary>
        /// Constructs a PromptEditorOptions from the given parameters.
        /// </summary>
        /// 
        /// <param name="message">
        /// The prompt string will appear before the keywords and after it there will be
        /// a colon (":").
        /// </param>

        protected internal PromptEditorOptions(string message)
            : base(message)
        {
            this.mnInitGet = 1;
        }
        #endregion

        #region Properties


        /// <summary>
        /// This has no access modifier, so it is private. The flags are otherwise changed only
        /// through the properties below.
        /// </summary>
        int InitGetFlags
        {
            get
            {
                return this.mnInitGet;
            }
            set
            {
                mnInitGet = value;
            }
        }


        /// <summary>
        /// Indicates whether or not there should only be two dimension 
        /// used for the measurement.
        /// </summary>

        [Obsolete("This API will be removed in a future release.", false)]
        protected bool Only2d
        {
            get
            {
                // Bit 64, read as bit 6 after shifting.
                return ((mnInitGet >> 6) & 1) == 1;
            }
            set
            {
                if (value)
                    mnInitGet |= 64;
                else
                    mnInitGet &= ~64;
            }
        }

        /// <summary>
        /// Indicates whether or not the user can enter a 0 value.
        /// </summary>

        [Obsolete("This API will be removed in a future release.", false)]
        protected bool AllowZero
        {
            get
            {
                // The sense is inverted. A set bit 2 means zero is rejected, so AllowZero is true
                // while the bit is clear.
                return (((mnInitGet >> 1) & 1) == 0);
            }
            set
            {
                // true clears the bit and false sets it.
                byte b = ((value) ? (byte)0 : (byte)1);
                if (b != 0) 
                    mnInitGet |= 2;
                else 
                    mnInitGet &= ~2;
            }
        }

        /// <summary>
        /// Indicats whether or not any input can have a null value (such as a return key
        /// hit by the enduser).
        /// </summary>

        [Obsolete("This API will be removed in a future release.", false)]
        protected bool AllowNone
        {
            get
            {
                // The sense is inverted. A set bit 1 means null input is rejected.
                return ((mnInitGet & 1) == 0);

            }
            set
            {
                byte b = ((value) ? (byte)0 : (byte)1);
                if (b != 0) 
                    mnInitGet |= 1;
                else 
                    mnInitGet &= ~1;
            }
        }


        /// <summary>
        /// Indicates whether or not negative values are allowed in the input.
        /// </summary>

        [Obsolete("This API will be removed in a future release.", false)]
        protected bool AllowNegative
        {
            get
            {
                // The sense is inverted. A set bit 4 means negative values are rejected.
                return (((mnInitGet >> 2) & 1) == 0);

            }
            set
            {
                byte b = ((value) ? (byte)0 : (byte)1);
                if (b != 0) 
                    mnInitGet |= 4;
                else 
                    mnInitGet &= ~4;
            }

        }

        /// <summary>
        /// Indicates whether the limits for input should be verified.
        /// </summary>
        [Obsolete("This API will be removed in a future release.", false)]
        protected bool LimitsChecked
        {
            get
            {
                // The sense is inverted. A set bit 8 means limits are not checked.
                return (((mnInitGet >> 3) & 1) == 0);
            }
            set
            {
                byte b = ((value) ? (byte)0 : (byte)1);
                if (b != 0) 
                    mnInitGet |= 8;
                else 
                    mnInitGet &= ~8;
            }
        }

        /// <summary>
        /// Indicates whether or not a dashed line (to anchor) is displayed.
        /// </summary>

        [Obsolete("This API will be removed in a future release.", false)]
        protected bool UseDashedLine
        {
            get
            {
                // Direct sense on bit 32: a set bit means the dashed line is used.
                return (((mnInitGet >> 5) & 1) == 1);

            }
            set
            {
                if (value) 
                    mnInitGet |= 32;
                else 
                    mnInitGet &= ~32;
            }

        }

        /// <summary>
        /// Indicates whether or not arbitrary input of characters are allowed.
        /// </summary>

        [Obsolete("This API will be removed in a future release.", false)]
        protected bool AllowArbitraryInput
        {
            get
            {
                // Direct sense on bit 128.
                return (((mnInitGet >> 7) & 1) == 1);

            }
            set
            {
                if (value) 
                    mnInitGet |= 128;
                else
                    mnInitGet &= ~128;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// A utility function that handles setting the default value and the default
        /// keyword when needed.
        /// </summary>
        /// 
        /// <param name="retcode">
        /// The return code from the call that is performing the fetch of the input.
        /// </param>
        /// 
        /// <param name="stringResult">
        /// The string the was fetched by the method requesting the input.
        /// </param>
        /// 
        /// <param name="value">
        /// The value that should be returned.  This is used by inheriting classes.
        /// </param>
        /// 
        /// <returns>
        /// The input value of the default value or null.
        /// </returns>

        [Obsolete("This API will be removed in a future release.", false)]
        protected unsafe object ApplyDefaults(int* retcode, string stringResult, object value)
        {

            // Only a None status is rewritten. If a default value is stored, the status becomes
            // Normal and the default is returned. Otherwise, if there is a default keyword, the
            // status becomes Keyword. The default value is checked first, so it wins over a
            // default keyword.
            if (*retcode == (int)e_PromptStatus.RTNONE)
            {
                if (UseDefaultValue)
                {
                    *(retcode) = (int)e_PromptStatus.RTNORM;
                    return DefaultValueWorker;
                }
                else if (HasDefaultKeyword)
                {
                    string str = this.Keywords.Default;
                    *(retcode) = (int)e_PromptStatus.RTKWORD;
                }
            }
            // Any other status, or None with no defaults, returns value unchanged.
            return (value);
        }

        [Obsolete("This API will be removed in a future release.", false)]
        protected unsafe void ApplyDefaults(int* retcode, string stringResult)
        {

            // Applies the same rules with no value to return.
            ApplyDefaults(retcode, stringResult, null);
        }
        #endregion
    }

    #endregion










    #region PromptNumericalOptions

    /// <summary>
    /// These options control the non-specific aspects of how prompting for a numerical occurs during
    /// user input.  This is the base class for options contolling distance, double, and angle values.
    /// </summary>
    /// 
    ///<remarks>
    ///The default settings are AllowZero = true, AllowNone = false, AllowNegative = true,
    ///UseDefaultValue = false and AllowArbitraryInput = false.  In addition, no DefaultValue is set and so
    ///UseDefaultValue can be set to 'true' in the object (but it will have no effect on input since there is no
    ///default value to use). 
    
    ///Please note the idiosyncracies in using implicit arguments in InitGet.  For example, NoNegativeValue and 
    ///NoValueAccepted could be set as the options for this object (NoNegativeValue | NoValueAccepted) but for
    ///some reason NoNegativeValue will still be accepted.
    ///</remarks>


    public class PromptNumericalOptions : PromptEditorOptions
    {
        #region Fields

        #endregion

        #region Constructors

        [Obsolete("This API will be removed in a future release.", false)]
        protected unsafe PromptNumericalOptions(char* promptString, int initGetFlags,
                                               char* pKeywords, object defVal)
            : base(promptString, initGetFlags, pKeywords, defVal)
        {
        }
		
		/// <summary>
        /// Constructs a PromptNumericalOptions from the given parameters.
        /// </summary>
        /// 
        /// <param name="promptString">
        /// The prompt string will appear before the keywords and after it there will be
        /// a colon (":").
        /// </param>
        /// 
        /// <param name="initGetFlags">
        /// A combination of the flags describes in QuaviRel's API for InitGet (parameter #1).
        /// </param>
        /// 
        /// <param name="pKeywords">
        /// Keyword "H" will be passed in as "pKeyword".  The parser will have to use "H"
        /// to figure out the Global Keyword list.
        /// </param>
		
        [Obsolete("This API will be removed in a future release.", false)]
		protected unsafe PromptNumericalOptions(char* promptString, int initGetFlags, char* pKeywords)
            : base(promptString, initGetFlags, pKeywords)
        {
        }

        [Obsolete("This API will be removed in a future release.", false)]
        protected PromptNumericalOptions(string messageAndKeywords, string globalKeywords)
            : base(messageAndKeywords, globalKeywords)
        {
        }
		
        [Obsolete("This API will be removed in a future release.", false)]
        protected PromptNumericalOptions(string message)
            : base(message)
        {
        }
        #endregion

        #region Properties


        /// <summary>
        /// Controls whether or not a '0' value can entered when using this option.
        /// This property will set or retrieve the status of where the Direction
        /// property will be used internally.
        /// </summary>

        public bool AllowZero
        {
            // Public view of bit 2 of the InitGet flags, inverted.
            get
            {
                return base.AllowZero;
            }
            set
            {
                base.AllowZero = value;
            }
        }

        /// <summary>
        /// Controls whether or not a null value can entered when using this option.
        /// This property will set or retrieve the status of where the Direction
        /// property will be used internally.
        /// </summary>

        public bool AllowNone
        {
            // Public view of bit 1 of the InitGet flags, inverted.
            get
            {
                return base.AllowNone;
            }
            set
            {
                base.AllowNone = value;
            }
        }

        /// <summary>
        /// Controls whether or not a negative value can entered when using this option.
        /// This property will set or retrieve the status of where the Direction
        /// property will be used internally.
        /// </summary>

        public bool AllowNegative
        {
            // Public view of bit 4 of the InitGet flags, inverted.
            get
            {
                return base.AllowNegative;
            }
            set
            {
                base.AllowNegative = value;

            }
        }

        /// <summary>
        /// Controls whether the DefaultValue or DefaultKeyword is used.
        /// This property will set or retrieve the status of where the Direction
        /// property will be used internally.
        /// </summary>

        public bool UseDefaultValue
        {
            get
            {
                return base.UseDefaultValue;
            }
            // Setting true does nothing unless a default is already stored. Setting false discards
            // it.
            set
            {
                base.UseDefaultValue = value;

            }
        }

        /// <summary>
        /// Controls whether or not any input of any kind will be accepted.
        /// This property will set or retrieve the status of where the Direction
        /// property will be used internally.
        /// </summary>

        public bool AllowArbitraryInput
        {
            // Public view of bit 128 of the InitGet flags, direct sense.
            get
            {
                return base.AllowArbitraryInput;
            }
            set
            {
                base.AllowArbitraryInput = value;
            }
        }
        #endregion
    }

    #endregion



}
