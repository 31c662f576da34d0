/*
 * Event payload exposing the PromptIntegerOptions of an integer prompt. Options returns the exact
 * instance given to the internal constructor, so a handler reading or setting the limits or the
 * default acts on that object.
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

    public sealed class PromptIntegerOptionsEventArgs : System.EventArgs
    {
        private PromptIntegerOptions mOptions;
        /// <summary>
        /// Internal, so only this assembly raises it.
        /// </summary>
        internal PromptIntegerOptionsEventArgs(PromptIntegerOptions options)
        {
            this.mOptions = options;
        }

        public PromptIntegerOptions Options
        {
            get
            {
                return this.mOptions;
            }
        }
    }
}
