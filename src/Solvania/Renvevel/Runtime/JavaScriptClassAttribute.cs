/*
 * Assembly-level attribute that takes a Type. An assembly may carry several of them, and the
 * attribute is not inherited.
 */
using System;

namespace Solvania.Renvevel.Runtime
{
#pragma warning disable CS1591

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
    public sealed class JavaScriptClassAttribute : System.Attribute
    {
        public JavaScriptClassAttribute(Type name)
        {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        // Properties
        public Type Type => throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

#pragma warning restore CS1591
}
