/*
 * Settings for a keyword prompt that add no state of their own. The three constructors pass
 * straight to the shared editor options, and AllowNone and AllowArbitraryInput publicly re-expose
 * base properties, reading and writing the base values directly.
 */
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
    using System.Runtime.InteropServices;

    using c = Gcad.Cmds;
    using s = Gcad.Runtime.Interop.Services;

    public sealed class PromptKeywordOptions : PromptEditorOptions
    {
        /// <summary>
        /// Passes the native prompt string, flag word and keyword list through unchanged for the
        /// base to interpret.
        /// </summary>
        internal unsafe PromptKeywordOptions(char* promptString, int initGetFlags, char* pKeywords) : base(promptString, initGetFlags, pKeywords)
        {
        }

        public PromptKeywordOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords)
        {
        }

        public PromptKeywordOptions(string message) : base(message)
        {
        }

        public bool AllowNone
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return base.AllowNone;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                base.AllowNone = value;
            }
        }

        /// <summary>
        /// Setting this writes the base flag, so any code reading the base property sees the
        /// change.
        /// </summary>
        public bool AllowArbitraryInput
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return base.AllowArbitraryInput;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                base.AllowArbitraryInput = value;
            }
        }
    }
}
