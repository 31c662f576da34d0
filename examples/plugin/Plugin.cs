// A sample plug-in built against the library: an entry object, commands declared with its own
// command-line attribute on a command class and on a per-document class, and a LISP function.
using System;
using System.Collections.Generic;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.ApplicationServices.Core;
using Solvania.Renvevel.Runtime;

[assembly: CommandClass(typeof(SamplePlugin.Commands))]
[assembly: CommandClass(typeof(SamplePlugin.EventCommands))]
[assembly: CommandClass(typeof(SamplePlugin.PromptCommands))]
[assembly: CommandClass(typeof(SamplePlugin.SelectionCommands))]
[assembly: CommandClass(typeof(SamplePlugin.JigCommands))]
[assembly: CommandClass(typeof(SamplePlugin.PlotCommands))]
[assembly: CommandClass(typeof(SamplePlugin.UnitCommands))]
[assembly: PerDocumentClass(typeof(SamplePlugin.DocumentCommands))]

namespace SamplePlugin
{
    /// <summary>Declares a command: the plug-in's own attribute, read through ICommandLineCallable.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandAttribute : Attribute, ICommandLineCallable
    {
        /// <summary>
        /// The name given in the attribute, such as GREET or COUNT below, is kept unchanged and
        /// returned through GlobalName.
        /// </summary>
        public CommandAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }

        public string LocalizedNameId => null;

        /// <summary>
        /// Every command declared with this attribute reports this same group, with no flags, no
        /// localized name id and no context menu type.
        /// </summary>
        public string GroupName => "SAMPLE";

        public CommandFlags Flags => 0;

        public Type ContextMenuExtensionType => null;
    }

    public sealed class Plugin : IExtensionApplication
    {
        /// <summary>Documents are numbered in the order the plug-in first sees them.</summary>
        private readonly Dictionary<Document, int> m_numbers = new Dictionary<Document, int>();

        public void Initialize()
        {
            Console.WriteLine("sample plug-in initialized");
            // Terminate removes this same handler, so a plug-in that is initialized and then
            // terminated leaves no handler on the document manager.
            Application.DocumentManager.DocumentActivated += OnDocumentActivated;
        }

        private void OnDocumentActivated(object sender, DocumentCollectionEventArgs e)
        {
            if (!m_numbers.TryGetValue(e.Document, out int number))
            {
                // Count + 1 is read before Add, so the first new document gets 1 and the second
                // gets 2. Entries are never removed, so a document activated again prints the
                // number it already had.
                number = m_numbers.Count + 1;
                m_numbers.Add(e.Document, number);
            }
            Console.WriteLine("document " + number + " activated");
        }

        public void Terminate()
        {
            Application.DocumentManager.DocumentActivated -= OnDocumentActivated;
            Console.WriteLine("sample plug-in terminated");
        }
    }

    public static class Commands
    {
        [LispFunction("HELLO")]
        public static void Hello()
        {
            Console.WriteLine("hello from LISP");
        }

        [Command("GREET")]
        public static void Greet()
        {
            Console.WriteLine("greetings from a command");
        }

        [Command("FAIL")]
        public static void Fail()
        {
            // Throws on every call; nothing in this method catches the exception.
            throw new InvalidOperationException("the sample command failed");
        }
    }

    /// <summary>One instance per document: each keeps its own count.</summary>
    public sealed class DocumentCommands
    {
        private static int s_instances;
        /// <summary>
        /// s_instances is shared by every instance and is raised as each one is built, so the first
        /// instance holds 1 and the second holds 2.
        /// </summary>
        private readonly int m_instance = ++s_instances;
        private int m_count;

        [Command("COUNT")]
        public void Count()
        {
            // Starts at 0 in each instance, so two COUNT calls on the same instance print counted
            // 1, then counted 2.
            m_count++;
            Console.WriteLine("instance " + m_instance + " counted " + m_count);
        }
    }
}
