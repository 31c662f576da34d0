#pragma warning disable 1591
using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.ApplicationServices;

namespace Solvania.Renvevel.Internal
{
	/// <summary>
	/// Contains various utility methods
	/// </summary>
	public class CoreUtils
    {
        /// <summary>
        /// Public and empty, but every member is static and throws NotImplementedYet, so an
        /// instance is of no use.
        /// </summary>
        public CoreUtils()
        {
        }

        /// <summary>
        /// Check if the two files are the same file.
        /// </summary>
        /// <param name="file1">Name/Full path for first file.</param>
        /// <param name="file2">Name/Full path for second file.</param>
        /// <returns>True if <paramref name="file1"/> and <paramref name="file2"/> are the same file, false otherwise. </returns>
        public static bool AreFilesSame(string file1, string file2)
        {
            // Not implemented: every call throws, for any input including null.
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Writes messages to the debug console.
        /// </summary>
        /// <param name="msg">String to output</param>
        public static void WriteDebugConsole(string msg)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }        
    }
}
#pragma warning restore 1591
