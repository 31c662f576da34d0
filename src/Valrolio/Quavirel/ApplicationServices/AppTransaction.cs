using System;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.Geometry;
using Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// Represents an AutoCAD MEP Transaction. A General purpose unit of work.
    /// </summary>
    [Obsolete("This API will be removed in a future release.")]
    public sealed class AppTransaction : Valrolio.Quavirel.DatabaseServices.Transaction
    {
        /// <summary>
        /// The flag becomes true only after every step before it has succeeded. If anything throws
        /// earlier, the finally block disposes the base object and the exception still propagates.
        /// </summary>
        protected internal AppTransaction(IntPtr unmanagedPointer, bool autoDelete, TransactionManager mgr) : 
            base(unmanagedPointer, autoDelete)
        {
            bool succeeded = false;
            try
            {
                m_mgr = mgr;
                succeeded = true;
            }
            finally
            {
                // Dispose and let the original exception propagate
                if (!succeeded)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// This property returns an instance of Valrolio.Quavirel.DatabaseServices.TransactionManager class which 
        /// has the same life time as AppTransaction class.
        /// </summary>
        override public Valrolio.Quavirel.DatabaseServices.TransactionManager TransactionManager
        {
            // Returns exactly the manager given to the constructor, which may be null if null was
            // passed.
            get { return m_mgr; }
        }

        private TransactionManager m_mgr;
    }

    /// <summary>
    /// Defines the TransactionManager class.
    /// </summary>
    [Valrolio.Quavirel.Runtime.Wrapper("AcTransactionManager")]
    public sealed class TransactionManager : Valrolio.Quavirel.DatabaseServices.TransactionManager
    {
        internal TransactionManager(IntPtr unmanagedObject, bool bAutoDelete) :
            base(unmanagedObject,bAutoDelete)
        {
        }

        /// <summary>
        /// Reinterprets the handle without checks. A zero UnmanagedObject yields a null pointer.
        /// </summary>
        unsafe internal GcTransactionManager* GetImpObj()
        {
            return (GcTransactionManager*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Deliberately empty: disposing this wrapper never deletes the native manager, whatever
        /// bAutoDelete was.
        /// </summary>
        protected override sealed void DeleteUnmanagedObject()
        {
            return;
        }
    }
}
