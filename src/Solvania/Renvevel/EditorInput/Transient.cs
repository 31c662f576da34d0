/*
 * Abstract drawable that reacts to device input, point input and capture changes. It sits on a
 * native drawable reached through GetImpObj. The Base* forwarders let code elsewhere in the
 * assembly run its SubSetAttributes, SubWorldDraw and SubViewportDraw. Each of its four
 * notifications is exposed as an event with a protected raise_ method and a virtual On* hook. A
 * single static CapturedDrawable slot is shared by every instance.
 */
#pragma warning disable 1591

using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.GraphicsInterface;

namespace Solvania.Renvevel.EditorInput
{
    public abstract class Transient : Drawable
    {
        /// <summary>
        /// Reads the native pointer from the base wrapper. GC.KeepAlive keeps this wrapper
        /// reachable until the pointer has been read, so the collector cannot finalize it partway
        /// through the read. Callers must hold their own reference while they use the pointer.
        /// </summary>
        internal unsafe GcGiDrawable* GetImpObj()
        {
            void* ptr = base.UnmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcGiDrawable*)ptr;
        }
        /// <summary>
        /// Internal entry point that runs this object's SubSetAttributes and returns its integer
        /// result unchanged. BaseWorldDraw and BaseViewportDraw do the same for the world and
        /// viewport draw calls.
        /// </summary>
        internal int BaseSetAttributes(DrawableTraits traits)
        {
            return this.SubSetAttributes(traits);
        }
        internal bool BaseWorldDraw(WorldDraw wd)
        {
            return this.SubWorldDraw(wd);
        }
        internal void BaseViewportDraw(ViewportDraw vd)
        {
            this.SubViewportDraw(vd);
        }
        /// <summary>
        /// Virtual hooks that subclasses may override to react to input and capture changes.
        /// </summary>
        protected internal virtual void OnDeviceInput(DeviceInputEventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        protected internal virtual void OnPointInput(PointInputEventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        protected internal virtual void OnCaptureReleased(EventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        protected internal virtual void OnCaptured(EventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        protected internal override int SubViewportDrawLogicalFlags(ViewportDraw vd)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Id and IsPersistent are sealed, so no subclass can change how a transient reports its
        /// identity or persistence.
        /// </summary>
        public sealed override ObjectId Id
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        public sealed override bool IsPersistent
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// Because it is static, one captured drawable is shared by all instances. Because it is
        /// typed as Drawable, it can hold any drawable, not only a transient.
        /// </summary>
        public static Drawable CapturedDrawable
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// Each event uses explicit add and remove accessors and has a matching protected raise_
        /// method that takes the sender and the event data in the usual handler order.
        /// </summary>
        public event EventHandler Captured
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        protected void raise_Captured(object value0, EventArgs value1)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        public event EventHandler CaptureReleased
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        protected void raise_CaptureReleased(object value0, EventArgs value1)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        public event PointInputEventHandler PointInput
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        protected void raise_PointInput(object value0, PointInputEventArgs value1)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        public event DeviceInputEventHandler DeviceInput
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        protected void raise_DeviceInput(object value0, DeviceInputEventArgs value1)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}

#pragma warning restore 1591
