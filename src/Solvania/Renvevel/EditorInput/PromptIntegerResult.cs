/*
 * Result of an integer prompt: the base keeps the status and string result, and this class keeps
 * the integer. The internal SetValue override can change the integer after construction.
 */
using System;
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
    using System;

    using c = Gcad.Cmds;
    using s = Gcad.Runtime.Interop.Services;

    public sealed class PromptIntegerResult : PromptResult
    {
        private int mValue;
        internal PromptIntegerResult(int retcode, string stringResult, int value) : base(retcode, stringResult)
        {
            this.mValue = value;
        }

        internal PromptIntegerResult(PromptStatus status, string result, int value) : base(status, result)
        {
            this.mValue = value;
        }

        internal sealed override void SetValue(object value)
        {
            // Unboxes value, so it must be a boxed int. A boxed long such as 5L throws
            // InvalidCastException, and null throws NullReferenceException.
            this.mValue = (int)value;
        }

        public string ToString(IFormatProvider provider)
        {
            // Produces "((S,),V)" from the status S and value V, for example "((S,),42)",
            // formatted with the given provider.
            string str = string.Format(provider, "(({0},),{1})", new object[] { base.Status, this.mValue });
            GC.KeepAlive(this);
            return str;
        }

        public sealed override string ToString()
        {
            return this.ToString(null);
        }

        public int Value
        {
            get
            {
                return this.mValue;
            }
        }
    }
}
