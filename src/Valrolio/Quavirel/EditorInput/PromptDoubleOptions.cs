using System;

using Gcad;

namespace Valrolio.Quavirel.EditorInput
{
    /// <summary>
    /// Controls the prompt options when getting a distance by point or keyword
    /// value from the user.
    /// </summary>
    /// 
    public sealed class PromptDoubleOptions
        : PromptNumericalOptions
    {

        unsafe internal PromptDoubleOptions(double* dfault, char* promptString, int initGetFlags,
                                 char* pKeywords)
            : base(promptString, initGetFlags, pKeywords)
        {

            // dfault must point to a valid double. Its value is stored as the default, so this
            // object always starts with a default.
            DefaultValueWorker = *dfault;

        }
		
        /// <summary>
        /// No default is stored, so DefaultValue throws until one is set.
        /// </summary>
        public PromptDoubleOptions(string message, string globalKeywords)
            : base(message, globalKeywords)
        {
        }
	
		public PromptDoubleOptions(string message)
		: base(message)
		{
		}
        ///<summary>
        ///Sets/gets the default 'double' value used when processing input.
        ///</summary>
        ///
        ///<remarks> 
        ///If DefaultValue is set, UseDefaultValue is also set to true.
        ///Caution must be used with DefaultValue since it is an object. So,
        ///if DefaultValue is a string and a double value is requested, the result
        ///is undefined . If you set DefaultValue to be a double value then the double value
        ///will be returned.
        ///</remarks>

        public double DefaultValue
        {
            get
            {
                // Throws NullReferenceException when no default is stored, and
                // InvalidCastException if the stored default is not a boxed double.
                return ((double)(this.DefaultValueWorker));
            }
            set
            {
                this.DefaultValueWorker = value;
            }
        }
    }


    /// <summary>
    /// The EventArgs used when firing events passing information 
    /// about the EntitySelectedOptions.
    /// </summary>
    public sealed class PromptDoubleOptionsEventArgs : EventArgs
    {
        private PromptDoubleOptions mOptions;

        internal PromptDoubleOptionsEventArgs(PromptDoubleOptions options)
        {
            // Holds the same options instance, not a copy.
            mOptions = options;
        }
        
        /// <summary>
        /// Allows access to the PromptStringOptions being used for this
        /// request.
        /// </summary> 
        public PromptDoubleOptions Options
        {
            get
            {
                return mOptions;
            }
        }
    }
}
