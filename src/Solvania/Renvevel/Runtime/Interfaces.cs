using System;

namespace Solvania.Renvevel.Runtime
{
    /// <summary>
    /// Implemented by a plug-in assembly's entry class: the loader creates it and calls Initialize
    /// when the assembly is loaded, and Terminate when the program stops.
    /// </summary>
    public interface IExtensionApplication
    {
        void Initialize();

        void Terminate();
    }

    /// <summary>
    /// Implemented by an attribute that declares a method callable from the command line: a
    /// command, or a LISP function when Flags holds Defun.
    /// </summary>
    public interface ICommandLineCallable
    {
        string GlobalName { get; }

        string LocalizedNameId { get; }

        string GroupName { get; }

        CommandFlags Flags { get; }

        Type ContextMenuExtensionType { get; }
    }

    /// <summary>
    /// Flags of a command-line callable. Defun (bit 11) marks a LISP function.
    /// </summary>
    [Flags]
    public enum CommandFlags
    {
        Defun = 0x800,
    }

    /// <summary>A condition attached to a method by an attribute.</summary>
    public interface ICondition
    {
    }

    /// <summary>A method callable from JavaScript.</summary>
    public interface IJavaScriptCallable
    {
    }

    /// <summary>Shows an unhandled exception to the user.</summary>
    public delegate void ShowExceptionDialogHandler(System.Exception exception);
}
