using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.ApplicationServices
{
    /// <summary>
    /// Auto-reloading of Xref'd files
    /// </summary>
    /// <para>
    /// Locking a file has two effects:
    /// 1) Surpresses auto-reload of the file
    /// 2) Allows in-place-editing of xrefs
    /// </para>
  
    [Wrapper("AcEdXrefFileLock")]
    public sealed class XrefFileLock : DisposableWrapper
    {
        /// <summary>
        /// Private, so only LockFile could create an instance.
        /// </summary>
        private XrefFileLock()
        {
        }

        /// <summary>
        /// No native object is held, so there is nothing to delete.
        /// </summary>
        protected sealed override void DeleteUnmanagedObject()
        {
        }

        /// <summary>
        /// Always returns null for any id. Callers must check for null before using the result.
        /// </summary>
        static public XrefFileLock LockFile(ObjectId selectedBlockId)
        {
            return null;
        }

        /// <summary>
        /// Releases the lock on a file
        /// </summary>
        /// <param name="skipSaveback">TRUE to skip Xref saveback operation</param>
        /// <param name="reload">TRUE to reload the file</param>
        public void ReleaseFile([MarshalAs(UnmanagedType.U1)] bool skipSaveback, [MarshalAs(UnmanagedType.U1)] bool reload)
        {
            
        }

        /// <summary>
        /// Releases the lock on a file
        /// </summary>
        public void ReleaseFile()
        {
            
        }

        /// <summary>
        /// Performs a consistency check with the Xref file, which gets
        /// locked in the process, and marks any inconsistent blocks
        /// as being out of sync.
        /// </summary>
        public void ConsistencyCheck()
        {
            
        }

        /// <summary>
        /// Performs a consistency check with the Xref file, which gets
        /// locked in the process, and marks any inconsistent blocks
        /// as being out of sync.
        /// </summary>
        /// <param name="selectedBlockId">Block whose file should be locked</param>
        /// <returns>Block IDs of all the inconsistent blocks</returns>
        static public ObjectIdCollection ConsistencyCheck(ObjectId selectedBlockId)
        {
            // Throws NotImplementedYet. The instance ConsistencyCheck, by contrast, returns
            // without doing anything, as do ReleaseFile and ReloadFile.
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Reloads the Xref in the file associated with
        /// </summary>
        /// <param name="xldCtlType"> Block Xref Control Type</param>
        public void ReloadFile(int xldCtlType)
        {
        }

        /// <summary>
        /// Reloads the Xref in the file associated with
        /// </summary>
        public void ReloadFile()
        {
        }

        /// <summary>
        /// Reloads the Xref in the file associated with
        /// </summary>
        /// <param name="blocks">Out of sync block Ids to reload</param>
        /// <param name="xldCtlType">Block Xref Control Type</param>
        static public void ReloadFile(ObjectIdCollection blocks, int xldCtlType)
        {
        }

        /// <summary>
        /// Reloads the Xref in the file associated with
        /// </summary>
        /// <param name="blocks">Out of sync block Ids to reload</param>
        static public void ReloadFile(ObjectIdCollection blocks)
        {
        }

        /// <summary>
        /// Performs a consistency check with the
        /// Xref file only in the BlockTableRecord
        /// database (table).
        /// </summary>
        /// <param name="selectedBlockId">Block instance in the model or paper space</param>
        /// <returns>Out of sync block Ids</returns>
        static public ObjectIdCollection ConsistencyCheckLocal(ObjectId selectedBlockId)
        {
            // Always throws for any id.
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Gets Xref loading method.
        /// </summary>
        /// <param name="selectedBlockId">Id of specified Block</param>
        static public int GetXloadCtlType(ObjectId selectedBlockId)
        {
            // Always throws. The XloadCtlType property below throws as well.
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Return out of sync block Ids.
        /// </summary>
        public ObjectIdCollection OutOfSyncBlockIds
        {
            get
            {
                // Always throws, so no out-of-sync list is available from an instance.
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Gets Xref loading method.
        /// </summary>
        public int XloadCtlType
        {
            get
            {
                // Same as GetXloadCtlType: always throws, so no control type value is ever
                // returned.
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
