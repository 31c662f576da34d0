/*
 * Both collections pass copying and enumeration to their inner store (m_properties and
 * m_attributes). Item order, bounds checks and exceptions for a bad array or index therefore all
 * come from that store.
 */
using System;
using System.Collections;

namespace Solvania.Renvevel.Publishing
{
    public sealed partial class EPlotPropertyCollection
    {
        public void CopyTo(Array array, int index)
        {
            m_properties.CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return m_properties.GetEnumerator();
        }
    }

    public sealed partial class EPlotAttributeCollection
    {
        public void CopyTo(Array array, int index)
        {
            m_attributes.CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return m_attributes.GetEnumerator();
        }
    }
}
