/*
 * Carries the state at the end of a selection prompt: the raw ssget flag bits, cast to
 * SelectionFlags, and the native selection set, wrapped with its selection-set service in a
 * SelectionSetDelayMarshalled and exposed as a SelectionSet. DisposeConcrete is empty, so Dispose
 * releases nothing and only suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

using Valrolio.Quavirel.GraphicsSystem;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
    public sealed class PromptForSelectionEndingEventArgs : EventArgs, IDisposable
    {
        private SelectionFlags mFlags;
        private SelectionSetDelayMarshalled mpSelection;
        private unsafe GcEdSelectionSetService* mpSelSetService;

        unsafe internal PromptForSelectionEndingEventArgs(Gcad.PromptStatus returnStatus, int ssgetFlags, GcEdSelectionSetService* service, ObjectIdArray* selectionSet)
        {
            // The integer is cast bit for bit, so flag bits with no named SelectionFlags member
            // still survive in Flags.
            this.mFlags = (SelectionFlags)ssgetFlags;
            mpSelection = new SelectionSetDelayMarshalled(selectionSet, service, true);
            mpSelSetService = service;
        }

        public void AddSubEntity(SelectedSubObject value)
        {
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public SelectionFlags Flags
        {
            get
            {
                return mFlags;
            }
        }

        public SelectionSet Selection
        {
            get
            {
                // Returns the same wrapper on every read.
                return mpSelection;
            }
        }

        // Concrete dispose
        private void DisposeConcrete()
        {
        }

        // Public dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeConcrete();
            }
        }
    }
}
