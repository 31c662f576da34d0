/*
 * Defines a method-level attribute implementing IJavaScriptCallable. Its constructor and its
 * EntryPoint getter both throw the runtime Exception with ErrorStatus.NotImplementedYet. Because
 * reflection runs an attribute's constructor when the attribute is read, reading it from a marked
 * method throws.
 */
using InteropServices = System.Runtime.InteropServices;

using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Runtime
{
  [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple=true, Inherited=false)]
  sealed public class JavaScriptCallbackAttribute : System.Attribute, IJavaScriptCallable
  {
    public JavaScriptCallbackAttribute(string entryPoint)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
    
    public string EntryPoint
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }    
  }
}
