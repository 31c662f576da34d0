/*
 * Settings for a nested entity prompt: besides the shared editor options, it holds a flag saying
 * whether to use a fixed pick point, and that point. The internal native constructor derives the
 * flag from an integer. The public constructors leave both at their default values until the
 * properties are set.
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

    public sealed class PromptNestedEntityOptions : PromptEditorOptions
    {
        private bool mbUseNonInteractivePickPoint;
        /// <summary>
        /// Only read through NonInteractivePickPoint; no constructor sets it, so it stays at
        /// Point3d's default until assigned.
        /// </summary>
        private Point3d mNonInteractivePickPoint;

        /// <summary>
        /// pickFlag is treated as a boolean: 0 gives false, and any other value, such as 1 or -3,
        /// gives true.
        /// </summary>
        internal unsafe PromptNestedEntityOptions(char* promptString, int pickFlag, int initGetFlags, char* pKeywords) : base(promptString, initGetFlags, pKeywords)
        {
            byte num;
            if (pickFlag == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            this.mbUseNonInteractivePickPoint = num != 0;
        }

        public PromptNestedEntityOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords)
        {
        }

        public PromptNestedEntityOptions(string message) : base(message)
        {
        }

        public bool UseNonInteractivePickPoint
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mbUseNonInteractivePickPoint;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mbUseNonInteractivePickPoint = value;
            }
        }

        public Point3d NonInteractivePickPoint
        {
            get
            {
                return this.mNonInteractivePickPoint;
            }
            set
            {
                this.mNonInteractivePickPoint = value;
            }
        }

        /// <summary>
        /// Publicly re-exposes the base AllowNone flag, reading and writing it directly.
        /// </summary>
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
    }
}
