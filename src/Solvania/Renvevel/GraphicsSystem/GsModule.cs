/*
 * Exposes three native module notifications as .NET events on a GsModule. Each event keeps its own
 * multicast delegate. When the first subscriber arrives the add accessor calls addEvent with that
 * event's value (1, 2 or 4), and when the last one is removed the remove accessor calls
 * removeEvent with the same value. The native side is therefore asked for a notification only
 * while someone listens. Other code in the assembly raises an event by calling the matching Fire
 * method, which invokes the current handlers with this module as sender.
 */
using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.GraphicsSystem
{
    public partial class GsModule : ImpModule
    {
        /// <summary>
        /// Native reactor pointer, which the constructor sets to null.
        /// </summary>
        private unsafe RentaRoGsReactor* m_reactor;
        private ViewWasCreatedEventHandler m_pViewWasCreated;
        private ViewToBeDestroyedEventHandler m_pViewToBeDestroyed;
        private GsToBeUnloadedEventHandler m_pGsToBeUnloaded;

        /// <summary>
        /// Does nothing when no handler is attached, because the field is then null.
        /// </summary>
        internal void FireViewWasCreated(ViewEventArgs args)
        {
            m_pViewWasCreated?.Invoke(this, args);
        }

        internal void FireViewToBeDestroyed(ViewEventArgs args)
        {
            m_pViewToBeDestroyed?.Invoke(this, args);
        }

        internal void FireGsToBeUnloaded(ModuleEventArgs args)
        {
            m_pGsToBeUnloaded?.Invoke(this, args);
        }

        public event ViewWasCreatedEventHandler ViewWasCreated
        {
            add
            {
                // The null check must come before Combine, because it detects the change from zero
                // to one handler, which is the only time addEvent runs.
                if (m_pViewWasCreated == null)
                    addEvent(1);
                m_pViewWasCreated = (ViewWasCreatedEventHandler)Delegate.Combine(m_pViewWasCreated, value);
                GC.KeepAlive(this);
            }
            remove
            {
                ViewWasCreatedEventHandler viewWasCreatedEventHandler = (ViewWasCreatedEventHandler)Delegate.Remove(m_pViewWasCreated, value);
                m_pViewWasCreated = viewWasCreatedEventHandler;
                // Delegate.Remove returns null once the last handler is gone, and only then is
                // removeEvent called.
                if (viewWasCreatedEventHandler == null)
                    removeEvent(1);
            }
        }

        public event ViewToBeDestroyedEventHandler ViewToBeDestroyed
        {
            add
            {
                if (m_pViewToBeDestroyed == null)
                    addEvent(2);
                m_pViewToBeDestroyed = (ViewToBeDestroyedEventHandler)Delegate.Combine(m_pViewToBeDestroyed, value);
                GC.KeepAlive(this);
            }
            remove
            {
                ViewToBeDestroyedEventHandler viewToBeDestroyedEventHandler = (ViewToBeDestroyedEventHandler)Delegate.Remove(m_pViewToBeDestroyed, value);
                m_pViewToBeDestroyed = viewToBeDestroyedEventHandler;
                if (viewToBeDestroyedEventHandler == null)
                    removeEvent(2);
            }
        }

        public event GsToBeUnloadedEventHandler GsToBeUnloaded
        {
            add
            {
                if (m_pGsToBeUnloaded == null)
                    addEvent(4);
                m_pGsToBeUnloaded = (GsToBeUnloadedEventHandler)Delegate.Combine(m_pGsToBeUnloaded, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GsToBeUnloadedEventHandler gsToBeUnloadedEventHandler = (GsToBeUnloadedEventHandler)Delegate.Remove(m_pGsToBeUnloaded, value);
                m_pGsToBeUnloaded = gsToBeUnloadedEventHandler;
                if (gsToBeUnloadedEventHandler == null)
                    removeEvent(4);
            }
        }

        /// <summary>
        /// Returns the raw native object pointer. GC.KeepAlive keeps the wrapper reachable until
        /// the pointer has been read from UnmanagedObject.
        /// </summary>
        internal unsafe GcGsModule* GetImpObj()
        {
            void* value = base.UnmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcGsModule*)value;
        }

        /// <summary>
        /// If anything in the try block throws, flag stays false, so the finally block disposes the
        /// half-built wrapper before the exception propagates.
        /// </summary>
        internal unsafe GsModule(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
            m_reactor = default;
            bool flag = false;
            try
            {
                m_reactor = null;
                m_pViewWasCreated = null;
                m_pViewToBeDestroyed = null;
                m_pGsToBeUnloaded = null;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    Dispose(true);
                }
            }
        }
    }
}
