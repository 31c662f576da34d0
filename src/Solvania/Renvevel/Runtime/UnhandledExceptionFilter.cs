/*
 * Every call throws Runtime.Exception with NotImplementedYet, whatever exception is passed.
 */
using System;

namespace Solvania.Renvevel.Runtime
{
  public static class UnhandledExceptionFilter
  {
    public static void CerOrShowExceptionDialog(System.Exception e)
    {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
  }
}
