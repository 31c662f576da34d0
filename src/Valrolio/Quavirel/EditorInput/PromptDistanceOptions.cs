using System;


using Gcad;

namespace Valrolio.Quavirel.EditorInput
{
    /// <summary>
    /// Controls the prompt options when getting a distance by point or keyword
    /// value from the user.
    /// </summary>
    
    public sealed class PromptDistanceOptions
        : PromptNumericalOptions
    {

        private bool mbUseBasePoint;
        private Valrolio.Quavirel.Geometry.Point3d mBasePoint;




        /// <summary>
        /// Sets/gets the default distance value used when processing input.
        /// </summary>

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
                // Storing a value makes UseDefaultValue true. The setter throws when the object is
                // read-only.
                this.DefaultValueWorker = value;
            }
        }

        /// <summary>
        /// Indicates whether or not there should only be two dimension 
        /// used for the measurement.
        /// </summary>

        public bool Only2d
        {
            get
            {
               // Bit 64 of the InitGet flags.
               return base.Only2d;
            }
            set
            {
                base.Only2d = value;
            }
        }
        
        
        /// <summary>
        /// Indicates whether or not a dashed line (to anchor) is displayed.
        /// </summary>

        public bool UseDashedLine
        {
            get
            {
               return base.UseDashedLine;
            }
            set
            {
                // Bit 32 of the InitGet flags.
                base.UseDashedLine = value;;
            }
        }



        /// <summary>
        /// Sets/gets the base point for the angle value.
        /// </summary>

        public Valrolio.Quavirel.Geometry.Point3d BasePoint
        {
            get
            {
                return mBasePoint;
            }
            set
            {
                // Kept even while UseBasePoint is false.
                mBasePoint = value;
            }
        }


        /// <summary>
        /// Controls whether or not this option will be used to prompt and return a point.
        /// </summary>

        public bool UseBasePoint
        {
            get
            {
                return (mbUseBasePoint);
            }
            set
            {
                mbUseBasePoint = value;
            }
        }

        	
		
        public PromptDistanceOptions(string message)
            : base(message)
        {
            // The base point is off. The InitGet flags start as 1, so AllowNone is false.
            mbUseBasePoint = false;
        }
        
        public PromptDistanceOptions(string message, string globalKeywords)
            : base(message, globalKeywords)
        {
            mbUseBasePoint = false;
        }


    }

    /// <summary>
    /// The EventArgs used when firing events passing information 
    /// about the EntitySelectedOptions.
    /// </summary>
    public sealed class PromptDistanceOptionsEventArgs : EventArgs
    {
        private PromptDistanceOptions mOptions;

        internal PromptDistanceOptionsEventArgs(PromptDistanceOptions options)
        {
            // Holds the same options instance, not a copy.
            mOptions = options;
        }
        
        /// <summary>
        /// Allows access to the PromptStringOptions being used for this
        /// request.
        /// </summary> 
        public PromptDistanceOptions Options
        {
            get
            {
                return mOptions;
            }
        }
    }
}
