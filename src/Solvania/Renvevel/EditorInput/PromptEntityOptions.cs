/*
 * Holds the settings for an entity prompt on top of the shared editor options: whether objects on
 * locked layers may be picked, a reject message, and a list of allowed runtime classes. Types are
 * turned into runtime classes through RXObject.GetClass. AddAllowedClass appends one entry per
 * call, and RemoveAllowedClass drops every entry whose class has the same DXF name.
 */
using System;
using System.Collections;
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
    using System.Collections;
    using System.Runtime.InteropServices;

    using c = Gcad.Cmds;
    using s = Gcad.Runtime.Interop.Services;

    public sealed class PromptEntityOptions : PromptEditorOptions
    {
        private bool mbAllowObjectOnLockedLayer;
        /// <summary>
        /// Null until SetRejectMessage is called.
        /// </summary>
        private string mRejectMessage;
        private ArrayList mAllowedClasses;
        /// <summary>
        /// Only this internal constructor lets the caller choose the locked-layer flag; the public
        /// constructors start it at false.
        /// </summary>
        internal unsafe PromptEntityOptions(char* promptString, int initGetFlags, char* pKeywords, [MarshalAs(UnmanagedType.U1)] bool allowObjectOnLockedLayer) : base(promptString, initGetFlags, pKeywords)
        {
            this.mAllowedClasses = new ArrayList();
            this.mbAllowObjectOnLockedLayer = allowObjectOnLockedLayer;
        }

        public PromptEntityOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords)
        {
            this.mAllowedClasses = new ArrayList();
            this.mbAllowObjectOnLockedLayer = false;
        }

        public PromptEntityOptions(string message) : base(message)
        {
            this.mAllowedClasses = new ArrayList();
            this.mbAllowObjectOnLockedLayer = false;
        }

        public void SetRejectMessage(string message)
        {
            this.mRejectMessage = message;
        }

        public void AddAllowedClass(Type type, [MarshalAs(UnmanagedType.U1)] bool exactMatch)
        {
            gs.Runtime.RXClass rXClass = gs.Runtime.RXObject.GetClass(type);
            // Duplicates aren't checked: adding the same type twice leaves two entries, possibly
            // with different exactMatch values.
            this.mAllowedClasses.Add(new AllowedClass(rXClass, exactMatch));
            GC.KeepAlive(this);
        }

        public void RemoveAllowedClass(Type type)
        {
            int num;
            gs.Runtime.RXClass rXClass = gs.Runtime.RXObject.GetClass(type);
            // Walks from the last index down to 0 so RemoveAt never shifts an entry that is still
            // to be checked. With entries [A, B, A] and type A, indices 2 and 0 are removed,
            // leaving [B]. An empty list gives -1 and skips the loop.
            num = this.mAllowedClasses.Count - 1;
            if (num >= 0)
            {
                do
                {
                    // Matching ignores exactMatch and compares only DXF names.
                    if (((AllowedClass) this.mAllowedClasses[num]).ClassToMatch.DxfName == rXClass.DxfName)
                    {
                        this.mAllowedClasses.RemoveAt(num);
                    }
                    num += -1;
                }
                while (num >= 0);
            }
            GC.KeepAlive(this);
        }

        public bool AllowObjectOnLockedLayer
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mbAllowObjectOnLockedLayer;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mbAllowObjectOnLockedLayer = value;
            }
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
    }
}
