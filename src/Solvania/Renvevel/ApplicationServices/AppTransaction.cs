/*
 * Managed wrappers around native transaction objects. AppTransaction is a database transaction
 * that reports, as its TransactionManager, the application manager it was given at construction.
 * TransactionManager wraps a native manager pointer and hands that pointer out typed.
 */
using System;
namespace Solvania.Renvevel.ApplicationServices
{
    internal sealed class AppTransaction : Solvania.Renvevel.DatabaseServices.Transaction
    {
        private TransactionManager m_mgr;

        protected internal AppTransaction( System.IntPtr unmanagedPointer, bool autoDelete, TransactionManager mgr )
            : base( unmanagedPointer, autoDelete )
        {
            m_mgr = mgr;
        }

        public override Solvania.Renvevel.DatabaseServices.TransactionManager TransactionManager
        {
            get { return m_mgr; }
        }
    }

    [Solvania.Renvevel.Runtime.Wrapper( "AcTransactionManager" )]
    public sealed class TransactionManager : Solvania.Renvevel.DatabaseServices.TransactionManager
    {
        internal TransactionManager( System.IntPtr unmanagedObject, bool bAutoDelete )
            : base( unmanagedObject, bAutoDelete )
        {
        }

        /// <summary>
        /// Reinterprets the wrapped pointer as the native manager. GC.KeepAlive keeps this wrapper
        /// reachable until the pointer has been read.
        /// </summary>
        internal unsafe GcTransactionManager* GetImpObj()
        {
            unsafe
            {
                void* v = UnmanagedObject.ToPointer();
                GC.KeepAlive( this );
                return (GcTransactionManager*)v;
            }
        }

        /// <summary>
        /// Empty, so nothing is deleted through this hook when the wrapper is released.
        /// </summary>
        protected sealed override void DeleteUnmanagedObject()
        {
        }
    }
}
