/*
 * Static-only holder for layer regeneration and layer-name comparison. It is sealed and has a
 * private constructor, so it can be neither instantiated nor subclassed. RegenPending is a
 * read-only static int. The two RegenLayers overloads take the same layer ids and pending value,
 * and one of them also takes a regenRequired value.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.ApplicationServices;

namespace Solvania.Renvevel.Internal
{
    public sealed class CoreLayerUtilities
    {
        #region Constructor

        private CoreLayerUtilities()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        #endregion

        
        #region Properties (1)

        public static int RegenPending
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        #endregion

        #region Methods (3)

        public static void RegenLayers(ObjectId[] layers, int regenPending, int regenRequired)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        
        public static void RegenLayers(ObjectId[] layers, int regenPending)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        
        /// <summary>
        /// Its signature matches Comparison&lt;string&gt;, so it can be passed straight to
        /// Array.Sort or List.Sort for a list of layer names.
        /// </summary>
        public static int LayerNameCompareNatural(string str1, string str2)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        #endregion
    }
}

#pragma warning restore 1591
