// The example host: it plays the CAD program's part. It starts the program, reads one line at a
// time from standard input, answers each in plain text and stops at "quit" or at the end of input.
using System;
using System.Collections.Generic;

namespace ExampleHost
{
    internal static class Program
    {
        private static readonly Dictionary<string, Action<string[]>> s_verbs = new Dictionary<string, Action<string[]>>();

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
            Console.WriteLine("error: unknown verb '" + words[0] + "'");
        }
    }
}
