/*
 * Defines an assembly-level attribute, allowed several times per assembly, that records one Type
 * from its constructor and returns it unchanged through the read-only Type property.
 */
using InteropServices = System.Runtime.InteropServices;

using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Runtime
{
  [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple=true, Inherited=false)]
  sealed public class PerDocumentClassAttribute : System.Attribute
  {
    private Type m_type;
    
    public PerDocumentClassAttribute(Type name)
    {
      m_type = name;
    }

    public Type Type
    {
      get
      {
        return m_type;
      }
    }
    
  }
}
