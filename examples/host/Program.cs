// The example host: it plays the CAD program's part. It starts the program, reads one line at a
// time from standard input, answers each in plain text and stops at "quit" or at the end of input.
using System;
using System.Collections.Generic;

namespace ExampleHost
{
    internal static class Program
    {
        private static readonly Dictionary<string, Action<string[]>> s_verbs = new Dictionary<string, Action<string[]>>
        {
            ["netload"] = NetLoad,
            ["new"] = words => NewDocument(Argument(words, "new <document>")),
            ["activate"] = words => GcApDocManager.Activate(Argument(words, "activate <document>")),
            ["close"] = words => GcApDocManager.Close(Argument(words, "close <document>")),
            ["setvar"] = words => GcEditor.SetVar(Arguments(words, 2, "setvar <name> <value>")[0], words[2]),
            ["dblclick"] = DoubleClick,
            ["closeall"] = words => { if (!GcEditor.CloseAll()) Console.WriteLine("close all vetoed"); },
            ["idle"] = words => Module1.HostIdle(),
            ["modal"] = Modal,
            ["extract"] = words => GcDwgExtractor.Extractor.Extract(Argument(words, "extract <drawing>")),
            ["profile"] = Profile,
            ["plot"] = Plot,
        };

        private static int Main()
        {
            var program = new Solvania.Renvevel.Internal.ExtensionApplication();
            program.Initialize();
            Console.WriteLine("started");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                if (line == "quit")
                {
                    if (GcEditor.Quit())
                    {
                        break;
                    }
                    Console.WriteLine("quit vetoed");
                    continue;
                }
                Run(line);
            }

            program.Terminate();
            Console.WriteLine("terminated");
            return 0;
        }

        private static void Run(string line)
        {
            if (line.StartsWith("(") && line.EndsWith(")"))
            {
                string name = line.Substring(1, line.Length - 2).Trim();
                if (!Module1.InvokeLispFunction(name))
                {
                    Console.WriteLine("error: no function definition: " + name);
                }
                return;
            }
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (s_verbs.TryGetValue(words[0], out Action<string[]> verb))
            {
                try
                {
                    verb(words);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                }
                return;
            }
            if (words.Length == 1 && GcEdCommandStack.Run(words[0]))
            {
                return;
            }
            Console.WriteLine("Unknown command \"" + words[0] + "\".");
        }

        private static unsafe void NewDocument(string name)
        {
            GcApDocManager.New(name);
        }

        private static string Argument(string[] words, string usage)
        {
            return Arguments(words, 1, usage)[0];
        }

        private static string[] Arguments(string[] words, int count, string usage)
        {
            if (words.Length != count + 1)
            {
                throw new ArgumentException("usage: " + usage);
            }
            string[] arguments = new string[count];
            Array.Copy(words, 1, arguments, 0, count);
            return arguments;
        }

        private static void DoubleClick(string[] words)
        {
            string[] xyz = Arguments(words, 3, "dblclick <x> <y> <z>");
            var invariant = System.Globalization.CultureInfo.InvariantCulture;
            GcEditor.DoubleClick(double.Parse(xyz[0], invariant), double.Parse(xyz[1], invariant), double.Parse(xyz[2], invariant));
        }

        private static void Modal(string[] words)
        {
            string state = Argument(words, "modal on|off");
            if (state != "on" && state != "off")
            {
                throw new ArgumentException("usage: modal on|off");
            }
            Module1.HostModal(state == "on");
        }

        /// <summary>plot document pages: a plot run; plot cancel: a run cancelled in its first page.</summary>
        private static void Plot(string[] words)
        {
            if (words.Length == 2 && words[1] == "cancel")
            {
                GcPlPlotReactorMgr.Plot("Drawing", 1, true);
                return;
            }
            string[] arguments = Arguments(words, 2, "plot <document> <pages> | plot cancel");
            if (!int.TryParse(arguments[1], out int pages) || pages < 1)
            {
                throw new ArgumentException("usage: plot <document> <pages> | plot cancel");
            }
            GcPlPlotReactorMgr.Plot(arguments[0], pages, false);
        }

        private static void Profile(string[] words)
        {
            string[] arguments = Arguments(words, 2, "profile save|reset|change <name>");
            switch (arguments[0])
            {
                case "save":
                    GcApProfileManager.Save(arguments[1]);
                    break;
                case "reset":
                    GcApProfileManager.Reset(arguments[1]);
                    break;
                case "change":
                    GcApProfileManager.Change(arguments[1]);
                    break;
                default:
                    throw new ArgumentException("usage: profile save|reset|change <name>");
            }
        }

        /// <summary>netload path: loads a plug-in assembly; the program processes it as it loads.</summary>
        private static void NetLoad(string[] words)
        {
            var assembly = System.Reflection.Assembly.LoadFrom(Argument(words, "netload <path>"));
            Console.WriteLine("loaded " + assembly.GetName().Name);
        }
    }
}
