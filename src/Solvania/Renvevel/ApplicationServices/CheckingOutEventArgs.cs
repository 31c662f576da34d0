/*
 * Event data for checking objects out into a long transaction. It carries the transaction and the
 * ids of the objects to be checked out, and any handler may call Veto. The flag starts false and,
 * once set, stays set; code inside the assembly reads it back through IsVetoed.
 */
using System;
using Solvania.Renvevel.DatabaseServices;
namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class CheckingOutEventArgs : EventArgs
    {
        private bool mVeto;
        private Solvania.Renvevel.DatabaseServices.ObjectIdCollection mObjectIdCollection;
        private Solvania.Renvevel.DatabaseServices.LongTransaction mLongTransaction;

        public CheckingOutEventArgs(Solvania.Renvevel.DatabaseServices.LongTransaction longTrans, Solvania.Renvevel.DatabaseServices.ObjectIdCollection objCollection)
        {
            mVeto = false;
            mObjectIdCollection = objCollection;
            mLongTransaction = longTrans;
        }

        public void Veto()
        {
            mVeto = true;
        }

        public Solvania.Renvevel.DatabaseServices.ObjectIdCollection CheckOutSet
        {
            get { return mObjectIdCollection; }
        }

        public Solvania.Renvevel.DatabaseServices.LongTransaction Transaction
        {
            get { return mLongTransaction; }
        }

        internal bool IsVetoed
        {
            get { return mVeto; }
        }
    }
}
