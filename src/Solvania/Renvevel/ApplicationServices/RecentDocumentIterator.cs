/*
 * Enumerator over recent documents that wraps a native iterator held as DisposableWrapper's
 * UnmanagedObject. GetImpObj casts that pointer, and DeleteUnmanagedObject frees it through
 * Module1 only when it is non-null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.ApplicationServices
{
    [Wrapper("AcApRecentDocumentIterator")]
    internal partial class RecentDocumentIterator : DisposableWrapper, IEnumerator
    {
        private bool m_bBeforeFirst;

        protected override unsafe void DeleteUnmanagedObject()
        {
            if (this.GetImpObj() != null)
            {
                GcApRecentDocumentIterator* pNative = this.GetImpObj();
                if (pNative != null)
                {
                    Module1.DeleteRecentDocumentIterator(pNative, 1);
                }
            }
            GC.KeepAlive(this);
        }

        private unsafe GcApRecentDocumentIterator* GetImpObj()
        {
            var voidPtr = this.UnmanagedObject.ToPointer();
            // Holds this wrapper alive until the pointer has been read, so finalization cannot
            // free the native object in between.
            GC.KeepAlive(this);
            return (GcApRecentDocumentIterator*)voidPtr;
        }
    }
}
