using System;

using Gcad;

namespace Valrolio.Quavirel.EditorInput
{
    /// <summary>
    /// Holds the options for promptng the end user into entering an angle or valid 
    /// keyword value.
    /// </summary>
    /// 
    public sealed class PromptAngleOptions 
		: PromptEditorOptions
    {

        /// <summary>
        /// Both constructors start this as true.
        /// </summary>
        private bool mbUseAngleBase;
        private bool mbUseBasePoint;
        private Valrolio.Quavirel.Geometry.Point3d mBasePoint;

        public PromptAngleOptions(String promptMessage)
            : base(promptMessage)
        {
            // The angle base is on and the base point is off. BasePoint stays at the default
            // Point3d until it is set.
            mbUseAngleBase = true;
            mbUseBasePoint = false;
            
        }

        public PromptAngleOptions(String message, String globalKeywords)
            : base(message, globalKeywords)
        {
            mbUseAngleBase = true;
            mbUseBasePoint = false;
        }

        /// <summary>
        /// Sets/gets the default angle value used when processing input.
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
                // Storing a value makes UseDefaultValue true. The base setter throws when the
                // object is read-only.
                this.DefaultValueWorker = value;
            }
        }

        /// <summary>
        /// Controls whether or not a '0' value can entered when using this option.
        /// </summary>

        public bool AllowZero
        {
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
        /// </summary>

        public bool AllowNone
        {
            get
            {
               return base.AllowNone;
            }
            set
            {
                base.AllowNone =value;
            }
        }


        /// <summary>
        /// Controls whether or not a dashed line will be dislayed from the base point.
        /// </summary>

        public bool UseDashedLine
        {
            get
            {
               // Bit 32 of the InitGet flags.
               return base.UseDashedLine;
            }
            set
            {
                base.UseDashedLine = value;;

            }
        }
		

        /// <summary>
        /// Controls whether the DefaultValue or DefaultKeyword is used.
        /// </summary>

        public bool UseDefaultValue
        {
            get
            {
                return base.UseDefaultValue;
            }
            set
            {
                base.UseDefaultValue = value;
            }
        }

        /// <summary>
        /// Controls whether or not any angle values can entered when using this option.
        /// </summary>

        public bool AllowArbitraryInput
        {
            get
            {
                return base.AllowArbitraryInput;
            }
            set
            {
                base.AllowArbitraryInput = value;

            }
        }

		

        /// <summary>
        /// Controls whether or not angles are calcualted from UCS X axis.
        /// </summary>

        public bool UseAngleBase
        {
            get
            {
                return (mbUseAngleBase);

            }
            set
            {
                // Only stored; nothing in this class reads it.
                mbUseAngleBase = value;

            }
        }

        /// <summary>
        /// Controls whether or not the angle value is based off of a base point.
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


        /// <summary>
        /// Sets/gets the base point for the angle value.
        /// </summary>

        public Valrolio.Quavirel.Geometry.Point3d BasePoint
        {
            get
            {
                return (mBasePoint);
            }
            set
            {
                // Kept even while UseBasePoint is false.
                mBasePoint = value;
            }
        }
    }






    /// <summary>
    /// The EventArgs used when firing events passing information 
    /// about the EntitySelectedOptions.
    /// </summary>
    public sealed class PromptAngleOptionsEventArgs : EventArgs
    {
        private PromptAngleOptions mOptions;

        internal PromptAngleOptionsEventArgs(PromptAngleOptions options)
        {
            // Holds the same options instance, not a copy, so handlers see changes made later.
            mOptions = options;
        }
        
        /// <summary>
        /// Allows access to the PromptStringOptions being used for this
        /// request.
        /// </summary> 
        public PromptAngleOptions Options
        {
            get
            {
                return mOptions;
            }
        }
    }
}
