namespace Valrolio.Quavirel.EditorInput
{

    using System;

    using Gcad;


    /// <summary>
    /// Result object for numeric value input.
    /// </summary>
    /// 
    public sealed class PromptDoubleResult : PromptResult
    {
        private double mValue;

        
        /// <summary>
        /// retcode is a native code and is translated before the base stores it.
        /// </summary>
        internal PromptDoubleResult(int retcode, string stringResult, double value)
            : base(EditorUtilities.translateReturnCode(retcode), stringResult)
        {
            mValue = value;
        }
        
        /// <summary>
        /// The base translates retcode and copies stringResult into a managed string.
        /// </summary>
        unsafe internal PromptDoubleResult(Gcad.PromptStatus retcode, double value, char* stringResult)
            : base(retcode, stringResult)
        {
            mValue = value;
        }
        
        internal PromptDoubleResult(PromptStatus status, String result, double value)
            : base(status, result)
        {
            mValue = value;
        }

        internal override sealed void SetValue(object value)
        {
            // value must be a boxed double. Any other type, including a boxed int, throws
            // InvalidCastException.
            mValue = (double)value;
        }

        public String ToString(IFormatProvider provider)
        {
            return String.Format(provider, "(({0},),{1})", Status, mValue);
        }

        /// <summary>
        /// Sealed so this typed text is always used for this result.
        /// </summary>
        public sealed override string ToString()
        {
            return ToString(null);
        }


        /// <summary>
        /// The double value return from the different call.  The default behavior
        /// is to return -1.0 in the case of a PromptStatus.Keyword result.
        /// </summary>
        /// 
        public double Value
        {
            get
            {
                return mValue;
            }
        }

    }


    /// <summary>
    /// The EventArgs used when firing events passing information 
    /// about the EntitySelectedOptions.
    /// </summary>
    public sealed class PromptDoubleResultEventArgs : EventArgs
    {
        private PromptDoubleResult mResult;

        internal PromptDoubleResultEventArgs(PromptDoubleResult result)
        {
            // Holds the same result instance, not a copy.
            mResult = result;
           
        }
        
        /// <summary>
        /// Allows access to the PromptStringOptions being used for this
        /// request.
        /// </summary> 
        public PromptDoubleResult Result
        {
            get
            {
                return mResult;
            }
        }
    }
}
