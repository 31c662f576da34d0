/*
 * Every entry point, both the public constructor and the static Create, throws the runtime
 * Exception with ErrorStatus.NotImplementedYet.
 */
using System;

namespace Solvania.Renvevel.Runtime
{
  public class Factory
  {
    public Factory( )
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
    
    static public object Create(System.Type type)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
  }
}
