// Stand-in for the native CAD program (the host): its command table, its LISP functions and its
// command line. Commands are registered by group and global name and run by global or local name
// (case does not matter); a LISP function is defined by name in the current document (or in no
// document) with a function code, and its callback is registered under that code.
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>A registered command's callback.</summary>
internal delegate void GcRxFunctionPtr();

/// <summary>A LISP function's callback; returns the status of the call.</summary>
internal delegate int GcLispFunctionPtr();

internal unsafe struct GcEdCommandStack
{
    private sealed class Command
    {
        public string Group;
        public string GlobalName;
        public string LocalName;
        public GcRxFunctionPtr Function;
    }

    private static GcEdCommandStack* s_stack;
    private static readonly List<Command> s_commands = new List<Command>();

    public static GcEdCommandStack* gcedRegCmds()
    {
        if (s_stack == null)
        {
            s_stack = (GcEdCommandStack*)Module1.@new(1);
        }
        return s_stack;
    }

    /// <summary>Adds a command; a global name already in use is refused.</summary>
    public Gcad.ErrorStatus addCommand(string groupName, string globalName, string localName, int flags, GcRxFunctionPtr function, GcEdUIContext* contextMenu)
    {
        if (Find(globalName) != null)
        {
            return Gcad.ErrorStatus.eDuplicateKey;
        }
        s_commands.Add(new Command
        {
            Group = groupName ?? string.Empty,
            GlobalName = globalName,
            LocalName = localName ?? globalName,
            Function = function,
        });
        return Gcad.ErrorStatus.eOk;
    }

    public Gcad.ErrorStatus removeCmd(string groupName, string globalName)
    {
        int removed = s_commands.RemoveAll(c => c.Group == (groupName ?? string.Empty) && string.Equals(c.GlobalName, globalName, StringComparison.OrdinalIgnoreCase));
        return removed > 0 ? Gcad.ErrorStatus.eOk : Gcad.ErrorStatus.eKeyNotFound;
    }

    /// <summary>The host runs a command typed on its command line; false when there is none.</summary>
    public static bool Run(string name)
    {
        Command command = Find(name);
        if (command == null)
        {
            return false;
        }
        command.Function();
        return true;
    }

    public static bool IsDefined(string name) => Find(name) != null;

    private static Command Find(string name)
    {
        return s_commands.Find(c => string.Equals(c.GlobalName, name, StringComparison.OrdinalIgnoreCase)
            || string.Equals(c.LocalName, name, StringComparison.OrdinalIgnoreCase));
    }
}

/// <summary>The host's command line: where messages to the user go.</summary>
internal static class GcEdCommandLine
{
    private static TextWriter s_out;

    public static TextWriter Out
    {
        get => s_out ?? Console.Out;
        set => s_out = value;
    }
}

internal partial class Module1
{
    // Return codes of the host's user-input and conversion functions.
    internal const int RTNONE = 5000;
    internal const int RTNORM = 5100;
    internal const int RTERROR = -5001;
    internal const int RTCAN = -5002;

    private static readonly Dictionary<IntPtr, Dictionary<string, short>> s_lispNames = new Dictionary<IntPtr, Dictionary<string, short>>();
    private static readonly Dictionary<short, GcLispFunctionPtr> s_lispFunctions = new Dictionary<short, GcLispFunctionPtr>();

    /// <summary>Prints on the host's command line.</summary>
    internal static void gcutPrintf(string text)
    {
        GcEdCommandLine.Out.Write(text);
    }

    /// <summary>Defines a LISP function name with its code in the current document.</summary>
    internal static int gcedDefun(string name, short funcode)
    {
        if (string.IsNullOrEmpty(name))
        {
            return RTERROR;
        }
        CurrentLispNames()[name.ToUpperInvariant()] = funcode;
        return RTNORM;
    }

    /// <summary>Removes a LISP function name from the current document.</summary>
    internal static int gcedUndef(string name, short funcode)
    {
        Dictionary<string, short> names = CurrentLispNames();
        string key = name.ToUpperInvariant();
        if (names.TryGetValue(key, out short code) && code == funcode)
        {
            names.Remove(key);
            return RTNORM;
        }
        return RTERROR;
    }

    /// <summary>Registers the callback for a function code; null unregisters it.</summary>
    internal static int gcedRegFunc(GcLispFunctionPtr function, short funcode)
    {
        if (function == null)
        {
            s_lispFunctions.Remove(funcode);
        }
        else
        {
            s_lispFunctions[funcode] = function;
        }
        return RTNORM;
    }

    /// <summary>The host evaluates (name): the function the current document defines under name.</summary>
    internal static bool InvokeLispFunction(string name)
    {
        if (!CurrentLispNames().TryGetValue(name.ToUpperInvariant(), out short funcode)
            || !s_lispFunctions.TryGetValue(funcode, out GcLispFunctionPtr function))
        {
            return false;
        }
        function();
        return true;
    }

    /// <summary>The function code a name has in the current document, or -1.</summary>
    internal static short LispFunctionCode(string name)
    {
        return CurrentLispNames().TryGetValue(name.ToUpperInvariant(), out short funcode) ? funcode : (short)-1;
    }

    private static unsafe Dictionary<string, short> CurrentLispNames()
    {
        var document = (IntPtr)GcApDocManager.gcDocManagerPtr()->curDocument();
        if (!s_lispNames.TryGetValue(document, out Dictionary<string, short> names))
        {
            names = new Dictionary<string, short>();
            s_lispNames.Add(document, names);
        }
        return names;
    }
}
