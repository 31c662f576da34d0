#pragma warning disable 1591

using System;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal
{
    /// <summary>
    /// Entry points for deferred relative-path resolution of XREF table records. The constructor
    /// and every member throw.
    /// </summary>
    public class CoreXRefUtils
    {
        public CoreXRefUtils()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Marks an XREF for deferred XREF relative path resolution.
        /// Need the XREF to be fully loaded indexwise before attempting it.
        /// Must make sure that the
        /// objectId is xref related .. block or a layer.
        /// </summary>
        /// <param name="defId">DefinedTable entry(LayerTableRecord or BlockTableRecord) </param>
        public static void markForDelayXRefRelativePathResolve(ObjectId defId)
        {
            // Nothing here checks that the XREF is fully loaded or that defId is a layer or block
            // record.
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Remove the marks created by markForDelayXRefRelativePathResolve
        /// </summary>
        /// <param name="defId"></param>
        public static void unmarkForDelayXRefRelativePathResolve(ObjectId defId)
        {
            // Intended as the inverse of the mark call. Marking and unmarking are meant to be
            // paired for each defId.
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Checks if says defId is marked for delay XREF relative path resolution.
        /// </summary>
        /// <param name="defId">DefinedTable entry(LayerTableRecord or BlockTableRecord) </param>
        /// <returns>True if marked, false otherwise.</returns>
        public static bool isMarkedForDelayXRefRelativePathResolve(ObjectId defId)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Get the Table recs pending XREF relative path resolution.
        /// Typically will be layer and/or block.
        /// </summary>
        /// <returns>Array of ObjectIds.</returns>
        public static ObjectId[] getDelayResolveXRefRelativePaths()
        {
            // Meant to return the records still waiting. Callers must currently expect an
            // exception, not an empty array.
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}

#pragma warning restore 1591
