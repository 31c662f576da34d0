/*
 * Declares two method-level condition attributes implementing ICondition, each of which only
 * stores its constructor arguments in private fields. AllowMultiple lets one method carry several
 * of them, and Inherited=false keeps them off overriding methods.
 */
using InteropServices = System.Runtime.InteropServices;

using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Runtime
{
  [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple=true, Inherited=false)]
  sealed public class FileExistsConditionAttribute : System.Attribute, ICondition
  {
    private string m_fileName;
    
    public FileExistsConditionAttribute(string fileName)
    {
      m_fileName = fileName;
    }
  }
  
  [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple=true, Inherited=false)]
  sealed public class EnvVarExistsConditionAttribute : System.Attribute, ICondition
  {
    private string m_varName;
    private string m_varValue;
    
    /// <summary>
    /// Both strings are stored as given; null is not rejected.
    /// </summary>
    public EnvVarExistsConditionAttribute(string varName, string varValue)
    {
      m_varName = varName;
      m_varValue = varValue;
    }
  }
}
