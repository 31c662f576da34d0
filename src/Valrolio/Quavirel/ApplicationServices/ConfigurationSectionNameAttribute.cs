using System;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class defines a custom attribute to label a class as an AutoCAD MEP configuration section. 
    /// Classes applying this custom attribute can then be registered with AutoCAD MEP.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ConfigurationSectionNameAttribute : Attribute
    {
        
        /// <summary>
        /// Constructor used by custom attribute compiler.
        /// </summary>
        /// <param name="name"></param>
        public ConfigurationSectionNameAttribute(string name)
        {
            // The name is stored as given. Null or empty strings are not rejected.
            this.m_name = name;
        }

        /// <summary>
        /// Read back through reflection. Because Inherited is false, a derived class must apply its
        /// own attribute to be found.
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
        }

        private string m_name;
    }
}
