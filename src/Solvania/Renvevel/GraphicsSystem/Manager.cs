/*
 * Wraps the native graphics manager and exposes six native notifications as .NET events. Each
 * event owns a delegate field. When the first handler is added, the code calls reactorAddRef with
 * that event's value (1, 2, 4, 8, 16 or 32). When Delegate.Remove leaves no handlers, it calls
 * reactorRelease with the same value. Other code in the assembly raises these events through the
 * Fire methods, with the manager as sender. The wrapper never deletes the native manager, because
 * the constructor passes autoDelete as false and DeleteUnmanagedObject does nothing.
 */
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using System;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.GraphicsSystem
{
    [Wrapper("AcGsManager")]
    public partial class Manager : DisposableWrapper
    {
        /// <summary>
        /// These handler lists are internal, so other code in the assembly can read them. A null
        /// field means there are no subscribers, and the matching Fire method then does nothing.
        /// </summary>
        internal ViewWasCreatedEventHandler m_pViewWasCreated;
        internal ViewToBeDestroyedEventHandler m_pViewToBeDestroyed;
        internal GsToBeUnloadedEventHandler m_pGsToBeUnloaded;
        internal ConfigWasModifiedEventHandler m_pConfigWasModified;
        internal ViewToBeUpdatedEventHandler m_pViewToBeUpdated;
        internal ViewWasUpdatedEventHandler m_pViewWasUpdated;
        internal unsafe CGsReactorImpl* m_gsReactor;

        /// <summary>
        /// Returns the native manager pointer. GC.KeepAlive holds the wrapper alive until the
        /// pointer has been read from UnmanagedObject.
        /// </summary>
        internal unsafe GcGsManager* GetImpObj()
        {
            void* value = base.UnmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcGsManager*)value;
        }

        /// <summary>
        /// Invokes each attached handler in subscription order with this manager as sender. Nothing
        /// happens when the field is null.
        /// </summary>
        internal void FireViewWasCreated(ViewEventArgs e)
        {
            m_pViewWasCreated?.Invoke(this, e);
        }

        internal void FireViewToBeDestroyed(ViewEventArgs e)
        {
            m_pViewToBeDestroyed?.Invoke(this, e);
        }

        internal void FireGsToBeUnloaded(ModuleEventArgs e)
        {
            m_pGsToBeUnloaded?.Invoke(this, e);
        }

        internal void FireConfigWasModified(ModuleEventArgs e)
        {
            m_pConfigWasModified?.Invoke(this, e);
        }

        internal void FireViewToBeUpdated(ViewUpdateEventArgs e)
        {
            m_pViewToBeUpdated?.Invoke(this, e);
        }

        internal void FireViewWasUpdated(ViewUpdateEventArgs e)
        {
            m_pViewWasUpdated?.Invoke(this, e);
        }

        /// <summary>
        /// This method is empty, so disposing the wrapper leaves the native manager alive. Together
        /// with autoDelete false, this means the wrapper never deletes it.
        /// </summary>
        protected override void DeleteUnmanagedObject()
        {
        }

        /// <summary>
        /// Passes autoDelete as false to DisposableWrapper. Because the constructor is protected
        /// internal, only subclasses and this assembly can wrap an existing native pointer.
        /// </summary>
        protected internal Manager(IntPtr unmanagedPointer)
            : base(unmanagedPointer, false)
        {
        }

        /// <summary>
        /// A null kernel is ignored. Otherwise the native pointer is taken from
        /// kernel.UnmanagedObject and passed to the pointer-taking ReleaseGraphicsKernel overload,
        /// and the managed kernel object is not disposed here.
        /// </summary>
        public static unsafe void ReleaseGraphicsKernel(GraphicsKernel kernel)
        {
            if (kernel != null)
            {
                ReleaseGraphicsKernel((global::GcGsGraphicsKernel*)kernel.UnmanagedObject.ToPointer());
            }
        }

        public Model[] GetActiveModels(Database db)
        {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public event ConfigWasModifiedEventHandler ConfigWasModified
        {
            add
            {
                // reactorAddRef(8) runs only on the change from zero to one handler. Later
                // handlers are simply combined into the delegate.
                if (m_pConfigWasModified == null)
                    reactorAddRef(8);
                m_pConfigWasModified = (ConfigWasModifiedEventHandler)Delegate.Combine(m_pConfigWasModified, value);
                GC.KeepAlive(this);
            }
            remove
            {
                // The field is updated before the null check, so reactorRelease(8) runs only when
                // the list has just become empty.
                ConfigWasModifiedEventHandler configWasModifiedEventHandler = (ConfigWasModifiedEventHandler)Delegate.Remove(m_pConfigWasModified, value);
                m_pConfigWasModified = configWasModifiedEventHandler;
                if (configWasModifiedEventHandler == null)
                    reactorRelease(8);
            }
        }

        public event GsToBeUnloadedEventHandler GsToBeUnloaded
        {
            add
            {
                // Same pattern with the value 4, which GsModule also uses for its own
                // GsToBeUnloaded event.
                if (m_pGsToBeUnloaded == null)
                    reactorAddRef(4);
                m_pGsToBeUnloaded = (GsToBeUnloadedEventHandler)Delegate.Combine(m_pGsToBeUnloaded, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GsToBeUnloadedEventHandler gsToBeUnloadedEventHandler = (GsToBeUnloadedEventHandler)Delegate.Remove(m_pGsToBeUnloaded, value);
                m_pGsToBeUnloaded = gsToBeUnloadedEventHandler;
                if (gsToBeUnloadedEventHandler == null)
                    reactorRelease(4);
            }
        }

        public event ViewToBeDestroyedEventHandler ViewToBeDestroyed
        {
            add
            {
                // Same pattern with the value 2, which matches ViewToBeDestroyed in GsModule.
                if (m_pViewToBeDestroyed == null)
                    reactorAddRef(2);
                m_pViewToBeDestroyed = (ViewToBeDestroyedEventHandler)Delegate.Combine(m_pViewToBeDestroyed, value);
                GC.KeepAlive(this);
            }
            remove
            {
                ViewToBeDestroyedEventHandler viewToBeDestroyedEventHandler = (ViewToBeDestroyedEventHandler)Delegate.Remove(m_pViewToBeDestroyed, value);
                m_pViewToBeDestroyed = viewToBeDestroyedEventHandler;
                if (viewToBeDestroyedEventHandler == null)
                    reactorRelease(2);
            }
        }

        public event ViewWasCreatedEventHandler ViewWasCreated
        {
            add
            {
                // Same pattern with the value 1, which matches ViewWasCreated in GsModule.
                if (m_pViewWasCreated == null)
                    reactorAddRef(1);
                m_pViewWasCreated = (ViewWasCreatedEventHandler)Delegate.Combine(m_pViewWasCreated, value);
                GC.KeepAlive(this);
            }
            remove
            {
                ViewWasCreatedEventHandler viewWasCreatedEventHandler = (ViewWasCreatedEventHandler)Delegate.Remove(m_pViewWasCreated, value);
                m_pViewWasCreated = viewWasCreatedEventHandler;
                if (viewWasCreatedEventHandler == null)
                    reactorRelease(1);
            }
        }

        public event ViewToBeUpdatedEventHandler ViewToBeUpdated
        {
            add
            {
                // The values 16 and 32 belong to the two update events, which carry
                // ViewUpdateEventArgs rather than ViewEventArgs.
                if (m_pViewToBeUpdated == null)
                    reactorAddRef(16);
                m_pViewToBeUpdated = (ViewToBeUpdatedEventHandler)Delegate.Combine(m_pViewToBeUpdated, value);
                GC.KeepAlive(this);
            }
            remove
            {
                ViewToBeUpdatedEventHandler viewToBeUpdatedEventHandler = (ViewToBeUpdatedEventHandler)Delegate.Remove(m_pViewToBeUpdated, value);
                m_pViewToBeUpdated = viewToBeUpdatedEventHandler;
                if (viewToBeUpdatedEventHandler == null)
                    reactorRelease(16);
            }
        }

        public event ViewWasUpdatedEventHandler ViewWasUpdated
        {
            add
            {
                if (m_pViewWasUpdated == null)
                    reactorAddRef(32);
                m_pViewWasUpdated = (ViewWasUpdatedEventHandler)Delegate.Combine(m_pViewWasUpdated, value);
                GC.KeepAlive(this);
            }
            remove
            {
                ViewWasUpdatedEventHandler viewWasUpdatedEventHandler = (ViewWasUpdatedEventHandler)Delegate.Remove(m_pViewWasUpdated, value);
                m_pViewWasUpdated = viewWasUpdatedEventHandler;
                if (viewWasUpdatedEventHandler == null)
                    reactorRelease(32);
            }
        }

        public GraphicsKernel[] ActiveGraphicsKernels
        {
            get
            {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public Model[] ActiveModels
        {
            get
            {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
