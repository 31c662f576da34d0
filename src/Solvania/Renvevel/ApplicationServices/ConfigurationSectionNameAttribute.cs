/*
 * Marks a class with a single section name, at most once per class and not inherited by
 * subclasses. Name returns the constructor argument as given.
 */
using System;
namespace Solvania.Renvevel.ApplicationServices
{
    [System.AttributeUsage( System.AttributeTargets.Class, AllowMultiple = false, Inherited = false )]
    public sealed class ConfigurationSectionNameAttribute : Attribute
    {
        public ConfigurationSectionNameAttribute( string name )
        {
            mName = name;
        }

        public string Name
        {
            get { return mName; }
        }

        private string mName;
    }
}
