// Stand-in for the native CAD program (the host): what its user types at a prompt. The host shows
// the prompt on its command line and takes the next line the user entered (Enqueue); with nothing
// entered the prompt is cancelled, and an empty line is an empty entry.
using System;
using System.Collections.Generic;
using System.Globalization;

internal static class GcEdUserInput
{
    private static readonly Queue<string> s_entered = new Queue<string>();
    private static string s_last = string.Empty;

    /// <summary>The user enters a line for the next prompt.</summary>
    public static void Enqueue(string text) => s_entered.Enqueue(text);

    /// <summary>Shows the prompt and takes the user's entry: RTNORM, RTNONE (empty) or RTCAN (none).</summary>
    internal static unsafe int Prompt(char* prompt, out string entry)
    {
        if (prompt != null)
        {
            GcEdCommandLine.Out.Write(new string(prompt));
        }
        if (s_entered.Count == 0)
        {
            entry = null;
            return Module1.RTCAN;
        }
        entry = s_entered.Dequeue();
        s_last = entry;
        return entry.Length == 0 ? Module1.RTNONE : Module1.RTNORM;
    }

    /// <summary>The last entry the user made.</summary>
    internal static string Last => s_last;

    /// <summary>Copies text into a native buffer of size characters, cut to fit with its terminator.</summary>
    internal static unsafe void Copy(string text, char* buffer, ulong size)
    {
        int length = (int)Math.Min((ulong)text.Length, size - 1);
        for (int i = 0; i < length; i++)
        {
            buffer[i] = text[i];
        }
        buffer[length] = '\0';
    }
}

internal partial class Module1
{
    /// <summary>The text of the user's last entry (arbitrary input after a prompt).</summary>
    internal static unsafe int gcedGetInput(char* result, ulong size)
    {
        GcEdUserInput.Copy(GcEdUserInput.Last, result, size);
        return RTNORM;
    }

    /// <summary>Prompts for a keyword: the user's entry as typed.</summary>
    internal static unsafe int gcedGetKword(char* prompt, char* result, ulong size)
    {
        int status = GcEdUserInput.Prompt(prompt, out string entry);
        if (status == RTNORM)
        {
            GcEdUserInput.Copy(entry, result, size);
        }
        return status;
    }

    /// <summary>Prompts for a 16-bit integer; an entry that is not one is an error.</summary>
    internal static unsafe int gcedGetShort(char* prompt, int* result)
    {
        int status = GcEdUserInput.Prompt(prompt, out string entry);
        if (status != RTNORM)
        {
            return status;
        }
        if (!short.TryParse(entry, NumberStyles.Integer, CultureInfo.InvariantCulture, out short value))
        {
            GcEdCommandLine.Out.WriteLine("Requires an integer between -32768 and 32767.");
            return RTERROR;
        }
        *result = value;
        return RTNORM;
    }
}
