/*
 * Assembly-level attribute, usable several times in one assembly, that records a type and returns
 * it through Type.
 */
using System;

namespace Valrolio.Quavirel.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
    public sealed class CommandClassAttribute : Attribute
    {
		private Type _type;

		public CommandClassAttribute (Type name)
		{
			_type = name;
		}

		public Type Type
		{
			get
			{
				return _type;
			}
		}
	}
}
