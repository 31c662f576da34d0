using System.Runtime.CompilerServices;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.ApplicationServices
{
    #region UnmanagedResource
    /// <summary>
    /// Defines a class of resources that are unmanaged to Gcad.
    /// </summary>
    public class UnmanagedResources
    {
        /// <summary>
        /// The constructor for the
        /// Solvania.Renvevel.ApplicationServices.UnmanagedResources class. 
        /// </summary>
        public UnmanagedResources()
        {
        }
    }
    #endregion
}
