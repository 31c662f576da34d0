/*
 * Carries the outcome of a prompt, a PromptStatus and the raw string reply, as the base that typed
 * results extend. The three constructors take a managed status, a raw int code, or a native Gcad
 * status with a char pointer. The last two pass through EditorUtilities, so unknown codes become
 * Other. Code inside the assembly updates results through SetStatus, SetStringResult and SetValue,
 * while the public setters are marked obsolete.
 */
using System;

using Gcad;

namespace Valrolio.Quavirel.EditorInput
{
    #region PromptResult

    /// <summary>
    /// Base class that containts the input returned from a PromptXX calls.
    /// </summary>

    public class PromptResult
    {
        #region Fields

        private PromptStatus mStatus;
        private string mStringResult;

        #endregion

        #region Constructor(s)

        internal PromptResult(PromptStatus status, string result)
        {
            mStatus = status;
            mStringResult = result;
        }
		
        internal PromptResult(int retcode, string stringResult)
        {
            mStatus = EditorUtilities.translateReturnCode(retcode);
            mStringResult = stringResult;
        }
		
        /// <summary>
        /// stringResult must point to a null-terminated UTF-16 string, which is copied into a
        /// managed string.
        /// </summary>
        internal unsafe PromptResult(Gcad.PromptStatus retcode, char* stringResult)
        {
            mStatus = EditorUtilities.translateGrxPromptStatus(retcode);
            mStringResult = new string(stringResult);
        }


        #endregion


        #region Methods

        /// <summary>
        /// For example, status OK with reply "12" gives "(OK,12)". A null provider formats with the
        /// current culture.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return String.Format(provider, "({0},{1})", mStatus, mStringResult);
        }

        public override string ToString()
        {
            return ToString(null);
        }






        #endregion


        
        #region Properties

        /// <summary>
        /// String version of the returned value.
        /// </summary>

    public string StringResult
    {
        get
        {
            return this.mStringResult;
        }
        [Obsolete("This API will be removed in a future release.", false)]
        set
        {
            this.mStringResult = value;
        }
    }

        /// <summary>
        /// Status of the input.
        /// </summary>

    public PromptStatus Status
    {
        get
        {
            return this.mStatus;
        }
        [Obsolete("This API will be removed in a future release.", false)]
        set
        {
            this.mStatus = value;
        }
    }


        #endregion

        internal void SetStatus(PromptStatus val)
        {
            mStatus = val;
        }
		
        internal void SetStringResult(string val)
        {
            mStringResult = val;
        }
		
        /// <summary>
        /// This does nothing here. PromptDoubleResult overrides it and casts to double, so a value
        /// of another type throws there.
        /// </summary>
        internal virtual void SetValue(object val)
        {
        }
    }

    #endregion

}
