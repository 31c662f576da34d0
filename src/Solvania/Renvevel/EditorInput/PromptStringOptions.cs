/*
 * Settings for a string prompt: a default string kept in the base DefaultValueWorker slot, a
 * UseDefaultValue switch re-exposed from the base, and an AllowSpaces flag held here. The native
 * constructor passes a null keyword pointer, so no keywords come from that path.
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
    using System.Runtime.InteropServices;

    using c = Gcad.Cmds;
    using s = Gcad.Runtime.Interop.Services;

    public sealed class PromptStringOptions : PromptEditorOptions
    {
        /// <summary>
        /// Starts false in both constructors, since neither sets it.
        /// </summary>
        private bool mbAllowSpaces;

        internal unsafe PromptStringOptions(char* promptString, int initGetFlags) : base(promptString, initGetFlags, (char*) 0L)
        {
        }

        public PromptStringOptions(string message) : base(message)
        {
        }

        public string DefaultValue
        {
            get
            {
                // Casts the worker value back to string; the setter is what puts a string there,
                // and a null default reads back as null.
                return (string) base.DefaultValueWorker;
            }
            set
            {
                base.DefaultValueWorker = value;
            }
        }

        public bool UseDefaultValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return base.UseDefaultValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                base.UseDefaultValue = value;
            }
        }

        public bool AllowSpaces
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mbAllowSpaces;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mbAllowSpaces = value;
            }
        }
    }
}
