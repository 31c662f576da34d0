using System.Collections;
using System.Collections.Generic;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// The keywords of a prompt, in the order they are shown. Default names the keyword taken when
    /// the user just presses Enter (by its global or local name), or is null.
    /// </summary>
    public sealed class KeywordCollection : IEnumerable
    {
        private readonly List<Keyword> mKeywords = new List<Keyword>();

        public string Default { get; set; }

        public int Count => mKeywords.Count;

        public Keyword this[int index] => mKeywords[index];

        public IEnumerator GetEnumerator() => mKeywords.GetEnumerator();

        internal Keyword Add(string globalName, string localName, string displayName)
        {
            var keyword = new Keyword(this)
            {
                GlobalName = globalName,
                LocalName = localName,
                DisplayName = displayName,
                Visible = true,
                Enabled = true,
            };
            mKeywords.Add(keyword);
            return keyword;
        }

        /// <summary>
        /// The keyword list as the command line shows it, "[Left/Right]": the display names of the
        /// visible, enabled keywords. The default keyword follows as " &lt;Left&gt;" unless the
        /// prompt shows a default value of its own. Null when no keyword is shown.
        /// </summary>
        public string GetDisplayString(bool hasDefaultValue)
        {
            var shown = new List<string>();
            foreach (Keyword keyword in mKeywords)
            {
                if (keyword.Visible && keyword.Enabled)
                {
                    shown.Add(keyword.DisplayName);
                }
            }
            if (shown.Count == 0)
            {
                return null;
            }
            string display = "[" + string.Join("/", shown) + "]";
            if (Default != null && !hasDefaultValue)
            {
                Keyword dflt = mKeywords.Find(k => k.GlobalName == Default || k.LocalName == Default);
                display += " <" + (dflt == null ? Default : dflt.DisplayName) + ">";
            }
            return display;
        }
    }
}
