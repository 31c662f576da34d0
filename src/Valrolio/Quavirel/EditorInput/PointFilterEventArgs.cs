/*
 * Carries one point-filter callback's data to managed handlers. The constructor stores the native
 * input, result and filter pointers, wraps the input as an InputPointContext and the result plus
 * filter as a PointFilterResult, and exposes both wrappers. The wrappers read and write through
 * the native records, so they are usable only while those pointers are valid. Handlers may also
 * set CallNext, which this class only stores.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

using Valrolio.Quavirel.Geometry;
using Rtm = Valrolio.Quavirel.Runtime;
using Gem = Valrolio.Quavirel.GraphicsSystem;

namespace Valrolio.Quavirel.EditorInput
{
    public sealed class PointFilterEventArgs : EventArgs, IDisposable
    {
        private void DisposeConcrete()
        {
            throw new Valrolio.Quavirel.Runtime.Exception(Rtm.ErrorStatus.NotImplementedYet);
        }

        unsafe internal PointFilterEventArgs(Gem.GcEdInputPoint* pInputParams, Gem.GcEdInputPointFilterResult* pResultParams, Gem.GcMgPointFilter* pFilter)
        {
            mpFilter = pFilter;
            mpInputParams = pInputParams;
            mpResultParams = pResultParams;
            mpContext = new InputPointContext(mpInputParams);
            PointFilterResult pLocalResult = new PointFilterResult(mpResultParams, mpFilter);
            mpResult = pLocalResult;

            // Both wrappers come from new and so are never null here, which leaves CallNext true
            // after construction.
            if (mpContext != null && pLocalResult != null)
            {
                mbCallNext = true;
            }
            else
            {
                mbCallNext = false;
            }
        }

        /// <summary>
        /// Handlers can read or clear this flag; the value is kept in mbCallNext and has no further
        /// effect inside this class.
        /// </summary>
        public bool CallNext
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbCallNext;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mbCallNext = value;
            }
        }
        
        public PointFilterResult Result
        {
            get
            {
                return mpResult;
            }
        }

        public InputPointContext Context
        {
            get
            {
                return mpContext;
            }
        }

        private bool mbCallNext = false;
        private InputPointContext mpContext;
        private PointFilterResult mpResult;
        private unsafe Gem.GcMgPointFilter *mpFilter;
        private unsafe Gem.GcEdInputPoint* mpInputParams;
        private unsafe Gem.GcEdInputPointFilterResult* mpResultParams;

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeConcrete();
            }
        }

        // Public dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
