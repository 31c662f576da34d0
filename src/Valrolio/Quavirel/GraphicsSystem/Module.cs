using System;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.Windows;

namespace Valrolio.Quavirel.GraphicsSystem
{
    /// <summary>
    /// This class derives from RXObject and reflects the DBX gcGsModule class
    /// </summary>
    [Obsolete("This API will be removed in a future release.")]
    public abstract class Module : RXObject
    {
        /// <summary>
        /// The handle and the autoDelete flag are passed straight to RXObject.
        /// </summary>
        protected Module(System.IntPtr unmanagedPointer, bool autoDelete) :
            base(unmanagedPointer, autoDelete)
        {}

        /// <summary>
        /// Reinterprets the handle with no type check. A zero UnmanagedObject yields a null
        /// pointer.
        /// </summary>
        internal unsafe global::GcRxModule * GetImpObj()
        {
            return (global::GcRxModule*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// This method is called before the module is unloaded. It gives the module
        /// a chance to do any other necessary teardown before actually unloading.
        /// </summary>
        public abstract void Unload();
        
        /// <summary>
        /// Called to set up the module. It pairs with Uninitialize.
        /// </summary>
        public abstract void Initialize();
        /// <summary>
        /// This method is called before the module is unloaded. It gives the module
        /// a chance to do any other necessary teardown such as deleting Frames, Layers, currently held client data.
        /// </summary>
        public abstract void Uninitialize();

#region Properties
        /// <summary>
        /// This property returns the name of the GsModule
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// This property returns the handle to the module
        /// </summary>
        public abstract System.IntPtr Handle
        {
            get;
        }
#endregion

    }

    [Obsolete("This API will be removed in a future release.")]
    public partial class ImpModule : Module
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can wrap a native module this
        /// way.
        /// </summary>
        internal ImpModule(System.IntPtr unmanagedPointer, bool autoDelete) : 
                    base(unmanagedPointer, autoDelete)
        {}

    }
}
