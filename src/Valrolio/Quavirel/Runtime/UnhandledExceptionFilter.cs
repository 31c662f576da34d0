/*
 * The parameter is written as System.Exception because a plain Exception inside this namespace
 * resolves to Valrolio.Quavirel.Runtime.Exception.
 */
using System;

namespace Valrolio.Quavirel.Runtime
{
    public static class UnhandledExceptionFilter
    {
        public static void CerOrShowExceptionDialog(System.Exception e)
        {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
