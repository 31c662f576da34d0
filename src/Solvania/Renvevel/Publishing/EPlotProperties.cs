using System;
using System.Collections;
using System.Resources;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;



namespace Solvania.Renvevel.Publishing
{
	/// <summary>
	/// The EPlotProperty data type provides information regarding the EPlot property
	/// to be published. The property must have a name and a value.
	/// </summary>
	public sealed class EPlotProperty
	{
		#region Constructors/Destructor
		/// <summary>
		/// Constructs a new empty EPlotProperty object
		/// </summary>
		public EPlotProperty()
		{
			m_name = null;
			m_value = null;
			m_type = null;
			m_units = null;
			m_category = null;
			m_attributes = new EPlotAttributeCollection();
		}

		/// <summary>
		/// Constructs a new EPlotProperty object with the specified data members.
		/// </summary>
		/// <param name="name">name of property</param>
		/// <param name="val">value of property</param>
		public EPlotProperty(string name, string val)
		{
			m_name = name;
			m_value = val;
			m_type = null;
			m_units = null;
			m_category = null;
			m_attributes = new EPlotAttributeCollection();
		}
		#endregion

		#region Property Access Methods
		/// <summary>
		/// Gets the attributes collection for the eplot property. This will allow the use
		/// to set any additional attributes on the eplot property.
		/// </summary>
		/// <value>Gets the attributes collection for the eplot property.</value>
		public EPlotAttributeCollection Attributes
		{
			get
			{
				return m_attributes;
			}
		}

		/// <summary>
		/// The value of the eplot property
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
		/// The name of the eplot property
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
		/// The category of the property
		/// </summary>
		public string Category
		{
			get
			{
				return m_category;
			}
			set
			{
				m_category = value;
			}
		}

		/// <summary>
		/// The units of the property
		/// </summary>
		public string Units
		{
			get
			{
				return m_units;
			}
			set
			{
				m_units = value;
			}
		}

		/// <summary>
		/// The type of the property
		/// This can be any of the supported types
		/// </summary>
		public string Type
		{
			get
			{
				return m_type;
			}
			set
			{
				m_type = value;
			}
		}

		#endregion

		#region Class Data
		private string m_name;
		private string m_value;
		private string m_type;
		private string m_units;
		private string m_category;
		private EPlotAttributeCollection m_attributes;
		#endregion
	}

	/// <summary>
	/// EPlotPropertyCollection
	/// </summary>
	sealed public partial class EPlotPropertyCollection : ICollection
	{
		#region Constructors/Destructor
		/// <summary>
		/// Initializes a new instance of the EPlotPropertyCollection class.
		/// </summary>
		[Obsolete("This API will be removed in a future release.")]
		public EPlotPropertyCollection()
		{
			// Untyped storage; the indexer casts each element back to EPlotProperty.
			m_properties = new ArrayList();
		}
		#endregion

		#region Property Access Methods
		/// <summary>
		/// Removes all properties
		/// </summary>
		public void Clear()
		{
			// Empties the list, so any index read afterwards throws until it is refilled.
			m_properties.Clear();
		}

		/// <summary>
		/// Gets the element at a particular index in the EPlotPropertyCollection object.
		/// </summary>
		/// <param name="index">index of element</param>
		/// <value>Gets the element at a particular index in the EPlotPropertyCollection object.</value>
		public EPlotProperty this[int index]
		{
			get
			{
				// Valid indexes are 0 through Count - 1; negative or too-large indexes throw.
				if ((index >= 0) && (index < m_properties.Count))
				{
					return (EPlotProperty)(m_properties[index]);
				}
				else
				{
					throw new ArgumentOutOfRangeException();
				}
			}

			set
			{
				// The setter only overwrites an existing slot; the collection size never changes
				// here.
				if ((index >= 0) && (index < m_properties.Count))
				{
					m_properties[index] = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException();
				}
			}
		}
		/// <summary>
		/// Gets the number of elements actually contained in the EPlotPropertyCollection.
		/// </summary>
		/// <value>Gets the number of elements actually contained in the EPlotPropertyCollection.</value>
		public int Count
		{
			get
			{
				return m_properties.Count;
			}
		}
		public object SyncRoot
		{
			get
			{
				// The list's own lock object, so lock(SyncRoot) guards the stored properties.
				return m_properties.SyncRoot;
			}
		}
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}
		#endregion

		#region Class Data
		private ArrayList m_properties;
		#endregion
	}
}
