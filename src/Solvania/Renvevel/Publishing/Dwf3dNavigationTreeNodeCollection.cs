using System;
using System.Collections;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Publishing
{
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
