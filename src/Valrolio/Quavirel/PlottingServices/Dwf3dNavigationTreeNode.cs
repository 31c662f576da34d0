using System;
using System.Collections;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.PlottingServices
{
	/// <see cref="Dwf3dNavigationTreeNodeCollection"></see>
	[Wrapper("Ac3dDwfNavTreeNode")]
	public sealed class Dwf3dNavigationTreeNode : RXObject
	{
		#region Constructors/Destructor
		/// <summary>
		/// The cast assumes the wrapped object is a Gc3dDwfNavTreeNode; the wrapper attribute binds
		/// it to that native type.
		/// </summary>
		internal unsafe Gc3dDwfNavTreeNode * GetImpObj()
		{
			return (Gc3dDwfNavTreeNode *)this.UnmanagedObject.ToPointer();
		}

		internal Dwf3dNavigationTreeNode(
			IntPtr unmanagedPointer,
			[MarshalAs(UnmanagedType.U1)] bool autoDelete)
			:
		base(unmanagedPointer, autoDelete)
		{
		}
		#endregion

		#region Class Members
		/// <summary>
		/// Returns the keys of a node in the 3d navigation tree
		/// </summary>
		/// <returns>array of keys of the node</returns>
		/// <exception cref="Exception">E_NOTIMPL</exception>
		public int [] GetKeys()
		{
			throw new Valrolio.Quavirel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Adds a new attribute for a node in the 3d navigation tree
		/// </summary>
		/// <param name="keys">array of keys for the attribute being added</param>
		/// <exception cref="Exception">E_NOTIMPL</exception>
		public void SetKeys(int [] keys)
		{
			throw new Valrolio.Quavirel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}
		#endregion

		#region Property Access Methods
		/// <summary>
		/// Returns a Dwf3dNavigationTreeNodeCollection
		/// </summary>
		/// <value>Dwf3dNavigationTreeNodeCollection</value>
		public Dwf3dNavigationTreeNodeCollection Children
		{
			get {  return null;}
		}

		#endregion
	}

	/// <summary>
	/// A collection of Dwf3dNavigationTreeNodes associated with 3d navigation data.
	/// </summary>
	sealed public class Dwf3dNavigationTreeNodeCollection
	{
		/// <summary>
		/// Gets a particular Dwf3dNavigationTreeNode based on index.
		/// </summary>
		/// <value>Gets the element at a particular index (zero-based) in the Dwf3dNavigationTreeNodeCollection.</value>
		/// <param name="index">index of element</param>
		public Dwf3dNavigationTreeNode this[int index]
		{
			get
			{
				// Valid indexes are 0 through Count - 1. m_TreeNodes is never assigned here, so
				// this read would throw NullReferenceException before the range check.
				if ((index >= 0) && (index < m_TreeNodes.Count))
				{
					return (Dwf3dNavigationTreeNode)(m_TreeNodes[index]);
				}
				else
				{
					throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Gets the number of elements actually contained in the Dwf3dNavigationTreeNodeCollection.
		/// </summary>
		/// <value>Gets the number of elements actually contained in the Dwf3dNavigationTreeNodeCollection.</value>
		public int Count
		{
			// Reads the same list the indexer uses.
			get
			{
				return m_TreeNodes.Count;
			}
		}
		#region Class Data
		private Dwf3dNavigationTreeNode m_node;
		private ArrayList m_TreeNodes;
		#endregion
	}

}
