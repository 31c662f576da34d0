using System;
using System.Collections;
using System.Reflection;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.ApplicationServices {
    internal sealed partial class ExtensionLoader {
        /// <summary>What the loader keeps for one plug-in assembly.</summary>
        private sealed class LoadedExtension {
            public IExtensionApplication Application;
            public readonly ArrayList CommandClasses = new ArrayList();
        }

        /// <summary>
        /// Stops listening for assemblies, undefines every plug-in's commands and LISP functions,
        /// then terminates each plug-in's entry object.
        /// </summary>
        public static void Terminate() {
            AppDomain.CurrentDomain.AssemblyLoad -= new AssemblyLoadEventHandler(OnAssemblyLoad);
            foreach (LoadedExtension extension in m_dotnetapp.Values) {
                foreach (GcMgdCmdClass commandClass in extension.CommandClasses) {
                    commandClass.Dispose();
                }
                if (extension.Application != null) {
                    extension.Application.Terminate();
                }
            }
            m_dotnetapp.Clear();
        }

        /// <summary>
        /// A plug-in is an assembly built against this library. Its entry object (the first public
        /// class implementing IExtensionApplication) is created and initialized; then the command
        /// and LISP methods of the types its CommandClass attributes name (static methods, no
        /// instance) and of the types its PerDocumentClass attributes name (one instance per
        /// document) are defined with the host. Each assembly is processed once.
        /// </summary>
        private static void ProcessAssembly(Assembly assembly) {
            if (assembly.IsDynamic || m_dotnetapp.ContainsKey(assembly) || !IsPlugIn(assembly)) {
                return;
            }
            var extension = new LoadedExtension();
            m_dotnetapp[assembly] = extension;

            foreach (Type type in assembly.GetExportedTypes()) {
                if (type.IsClass && !type.IsAbstract && typeof(IExtensionApplication).IsAssignableFrom(type)) {
                    extension.Application = (IExtensionApplication)Activator.CreateInstance(type);
                    extension.Application.Initialize();
                    break;
                }
            }

            foreach (CommandClassAttribute attribute in assembly.GetCustomAttributes(typeof(CommandClassAttribute), false)) {
                DefineCommands(extension, new GcMgdCmdClass(), attribute.Type, BindingFlags.Static);
            }
            foreach (PerDocumentClassAttribute attribute in assembly.GetCustomAttributes(typeof(PerDocumentClassAttribute), false)) {
                DefineCommands(extension, new GcMgdPerDocCmdClass(), attribute.Type, BindingFlags.Static | BindingFlags.Instance);
            }
        }

        private static bool IsPlugIn(Assembly assembly) {
            string library = typeof(ExtensionLoader).Assembly.GetName().Name;
            foreach (AssemblyName reference in assembly.GetReferencedAssemblies()) {
                if (reference.Name == library) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// One command run per command-line attribute of each public method; the local name is the
        /// localized name id when there is one, else the global name.
        /// </summary>
        private static void DefineCommands(LoadedExtension extension, GcMgdCmdClass commandClass, Type type, BindingFlags kind) {
            extension.CommandClasses.Add(commandClass);
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | kind)) {
                foreach (object attribute in method.GetCustomAttributes(false)) {
                    if (attribute is ICommandLineCallable callable) {
                        var run = new GcMgdCmdRun(commandClass, callable.LocalizedNameId ?? callable.GlobalName, callable.GlobalName,
                            callable.GroupName, method, (int)callable.Flags, callable.ContextMenuExtensionType);
                        commandClass.Add(run);
                        run.DefunWrapper();
                    }
                }
            }
        }
    }
}
