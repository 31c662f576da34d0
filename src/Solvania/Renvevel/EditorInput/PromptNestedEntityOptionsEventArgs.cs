/*
 * Event payload giving handlers the PromptNestedEntityOptions of a nested entity prompt. Options
 * returns the instance passed to the internal constructor, so a handler setting the pick point or
 * flag changes that object.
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

    public sealed class PromptNestedEntityOptionsEventArgs : System.EventArgs
    {
        private PromptNestedEntityOptions mOptions;
        /// <summary>
        /// Stores the reference as given, null included.
        /// </summary>
        internal PromptNestedEntityOptionsEventArgs(PromptNestedEntityOptions options)
        {
            this.mOptions = options;
        }

        public PromptNestedEntityOptions Options
        {
            get
            {
                return this.mOptions;
            }
        }
    }
}
