using System;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// Splits a prompt such as "Pick a side [Left/Right]" into its message ("Pick a side") and its
    /// keywords. Inside the brackets keywords are separated by '/' or spaces; a display name such as
    /// "Height(H)" has the local name "Height". The global keywords, separated by spaces, pair with
    /// the local ones in order; a local keyword without a global one keeps its local name, and
    /// without brackets the global keywords are the keywords. A '[' with no ']' after it is part of
    /// the message.
    /// </summary>
    internal sealed class PromptParser
    {
        private static readonly char[] s_localSeparators = { '/', ' ' };
        private static readonly char[] s_globalSeparators = { ' ' };

        public string Prompt { get; private set; }

        public KeywordCollection Keywords { get; private set; }

        public void Parse(string messageAndKeywords, string globalKeywords)
        {
            string text = messageAndKeywords ?? string.Empty;
            string[] globals = (globalKeywords ?? string.Empty).Split(s_globalSeparators, StringSplitOptions.RemoveEmptyEntries);
            string[] locals = globals;

            int open = text.IndexOf('[');
            int close = open < 0 ? -1 : text.IndexOf(']', open + 1);
            if (close > open)
            {
                locals = text.Substring(open + 1, close - open - 1).Split(s_localSeparators, StringSplitOptions.RemoveEmptyEntries);
                text = text.Substring(0, open) + text.Substring(close + 1);
            }

            Prompt = text.Trim();
            Keywords = new KeywordCollection();
            for (int i = 0; i < locals.Length; i++)
            {
                string display = locals[i];
                int abbreviation = display.IndexOf('(');
                string local = abbreviation > 0 ? display.Substring(0, abbreviation) : display;
                Keywords.Add(i < globals.Length ? globals[i] : local, local, display);
            }
        }
    }
}
