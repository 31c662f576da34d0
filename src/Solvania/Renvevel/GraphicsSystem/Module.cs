/*
 * Abstract managed base for native modules. Subclasses supply the unload and initialization hooks,
 * a name and a handle, and GetImpObj returns the wrapped native pointer.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.GraphicsSystem
{
    public abstract class Module : RXObject
    {
        public abstract void Unload();

        public abstract void Initialize();

        public abstract void Uninitialize();

        public abstract string Name { get; }

        public abstract IntPtr Handle { get; }

        protected unsafe Module(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe GcRxModule* GetImpObj()
        {
            void* value = base.UnmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcRxModule*)value;
        }
    }

    public partial class ImpModule : Module
    {
        /// <summary>
        /// Because the constructor is internal, only this assembly creates ImpModule wrappers. It
        /// forwards the pointer and autoDelete unchanged to Module.
        /// </summary>
        internal unsafe ImpModule(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
