/*
 * Watches assembly loading in the current AppDomain: after Initialize runs, each newly loaded
 * assembly is handed to ProcessAssembly. The static constructor creates the shared m_dotnetapp
 * table before any member is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel;
using Solvania.Renvevel.EditorInput;

namespace Solvania.Renvevel.ApplicationServices {
    internal sealed partial class ExtensionLoader {
        static ExtensionLoader() {
            m_dotnetapp = new Hashtable();
        }

        // Static Methods
        public static void Initialize() {
            // Only assemblies loaded after this subscription raise the event, and each call to
            // Initialize adds another handler.
            AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(OnAssemblyLoad);
        }

        public static void OnAssemblyLoad(object sender, AssemblyLoadEventArgs e) {
            ProcessAssembly(e.LoadedAssembly);
        }

        // Fields
        private static Hashtable m_dotnetapp;
    }
}
