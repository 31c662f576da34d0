/*
 * Settings for an integer prompt: a default value kept in the base class's DefaultValueWorker slot
 * and a lower and upper limit held here. The limits start at int.MinValue and int.MaxValue. Unless
 * the four-argument constructor or the setters narrow them, they span every int.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solvania.Renvevel;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal;
using g = Gcad;
using gs = Solvania.Renvevel;
using c = Gcad.Cmds;

namespace Solvania.Renvevel.EditorInput
{
    public sealed class PromptIntegerOptions : PromptNumericalOptions
    {
        private int mnLowerLimit = int.MinValue;
        private int mnUpperLimit = int.MaxValue;
        /// <summary>
        /// Reads the default straight through the pointer, so dfault must point at a valid int.
        /// </summary>
        internal unsafe PromptIntegerOptions(int* dfault, char* promptString, int initGetFlags, char* pKeywords) : base(promptString, initGetFlags, pKeywords)
        {
            base.DefaultValueWorker = *dfault;
        }

        public PromptIntegerOptions(string messageAndKeywords, string globalKeywords, int lowerLimit, int upperLimit) : base(messageAndKeywords, globalKeywords)
        {
            this.mnLowerLimit = lowerLimit;
            this.mnUpperLimit = upperLimit;
        }

        public PromptIntegerOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords)
        {
        }

        public PromptIntegerOptions(string message) : base(message)
        {
        }

        public int DefaultValue
        {
            get
            {
                // Casts the stored worker value back to int, which expects it to hold the int put
                // there by the setter or the internal constructor.
                return (int)base.DefaultValueWorker;
            }
            set
            {
                base.DefaultValueWorker = value;
            }
        }

        public int LowerLimit
        {
            get
            {
                return this.mnLowerLimit;
            }
            // No check ties the limits together; a lower limit above the upper one is stored as
            // given.
            set
            {
                this.mnLowerLimit = value;
            }
        }

        public int UpperLimit
        {
            get
            {
                return this.mnUpperLimit;
            }
            set
            {
                this.mnUpperLimit = value;
            }
        }
    }
}
