/*
 * Checks how prompt options split a message into its text and bracketed keywords, pair them with a
 * global-name list, and build the prompt line with default keywords and values. It also checks how
 * native status codes map to the managed PromptStatus. Most cases build options from a message
 * plus a space-separated global list. The bracket text supplies local and display names in order,
 * and each global word is paired with the keyword at the same position. The native-pointer
 * constructors and the keyword reader take pinned strings, so those tests run in unsafe code.
 */
using System.Linq;
using Solvania.Renvevel.EditorInput;
using Xunit;

namespace Solvania.Renvevel.Tests
{
    public class PromptTests
    {
        /// <summary>
        /// Writes each keyword as "Local=Global/Display", so one array compare checks the order and
        /// all three names of every keyword at once.
        /// </summary>
        private static string[] Pairs(PromptOptions options) =>
            options.Keywords.Cast<Keyword>().Select(k => k.LocalName + "=" + k.GlobalName + "/" + k.DisplayName).ToArray();

        [Fact]
        public unsafe void OptionsAreBuiltFromMessageAndKeywordsAndNativeResultsAreTyped()
        {
            // The bracket is moved out of the message and becomes the keyword list. "Left" and
            // "Right" in the global list pair with the bracket entries by position.
            var options = new PromptKeywordOptions("Pick a side [Left/Right]", "Left Right");
            Assert.Equal("Pick a side", options.Message);
            Assert.Equal(new[] { "Left=Left/Left", "Right=Right/Right" }, Pairs(options));
            Assert.Equal("[Left/Right]", options.Keywords.GetDisplayString(false));
            options.Keywords.Default = "Left";
            // With a default keyword and no default value, the prompt shows the keyword list, then
            // the default keyword in angle brackets, then ": ".
            Assert.Equal("Pick a side [Left/Right] <Left>: ", options.FormatPrompt());

            // The native constructor reads pinned character buffers. The underscore splits the
            // keyword text into local names ("Yes No") and global names ("Oui Non"), paired by
            // position, while display names stay local.
            fixed (char* prompt = "Go", keywords = "Yes No_Oui Non")
            {
                var native = new PromptKeywordOptions(prompt, 0, keywords);
                Assert.Equal("Go", native.Message);
                Assert.Equal(new[] { "Yes=Oui/Yes", "No=Non/No" }, Pairs(native));
            }

            fixed (char* empty = "", left = "Left")
            {
                // The native status passed in is exposed through the managed PromptStatus, and the
                // value and string come from the arguments.
                var value = new PromptDoubleResult(Gcad.PromptStatus.OK, 2.5, empty);
                Assert.Equal(PromptStatus.OK, value.Status);
                Assert.Equal(2.5, value.Value);
                var keyword = new PromptResult(Gcad.PromptStatus.Keyword, left);
                Assert.Equal(PromptStatus.Keyword, keyword.Status);
                Assert.Equal("Left", keyword.StringResult);
            }
            // This constructor takes the status as a raw int, and it still comes back typed as
            // Cancel.
            var cancelled = new PromptIntegerResult((int)Gcad.PromptStatus.Cancel, "", 0);
            Assert.Equal(PromptStatus.Cancel, cancelled.Status);
        }

        [Fact]
        public void TheParserPairsLocalAndGlobalNamesInOrder()
        {
            // "Height(H)" keeps its parentheses as the display name but loses them in the local
            // name. "Pline" has no third global word, so its global name repeats the local one.
            var options = new PromptKeywordOptions("Choose [Height(H)/Width(W)/Pline]", "Tall Wide");
            Assert.Equal("Choose", options.Message);
            Assert.Equal(new[] { "Height=Tall/Height(H)", "Width=Wide/Width(W)", "Pline=Pline/Pline" }, Pairs(options));

            var noBrackets = new PromptKeywordOptions("Choose", "Yes No");
            Assert.Equal(new[] { "Yes=Yes/Yes", "No=No/No" }, Pairs(noBrackets));

            // Without a closing bracket nothing is split off, so the message stays whole and both
            // keywords come from the global list alone.
            var unclosed = new PromptKeywordOptions("Pick a side [Left/Right", "Left Right");
            Assert.Equal("Pick a side [Left/Right", unclosed.Message);
            Assert.Equal(2, unclosed.Keywords.Count);
        }

        [Fact]
        public void TheDefaultKeywordShowsOnlyWithoutADefaultValue()
        {
            var options = new PromptIntegerOptions("Copies [One/Two]", "One Two");
            options.Keywords.Default = "Two";
            // The default keyword is appended only while there is no default value.
            // GetDisplayString(true) shows the case where a value default exists, and then "<Two>"
            // is left out.
            Assert.Equal("[One/Two] <Two>", options.Keywords.GetDisplayString(false));
            options.DefaultValue = 5;
            Assert.Equal("[One/Two]", options.Keywords.GetDisplayString(true));
            // The default value 5 takes the place of the default keyword in the full prompt.
            Assert.Equal("Copies [One/Two] <5>: ", options.FormatPrompt());
            options.Keywords[1].Visible = false;
            options.Keywords[0].Visible = false;
            // Once every keyword is hidden, the display string is null and the prompt drops the
            // bracket entirely.
            Assert.Null(options.Keywords.GetDisplayString(false));
            Assert.Equal("Copies <5>: ", options.FormatPrompt());
        }

        [Fact]
        public unsafe void AnEmptyEntryTakesTheDefaultValueElseTheDefaultKeyword()
        {
            var options = new PromptIntegerOptions("Copies [One/Two]", "One Two");
            options.Keywords.Default = "One";
            int status = (int)Gcad.PromptStatus.None;
            // An empty entry with status None and no default value is treated as the default
            // keyword, so the status becomes Keyword.
            options.ApplyDefaults(&status, "");
            Assert.Equal((int)Gcad.PromptStatus.Keyword, status);

            options.DefaultValue = 3;
            status = (int)Gcad.PromptStatus.None;
            // Once a default value is set, an empty entry returns that value (3) and the status
            // becomes OK.
            Assert.Equal(3, options.ApplyDefaults(&status, "", null));
            Assert.Equal((int)Gcad.PromptStatus.OK, status);

            status = (int)Gcad.PromptStatus.Cancel;
            // A cancelled status is left unchanged and no value is returned, even though a default
            // exists.
            Assert.Null(options.ApplyDefaults(&status, "", null));
            Assert.Equal((int)Gcad.PromptStatus.Cancel, status);
        }

        [Fact]
        public unsafe void NativeStatusesTranslateOneToOneAndTheRestIsOther()
        {
            Assert.Equal(PromptStatus.OK, EditorUtilities.translateGrxPromptStatus(Gcad.PromptStatus.OK));
            Assert.Equal(PromptStatus.None, EditorUtilities.translateGrxPromptStatus(Gcad.PromptStatus.None));
            Assert.Equal(PromptStatus.Keyword, EditorUtilities.translateGrxPromptStatus(Gcad.PromptStatus.Keyword));
            Assert.Equal(PromptStatus.Cancel, EditorUtilities.translateGrxPromptStatus(Gcad.PromptStatus.Cancel));
            Assert.Equal(PromptStatus.Error, EditorUtilities.translateGrxPromptStatus(Gcad.PromptStatus.Error));
            // A code that matches none of the known statuses falls through to Other.
            Assert.Equal(PromptStatus.Other, EditorUtilities.translateReturnCode(42));

            var buffer = new KeywordTextBuffer();
            fixed (char* prompt = "Side: ")
            {
                // The queued text answers the next keyword read. The first read returns OK and
                // copies "Left" into the buffer. With nothing left queued, the second read reports
                // Cancel.
                GcEdUserInput.Enqueue("Left");
                Assert.Equal(PromptStatus.OK, EditorUtilities.translateReturnCode(Module1.ReadKeyword(prompt, &buffer)));
                Assert.Equal("Left", new string((char*)&buffer));
                Assert.Equal(PromptStatus.Cancel, EditorUtilities.translateReturnCode(Module1.ReadKeyword(prompt, &buffer)));
            }
        }
    }
}
