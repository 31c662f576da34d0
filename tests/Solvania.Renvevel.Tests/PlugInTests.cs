/*
 * Makes the test assembly act as a plug-in and checks how its commands, Lisp functions and entry
 * class are loaded and run. The assembly attributes name a command class and a per-document class.
 * LoadedPlugIn initializes the program and passes the assembly to ExtensionLoader. Commands are
 * then defined until Terminate. The counters in PlugIn are static and shared by every test, so
 * each test compares them before and after rather than to fixed values.
 */
using System;
using System.IO;
using System.Reflection;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Xunit;

[assembly: CommandClass(typeof(Solvania.Renvevel.Tests.PlugIn.Commands))]
[assembly: PerDocumentClass(typeof(Solvania.Renvevel.Tests.PlugIn.PerDocumentCommands))]

namespace Solvania.Renvevel.Tests
{
    /// <summary>The test assembly is itself a plug-in: it references the library.</summary>
    public static class PlugIn
    {
        public static int Initialized, Terminated, Greeted, Hellos;
        public static int Created;
        public static object LastInstance;

        /// <summary>
        /// The command attribute is defined here through ICommandLineCallable, with group "TESTS",
        /// no flags, no localized name and no context menu.
        /// </summary>
        [AttributeUsage(AttributeTargets.Method)]
        public sealed class CommandAttribute : Attribute, ICommandLineCallable
        {
            public CommandAttribute(string globalName) { GlobalName = globalName; }
            public string GlobalName { get; }
            public string LocalizedNameId => null;
            public string GroupName => "TESTS";
            public CommandFlags Flags => 0;
            public Type ContextMenuExtensionType => null;
        }

        public sealed class Entry : IExtensionApplication
        {
            public void Initialize() => Initialized++;
            public void Terminate() => Terminated++;
        }

        public static class Commands
        {
            [Command("TGREET")]
            public static void Greet() => Greeted++;

            [LispFunction("THELLO")]
            public static void Hello() => Hellos++;

            [Command("TFAIL")]
            public static void Fail() => throw new InvalidOperationException("plug-in broke");
        }

        public sealed class PerDocumentCommands
        {
            /// <summary>
            /// Created counts the instances made; with no open document, each run of TWHO calls
            /// this again.
            /// </summary>
            public static PerDocumentCommands Create()
            {
                Created++;
                return new PerDocumentCommands();
            }

            [Command("TWHO")]
            public void Who() => LastInstance = this;
        }
    }

    /// <summary>Starts the program, loads the test assembly as a plug-in, and stops on dispose.</summary>
    internal sealed class LoadedPlugIn : IDisposable
    {
        private readonly ExtensionApplication m_program = new ExtensionApplication();
        public readonly StringWriter CommandLine = new StringWriter();

        /// <summary>
        /// Output goes to CommandLine before Initialize, so messages written while loading or
        /// running commands are captured.
        /// </summary>
        public LoadedPlugIn()
        {
            GcEdCommandLine.Out = CommandLine;
            m_program.Initialize();
            ExtensionLoader.OnAssemblyLoad(null, new AssemblyLoadEventArgs(typeof(PlugIn).Assembly));
        }

        public void Dispose()
        {
            // Terminate comes before clearing Out, so anything written during termination still
            // goes to the writer.
            m_program.Terminate();
            GcEdCommandLine.Out = null;
        }
    }

    public class PlugInTests
    {
        [Fact]
        public unsafe void LoadingAPlugInDefinesItsCommandsUntilTerminate()
        {
            int initialized = PlugIn.Initialized, terminated = PlugIn.Terminated;
            int greeted = PlugIn.Greeted, hellos = PlugIn.Hellos;
            using (new LoadedPlugIn())
            {
                Assert.Equal(initialized + 1, PlugIn.Initialized);
                // The lower-case name runs the command, so command lookup ignores case.
                Assert.True(GcEdCommandStack.Run("tgreet"));
                Assert.True(Module1.InvokeLispFunction("THELLO"));
                Assert.Equal(greeted + 1, PlugIn.Greeted);
                Assert.Equal(hellos + 1, PlugIn.Hellos);
            }
            Assert.Equal(terminated + 1, PlugIn.Terminated);
            Assert.False(GcEdCommandStack.IsDefined("TGREET"));
            Assert.False(Module1.InvokeLispFunction("THELLO"));
            GcApDocManager.New("DocT");
            // After Terminate, opening a new document does not bring THELLO back.
            Assert.False(Module1.InvokeLispFunction("THELLO"));
            GcApDocManager.Close("DocT");
        }

        [Fact]
        public void Bit11MakesALispFunctionAndOnlyLispFunctionsTakeAFunctionCode()
        {
            MethodInfo method = typeof(PlugIn.Commands).GetMethod(nameof(PlugIn.Commands.Hello));
            var owner = new GcMgdCmdClass();
            // 0x801 and 0x800 have bit 11 set and become Lisp functions, while 0x7FF lacks it and
            // becomes a command.
            var first = new GcMgdCmdRun(owner, "TL1", "TL1", null, method, 0x801, null);
            var command = new GcMgdCmdRun(owner, "TC1", "TC1", null, method, 0x7FF, null);
            var second = new GcMgdCmdRun(owner, "TL2", "TL2", null, method, 0x800, null);
            owner.Add(first);
            owner.Add(command);
            owner.Add(second);
            try
            {
                Assert.True(first.DefunWrapper());
                Assert.True(command.DefunWrapper());
                Assert.True(second.DefunWrapper());
                Assert.True(GcEdCommandStack.IsDefined("TC1"));
                // LispFunctionCode returns -1 for a name that is not a Lisp function.
                Assert.Equal(-1, Module1.LispFunctionCode("TC1"));
                Assert.False(GcEdCommandStack.IsDefined("TL1"));
                // The two Lisp functions get consecutive codes, in the order they were defined.
                Assert.Equal(Module1.LispFunctionCode("TL1") + 1, Module1.LispFunctionCode("TL2"));
            }
            finally
            {
                // Disposing the owner removes both the Lisp functions and the command.
                owner.Dispose();
            }
            Assert.Equal(-1, Module1.LispFunctionCode("TL1"));
            Assert.False(GcEdCommandStack.IsDefined("TC1"));
        }

        [Fact]
        public void WithoutADocumentEachRunGetsAFreshInstanceFromCreate()
        {
            using (new LoadedPlugIn())
            {
                int created = PlugIn.Created;
                GcEdCommandStack.Run("TWHO");
                object first = PlugIn.LastInstance;
                GcEdCommandStack.Run("TWHO");
                Assert.Equal(created + 2, PlugIn.Created);
                // Two runs make two new instances because no document is open to keep one.
                Assert.NotSame(first, PlugIn.LastInstance);
            }
        }

        [Fact]
        public void AnExceptionInACommandIsReportedAndTheHostGoesOn()
        {
            using (var loaded = new LoadedPlugIn())
            {
                int greeted = PlugIn.Greeted;
                // Run returns true even though the command throws, and the exception's type and
                // message are written to the command line.
                Assert.True(GcEdCommandStack.Run("TFAIL"));
                Assert.Contains("InvalidOperationException: plug-in broke", loaded.CommandLine.ToString());
                Assert.True(GcEdCommandStack.Run("TGREET"));
                Assert.Equal(greeted + 1, PlugIn.Greeted);
            }
        }
    }
}
