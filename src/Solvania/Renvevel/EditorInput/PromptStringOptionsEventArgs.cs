/*
 * Event payload exposing the PromptStringOptions of a string prompt. Options returns the instance
 * given to the internal constructor, so a handler changing the default or AllowSpaces changes that
 * object.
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

    public sealed class PromptStringOptionsEventArgs : System.EventArgs
    {
        private PromptStringOptions mOptions;
        /// <summary>
        /// Internal, so only this assembly creates it; the reference is stored unchecked.
        /// </summary>
        internal PromptStringOptionsEventArgs(PromptStringOptions options)
        {
            this.mOptions = options;
        }

        public PromptStringOptions Options
        {
            get
            {
                return this.mOptions;
            }
        }
    }
}
