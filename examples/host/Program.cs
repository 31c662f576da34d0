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
                    break;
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
            if (words.Length != 2)
            {
                throw new ArgumentException("usage: " + usage);
            }
            return words[1];
        }

        /// <summary>netload path: loads a plug-in assembly; the program processes it as it loads.</summary>
        private static void NetLoad(string[] words)
        {
            var assembly = System.Reflection.Assembly.LoadFrom(Argument(words, "netload <path>"));
            Console.WriteLine("loaded " + assembly.GetName().Name);
        }
    }
}
