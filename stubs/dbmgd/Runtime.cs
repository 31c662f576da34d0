// Stand-in for the sibling managed database/geometry API (not part of this program): the Runtime
// base types this program derives from or throws. Only the members the program calls are here.
using System;

namespace Solvania.Renvevel.Runtime
{
    /// <summary>Status codes carried by <see cref="Exception"/>.</summary>
    public enum ErrorStatus
    {
        NotImplementedYet = 2,
        InvalidInput = 3,
    }

    /// <summary>The API's exception: a status code and its name as the message.</summary>
    [Serializable]
    public class Exception : System.Exception
    {
        public Exception()
        {
        }

        public Exception(ErrorStatus errorStatus)
            : base(errorStatus.ToString())
        {
            ErrorStatus = errorStatus;
        }

        public ErrorStatus ErrorStatus { get; }
    }

    /// <summary>Names the native class a managed wrapper stands for.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
    public sealed class WrapperAttribute : Attribute
    {
        public WrapperAttribute(string wrappedClass)
        {
            WrappedClass = wrappedClass;
        }

        public string WrappedClass { get; }
    }

    /// <summary>
    /// A managed object wrapping a native pointer. When the wrapper owns the pointer (autoDelete),
    /// disposing it calls DeleteUnmanagedObject once; the pointer is zero afterwards.
    /// </summary>
    public abstract class DisposableWrapper : MarshalByRefObject, IDisposable
    {
        private IntPtr m_imp;
        private bool m_autoDelete;

        protected DisposableWrapper()
        {
        }

        protected DisposableWrapper(IntPtr unmanagedObjPtr, bool autoDelete)
        {
            m_imp = unmanagedObjPtr;
            m_autoDelete = autoDelete;
        }

        public IntPtr UnmanagedObject => m_imp;

        public bool IsDisposed { get; private set; }

        protected virtual void DeleteUnmanagedObject()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_autoDelete && m_imp != IntPtr.Zero)
            {
                DeleteUnmanagedObject();
            }
            m_imp = IntPtr.Zero;
        }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            Dispose(true);
            IsDisposed = true;
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>A wrapper for a native runtime object.</summary>
    public abstract class RXObject : DisposableWrapper
    {
        private static readonly System.Collections.Generic.Dictionary<Type, RXClass> s_classes =
            new System.Collections.Generic.Dictionary<Type, RXClass>();

        protected RXObject()
        {
        }

        protected internal RXObject(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>The managed wrapper for a native runtime object.</summary>
        /// <summary>
        /// The managed wrapper for a native runtime object, by the object's native class; null for
        /// a null pointer.
        /// </summary>
        public static unsafe RXObject Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            if (unmanagedPointer == IntPtr.Zero)
            {
                return null;
            }
            string nativeClass = GcRxObject.Vtbl<GcRxObjectVtbl>((void*)unmanagedPointer).className;
            switch (nativeClass)
            {
                case "AcGiViewportDraw":
                    return new GraphicsInterface.ViewportDraw(unmanagedPointer, autoDelete);
                case "AcGiWorldDraw":
                    return new GraphicsInterface.WorldDraw(unmanagedPointer, autoDelete);
                default:
                    throw new InvalidOperationException("no managed wrapper for native class " + nativeClass);
            }
        }

        /// <summary>The runtime class of a managed wrapper type; one per type.</summary>
        public static RXClass GetClass(Type type)
        {
            lock (s_classes)
            {
                if (!s_classes.TryGetValue(type, out RXClass rxClass))
                {
                    rxClass = new RXClass(type.Name.ToUpperInvariant());
                    s_classes.Add(type, rxClass);
                }
                return rxClass;
            }
        }
    }

    /// <summary>A runtime class: the name it has in DXF files.</summary>
    public sealed class RXClass
    {
        internal RXClass(string dxfName)
        {
            DxfName = dxfName;
        }

        public string DxfName { get; }
    }
}
