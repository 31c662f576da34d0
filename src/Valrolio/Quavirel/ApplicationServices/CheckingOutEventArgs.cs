using System;
using Valrolio.Quavirel.Runtime;
using Col = System.Collections;
using Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// Represents the event argument for CheckingOut and CheckingOutAll events
    /// </summary>
    public sealed class CheckingOutEventArgs : EventArgs
    {
        #region Constructors

        /// <summary>
        /// Warning: This function is for internal use only
        /// </summary>
        public CheckingOutEventArgs(LongTransaction longTrans, ObjectIdCollection objCollection)
        {
            // Starts not vetoed. Handlers can only set the flag, never clear it, so one veto among
            // several handlers persists.
            mVeto = false;
            mObjectIdCollection = objCollection;
            mLongTransaction = longTrans;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The set of objects which are going to be checked out (locked layers or xrefs)
        /// </summary>
        public ObjectIdCollection CheckOutSet
        {
            get
            {
                return mObjectIdCollection;
            }
        }

        /// <summary>
        /// The transaction which is checking out the objects
        /// </summary>
        public LongTransaction Transaction
        {
            get
            {
                return mLongTransaction;
            }
        }

        /// <summary>
        /// Read by the raiser after the handlers return. This is not visible to subscribers.
        /// </summary>
        internal bool IsVetoed
        {
            get
            {
                return mVeto;
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// This calls veto the event. A veto operation may not always succeed.
        ///  Vetoing the event does not guarantee the check out of the long transaction.
        /// </summary>
        public void Veto()
        {
            // Calling this more than once has the same effect as calling it once.
            mVeto = true;
        }

        #endregion

        #region Member variables

        private bool mVeto;
        private ObjectIdCollection mObjectIdCollection;
        private LongTransaction mLongTransaction;

        #endregion

    }
}
