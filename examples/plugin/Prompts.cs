// The sample plug-in's prompt command: options built from a message with keywords.
using System;
using Solvania.Renvevel.EditorInput;

namespace SamplePlugin
{
    public static class PromptCommands
    {
        [Command("SIDES")]
        public static void Sides()
        {
            var options = new PromptKeywordOptions("Pick a side [Left/Right]", "Left Right");
            Show(options);
            options.Keywords.Default = "Left";
            Show(options);
            Show(new PromptKeywordOptions("Pick a side [Left/Right", "Left Right"));
        }

        private static void Show(PromptOptions options)
        {
            Console.Write("message '" + options.Message + "', keywords");
            foreach (Keyword keyword in options.Keywords)
            {
                Console.Write(" " + keyword.LocalName + "=" + keyword.GlobalName);
            }
            Console.WriteLine(", shown as " + options.Keywords.GetDisplayString(false));
        }
    }
}
