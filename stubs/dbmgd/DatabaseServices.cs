// Stand-in for the sibling managed database API (not part of this program): the database types
// this program names. Only the members the program calls are here.
using System;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.DatabaseServices
{
    /// <summary>The identity of a database object: the native object-id value.</summary>
    public struct ObjectId : IEquatable<ObjectId>
    {
        private readonly IntPtr m_id;

        public ObjectId(IntPtr id)
        {
            m_id = id;
        }

        public static ObjectId Null => default(ObjectId);

        public IntPtr OldIdPtr => m_id;

        public bool Equals(ObjectId other) => m_id == other.m_id;

        public override bool Equals(object obj) => obj is ObjectId other && Equals(other);

        public override int GetHashCode() => m_id.GetHashCode();

        public override string ToString() => "(" + m_id.ToInt64() + ")";
    }

    /// <summary>A path to a subentity: the containers' ids down to the entity, and the subentity.</summary>
    public struct FullSubentityPath
    {
        public FullSubentityPath(ObjectId[] objectIds, IntPtr subentId)
        {
            ObjectIds = objectIds;
            SubentId = subentId;
        }

        public ObjectId[] ObjectIds { get; }

        public IntPtr SubentId { get; }

        public ObjectId[] GetObjectIds() => ObjectIds;
    }

    /// <summary>A native selection-set or entity name.</summary>
    public struct AdsName
    {
    }

    /// <summary>A typed value: a type code and a value, as in a result-buffer chain.</summary>
    public struct TypedValue : IEquatable<TypedValue>
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; }

        public object Value { get; }

        public bool Equals(TypedValue other) => TypeCode == other.TypeCode && Equals(Value, other.Value);

        public override bool Equals(object obj) => obj is TypedValue other && Equals(other);

        public override int GetHashCode() => TypeCode ^ (Value == null ? 0 : Value.GetHashCode());

        public override string ToString() => "(" + TypeCode + "," + Value + ")";
    }

    /// <summary>A database-resident object.</summary>
    public abstract class DBObject : RXObject
    {
        protected internal DBObject(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>A graphical database object.</summary>
    public abstract class Entity : DBObject
    {
        protected internal Entity(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>A line: a host entity with two end points, owned by this wrapper.</summary>
    public sealed class Line : Entity
    {
        public unsafe Line(Geometry.Point3d startPoint, Geometry.Point3d endPoint)
            : base((IntPtr)Module1.@new((ulong)sizeof(GcDbLine)), true)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        private unsafe GcDbLine* Native => (GcDbLine*)UnmanagedObject;

        public unsafe Geometry.Point3d StartPoint
        {
            get => new Geometry.Point3d(Native->m_start.x, Native->m_start.y, Native->m_start.z);
            set => Native->m_start = new GcGePoint3d { x = value.X, y = value.Y, z = value.Z };
        }

        public unsafe Geometry.Point3d EndPoint
        {
            get => new Geometry.Point3d(Native->m_end.x, Native->m_end.y, Native->m_end.z);
            set => Native->m_end = new GcGePoint3d { x = value.X, y = value.Y, z = value.Z };
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            Module1.delete(Native, (ulong)sizeof(GcDbLine));
        }
    }

    /// <summary>A list of object ids.</summary>
    public sealed class ObjectIdCollection : List<ObjectId>
    {
    }

    /// <summary>A drawing database.</summary>
    public sealed class Database : DisposableWrapper
    {
    }

    /// <summary>A long transaction (checked-out set of objects).</summary>
    public sealed class LongTransaction : DisposableWrapper
    {
    }

    /// <summary>Manages the transactions of a database.</summary>
    public class TransactionManager : RXObject
    {
        protected internal TransactionManager(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>A transaction; each kind of transaction says which manager started it.</summary>
    public abstract class Transaction : RXObject
    {
        protected internal Transaction(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        public abstract TransactionManager TransactionManager { get; }
    }
}
