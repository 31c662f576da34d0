using System;
using System.Collections;
using System.Resources;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Publishing
{
	/// <summary>
	/// This object represents an attribute to be associated with an eplot property.
	/// </summary>
	/// <see cref="EPlotProperty.Attributes"></see>
	public sealed class EPlotAttribute
	{
		#region Constructors/Destructor
		/// <summary>
		/// Shared reset for the empty constructor; every field starts null rather than empty.
		/// </summary>
		private void setNull()
		{
			m_ns = null;
			m_nsUrl = null;
			m_name = null;
			m_value = null;
		}

		/// <summary>
		/// Constructs a new empty EPlotAttribute object
		/// </summary>
		public EPlotAttribute()
		{
			setNull();
		}

		/// <summary>
		/// Constructs a new EPlotAttribute object with the specified data members.
		/// </summary>
		/// <param name="ns">namespace - namespace of the attribute</param>
		/// <param name="nsUrl">namespace url - URL/URI of the namespace</param>
		/// <param name="name">name of the attribute</param>
		/// <param name="value">string representing the value of the object</param>
		public EPlotAttribute(string ns, string nsUrl, string name, string value)
		{
			m_ns = ns;
			m_nsUrl = nsUrl;
			m_name = name;
			m_value = value;
		}
		#endregion

		#region Property Access Methods

		/// <summary>
		/// The value of the attribute
		/// </summary>
		public string Value
		{
			get
			{
				return m_value;
			}
			set
			{
				m_value = value;
			}
		}

		/// <summary>
		/// Tne name of the attribute
		/// </summary>
		public string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		/// <summary>
		/// The URL of the namespace of the attribute
		/// </summary>
		public string NsUrl
		{
			get
			{
				return m_nsUrl;
			}
			set
			{
				m_nsUrl = value;
			}
		}

		/// <summary>
		/// The namespace of the attribute
		/// </summary>
		public string Ns
		{
			get
			{
				return m_ns;
			}
			set
			{
				m_ns = value;
			}
		}
		#endregion

		#region Class Data
		private string m_ns;
		private string m_nsUrl;
		private string m_name;
		private string m_value;
		#endregion
	}

	/// <summary>
	///  This is a collection to manage a set of EPlotAttribute objects
	/// </summary>
	sealed public partial class EPlotAttributeCollection : ICollection
	{
		#region Constructors/Destructor
		/// <summary>
		/// Initializes a new instance of the EPlotAttributeCollection class.
		/// </summary>
		[Obsolete("This API will be removed in a future release.")]
		public EPlotAttributeCollection()
		{
			// Untyped storage; the indexer casts back to EPlotAttribute, so only that type may go
			// in.
			m_attributes = new ArrayList();
		}
		#endregion

		#region Property Access Methods
		/// <summary>
		/// Gets the element at a particular index in the EPlotAttributeCollection object.
		/// </summary>
		/// <param name="index">index of element</param>
		/// <value>Gets the element at a particular index in the EPlotAttributeCollection object.</value>
		public EPlotAttribute this[int index]
		{
			get
			{
				// Valid indexes are 0 through Count - 1; an empty collection rejects every index.
				if ((index >= 0) && (index < m_attributes.Count))
				{
					// The cast throws InvalidCastException if anything other than an
					// EPlotAttribute was stored.
					return (EPlotAttribute)(m_attributes[index]);
				}
				else
				{
					throw new ArgumentOutOfRangeException();
				}
			}
			set
			{
				// The setter only replaces existing slots; it never grows the collection.
				if ((index >= 0) && (index < m_attributes.Count))
				{
					m_attributes[index] = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Gets the number of elements actually contained in the EPlotAttributeCollection.
		/// </summary>
		/// <value>Gets the number of elements actually contained in the EPlotAttributeCollection.</value>
		public int Count
		{
			get
			{
				return m_attributes.Count;
			}
		}

		/// <summary>
		/// Gets an object that can be used to synchronize access to the EPlotAttributeCollection.
		/// </summary>
		/// <value>Gets an object that can be used to synchronize access to the EPlotAttributeCollection.</value>
		public object SyncRoot
		{
			get
			{
				// Callers locking on SyncRoot get null here, so lock(SyncRoot) would throw.
				return null;
			}
		}

		/// <summary>
		/// Gets a value indicating whether access to the EPlotAttributeCollection is synchronized (thread safe).
		/// </summary>
		/// <value>Gets a value indicating whether access to the EPlotAttributeCollection is synchronized (thread safe).</value>
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}
		#endregion

		#region Class Data
		private ArrayList m_attributes;
		#endregion
	}
}
