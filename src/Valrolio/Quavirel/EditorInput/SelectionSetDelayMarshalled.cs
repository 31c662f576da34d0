/*
 * Selection set backed by an object id array and a native selection-set service pointer.
 * Enumeration goes through SelectedObjectEnumerator over this set. Disposal clears the ids and the
 * pointer and then runs the base disposal. Name always throws NotImplementedYet.
 */
using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.EditorInput
{
    public sealed partial class SelectionSetDelayMarshalled : SelectionSet, IDisposable
    {
        unsafe GcEdSelectionSetService *mSelSetService = null;
        ObjectId[] mIds;
        bool mbIsSubSelectionIndex;

        public override sealed IEnumerator GetEnumerator()
        {
            return new SelectedObjectEnumerator(this);
        }

        public override sealed ObjectId[] GetObjectIds()
        {
            // Returns the internal array itself, or null once disposal has run.
            return mIds;
        }

        public AdsName Name => throw new Valrolio.Quavirel.Runtime.Exception(ErrorStatus.NotImplementedYet);

        /// <summary>
        /// Once DisposeConcrete() has run, mIds is null and reading Count throws.
        /// </summary>
        public override sealed int Count => mIds.Length;

        unsafe void DisposeConcrete()
        {
            mIds = null;
            mSelSetService = null;
        }

        [HandleProcessCorruptedStateExceptions]
		protected override sealed void Dispose(bool disposing)
        {
            if (!disposing)
            {
                // The finalizer path touches no fields and only forwards false, for which the base
                // does nothing.
                base.Dispose(false);
            }
            else
            {
                try
                {
                    DisposeConcrete();
                    return;
                }
                finally
                {
                    // Sits in finally so the base step runs even if DisposeConcrete throws; the
                    // base step throws NotImplementedYet, so Dispose() ends in that exception
                    // after the fields are cleared.
                    base.Dispose(true);
                }
            }
        }
    }
}
