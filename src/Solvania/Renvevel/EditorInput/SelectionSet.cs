using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// Represents a collection of selected objects.
    /// </summary>
    /// <remarks>
    /// A SelectionSet contains a collection of SelectedObject
    /// instances, one for each selected object. The SelectionSet
    /// may also optionally include information about subselected
    /// entities and nested entities.
    /// </remarks>
    /// <seealso cref="SelectedObject"/>
    /// <seealso cref="SelectedSubObject"/>
    /// <seealso cref="NestedEntity"/>
    ///  
    public abstract partial class SelectionSet : System.Collections.ICollection, System.IDisposable
    {
        /// <summary>
        /// Returns the record count.
        /// </summary>
        /// <value>
        /// The number of records in the selection set.
		/// </value>
        public abstract int Count
        {
            get;
        }

        /// <summary>
        /// Return the selected object at the specified (zero-based) index.
        /// </summary>
        public abstract SelectedObject this[int index]
        {
            get;
        }

        /// <summary>
        /// Copies the records in index order, so record i lands at a[index + i]. An array too short
        /// for Count records past index throws on the first slot that does not fit.
        /// </summary>
        void System.Collections.ICollection.CopyTo(System.Array a, int index)
        {
            for (int i = 0; i < Count; i++)
                a.SetValue(this[i], i + index);
        }

        /// <summary>
        /// Typed form of the ICollection copy. The caller must supply an array with at least index
        /// + Count slots. For example, Count 3 at index 2 needs a length of 5 or more.
        /// </summary>
        public void CopyTo(SelectedObject[] array, int index)
        {
            for (int i = 0; i < Count; i++)
                array[index + i] = this[i];
        }

        /// <summary>
        /// The collection gives no thread synchronization of its own, so concurrent callers must
        /// lock on their own object.
        /// </summary>
        public bool IsSynchronized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// There is no shared lock object. Callers that need one must not lock on the null returned
        /// here.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Construct a selection set from an array of object ids
        /// </summary>

        public static SelectionSet FromObjectIds(ObjectId[] ids)
        {
            // A null id array gives a null set rather than an empty one, so callers must check the
            // result for null.
            if (ids == null)
            {
                return null;
            }
            return new SelectionSetFullyMarshalled(ids);
        }
        public override string ToString()
        {
            return ToString(null);
        }

        /// <summary>
        /// Builds "(" followed by each record's own text and then ")". An empty set yields "()".
        /// The provider argument is not passed on to the records.
        /// </summary>
        public string ToString(System.IFormatProvider provider)
        {
            System.Text.StringBuilder bldString = new System.Text.StringBuilder();
            bldString.Append("(");
            for (int i = 0; i < Count; i++)
                bldString.Append(this[i].ToString());
            bldString.Append(")");
            System.String selectionSetString = bldString.ToString();
            // Keeps this set reachable until the text is built, so a finalizer cannot run while
            // the records are still being read.
            System.GC.KeepAlive(this);
            return selectionSetString;
        }

        #region IEnumerable

        /// <summary>
        /// Returns an SelectionSetEnumerator for this collection.
        /// </summary>
		
        public abstract System.Collections.IEnumerator GetEnumerator();

        #endregion

        /// <summary>
        /// Action to perform when this object is disposed or finalized
        /// </summary>
        /// <param name="disposing">Is true if when disposing, false if finalizing</param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit Dispose path releases anything. The finalizer path (disposing
            // false) does nothing here.
            if (disposing)
            {
                DisposeInternal();
            }
        }
        /// <summary>
        /// Disposes this SelectionSet and its children.
        /// </summary>

        public void Dispose()
        {
            // Suppressing finalization after a full dispose stops the cleanup from running a
            // second time.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected constructor taking a selection set name.
        /// </summary>

        protected SelectionSet(AdsName ss)
        {
        }

        /// <summary>
        /// No-arg constructor.
        /// </summary>

        internal SelectionSet()
        {
        }

        private void DisposeInternal()
        {
        }
        /// <summary>
        /// Return the object ids for the objects referred to by this selection set
        /// </summary>

        public abstract ObjectId[] GetObjectIds();
    }

    /// <summary>
    /// A selection tha is already implemented as a managed collection of SelectedObject instances.
    /// </summary>

    internal sealed partial class SelectionSetFullyMarshalled : SelectionSet
    {
        /// <summary>
        /// Implementation vector
        /// </summary>
        private System.Collections.ArrayList m_imp;

        #region IEnumerable
        /// <summary>
        /// Enumerates the backing list directly, so the items come in the same order as the indexer
        /// returns them.
        /// </summary>
        public sealed override System.Collections.IEnumerator GetEnumerator()
        {
            System.Collections.IEnumerator result = this.m_imp.GetEnumerator();
            System.GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Return the object ids for the objects referred to by this selection set
        /// </summary>
		
        public sealed override ObjectId[] GetObjectIds()
        {
            // The id array is sized from Count first, then filled by index, so ids[i] matches
            // this[i].
            ObjectId[] ids = new ObjectId[Count];

            for (int i = 0; i < Count; i++)
                ids[i] = ((SelectedObject)m_imp[i]).ObjectId;
            System.GC.KeepAlive(this);
            return ids;
        }
        #endregion

        #region PublicProperties
        public override SelectedObject this[int index]
        {
            get
            {
                // Casts from the untyped list, so every element stored in m_imp must be a
                // SelectedObject. An index outside 0..Count-1 throws from the list.
                SelectedObject selobj = (SelectedObject)this.m_imp[index];
                System.GC.KeepAlive(this);
                return selobj;
            }
        }

        /// <summary>
        /// Returns the number of records in the selection set.
        /// </summary>
		
        public sealed override int Count
        {
            get
            {
                int result = this.m_imp.Count;
                System.GC.KeepAlive(this);
                return result;
            }
        }
        #endregion
    }

    /// <summary>
    /// A selection set that is delay-marshalled to the managed world.
    /// </summary>
    public sealed partial class SelectionSetDelayMarshalled : SelectionSet, System.IDisposable
    {
        /// <summary>
        /// Native service pointer that the records are read through when they are needed. It is
        /// cleared on dispose.
        /// </summary>
        private unsafe GcEdSelectionSetService* mSelSetService;
        private ObjectId[] mIds;
        /// <summary>
        /// Records whether this set was built from a sub-selection array, as the event args pass
        /// true for it.
        /// </summary>
        private bool mbIsSubSelectionIndex;

        /// <summary>
        /// Gets an enumerator for the selection set.
        /// </summary>
		
        public sealed override System.Collections.IEnumerator GetEnumerator()
        {
            return new SelectedObjectEnumerator(this);
        }

        /// <summary>
        /// Return the object ids for the objects referred to by this selection set
        /// </summary>
		
        public sealed override ObjectId[] GetObjectIds(){
            // Returns the stored array itself, not a copy, so changes the caller makes are seen by
            // the set. After Dispose this is null.
            return mIds;
        }

		/// <summary>
        /// Returns the number of records in the selection set.
        /// </summary>
		
        public sealed override int Count
        {
            get
            {
                // After Dispose mIds is null, so reading Count then throws.
                return this.mIds.Length;
            }
        }
        
        /// <summary>
        /// Undo the work that the constructor did
        /// </summary>
        private unsafe void DisposeInternal()
        {
            // Both fields are nulled, so any later use of the set fails instead of reaching the
            // native service.
            mIds = null;
            mSelSetService = null;
        }

        /// <summary>
        /// Our Dispose method does all the work
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The base cleanup still runs in the finally block even if the local cleanup
                // throws.
                try
                {
                    DisposeInternal();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
