/*
 * Wraps a native navigation tree node in an RXObject, passing the pointer and the auto-delete flag
 * straight to the base constructor. GetImpObj converts the stored pointer back to the native node
 * type for the wrapper's own members.
 */
using InteropServices = System.Runtime.InteropServices;

using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Publishing
{
  [Solvania.Renvevel.Runtime.Wrapper("Ac3dDwfNavTreeNode")]
  sealed public class Dwf3dNavigationTreeNode : Solvania.Renvevel.Runtime.RXObject
  {
    /// <summary>
    /// KeepAlive holds the wrapper reachable until the pointer has been read.
    /// </summary>
    internal unsafe Gc3dDwfNavTreeNode * GetImpObj()
    {
      void *ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (Gc3dDwfNavTreeNode *) ptr;
    }
    
    internal Dwf3dNavigationTreeNode(System.IntPtr unmanagedPointer, bool autoDelete) : base (unmanagedPointer, autoDelete)
    {
    }
    
    public System.Int32[] GetKeys()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
    
    public void SetKeys(System.Int32[] keys)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
    
    public Dwf3dNavigationTreeNodeCollection Children
    {
      get 
      {
        return null;
      }
    }
  }
}
