/*
 * Hooks assembly loading so that each assembly loaded into the current AppDomain after Initialize
 * is passed to ProcessAssembly.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.EditorInput;
using AcRp = Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.ApplicationServices
{
    [Obsolete("This API will be removed in a future release.")]
    public sealed partial class ExtensionLoader
    {
		private static Hashtable m_dotnetapp = new Hashtable();

        /// <summary>
        /// Each call adds another handler, so calling it twice processes every later load twice;
        /// assemblies loaded before the call are never seen here.
        /// </summary>
        public static void Initialize () {
            AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(OnAssemblyLoad);
        }

        public static void OnAssemblyLoad (object sender, AssemblyLoadEventArgs e) {
			ProcessAssembly(e.LoadedAssembly);
        }
    }
}
