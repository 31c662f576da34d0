using System;
using DbMgd;

namespace Solvania.Renvevel.EditorInput;

/// <summary>
/// Class PromptFileOptions.
/// </summary>
public abstract class PromptFileOptions
{
    /// <summary>
    /// The mb show read only
    /// </summary>
    private bool mbShowReadOnly;
    /// <summary>
    /// The mn flags
    /// </summary>
    private int mnFlags;
    /// <summary>
    /// The mn filter index
    /// </summary>
    private int mnFilterIndex;
    /// <summary>
    /// The m message
    /// </summary>
    private string mMessage;
    /// <summary>
    /// The m caption
    /// </summary>
    private string mCaption;
    /// <summary>
    /// The m dialog name
    /// </summary>
    private string mDialogName;
    /// <summary>
    /// The m filter
    /// </summary>
    private string mFilter;
    /// <summary>
    /// The m initial file name
    /// </summary>
    private string mInitialFileName;
    /// <summary>
    /// The m initial directory
    /// </summary>
    private string mInitialDirectory;
    /// <summary>
    /// Gets or sets a value indicating whether [allow urls].
    /// </summary>
    /// <value><c>true</c> if [allow urls]; otherwise, <c>false</c>.</value>
    public bool AllowUrls
    {
        get
        {
            // Bit 17 (131072) controls URL input. The constructor sets it, so URLs are allowed by
            // default.
            return (mnFlags >> 17 & 1) != 0;
        }
        set
        {
            if (value)
                mnFlags |= 1 << 17;
            else
                mnFlags &= ~(1 << 17);
        }
    }
    /// <summary>
    /// Gets or sets a value indicating whether [prefer command line].
    /// </summary>
    /// <value><c>true</c> if [prefer command line]; otherwise, <c>false</c>.</value>
    public bool PreferCommandLine
    {
        get
        {
            // Bit 0 controls whether the command line is preferred over a dialog.
            return (mnFlags & 1) != 0;
        }
        set
        {
            if (value)
                mnFlags |= 1 << 0;
            else
                mnFlags &= ~(1 << 0);
        }
    }
    /// <summary>
    /// Gets or sets the initial directory.
    /// </summary>
    /// <value>The initial directory.</value>
    public string InitialDirectory
    {
        get
        {
            return mInitialDirectory;
        }
        set
        {
            if (value != null)
            {
                char delimiter = System.IO.Path.DirectorySeparatorChar;
                // This normalises the path to end in exactly one separator. For example,
                // "C:\dir\\" becomes "C:\dir\", and an empty string becomes just the separator.
                mInitialDirectory = value.TrimEnd(delimiter) + delimiter;
            }
            else
                mInitialDirectory = null;
        }
    }
    /// <summary>
    /// Gets or sets the index of the filter.
    /// </summary>
    /// <value>The index of the filter.</value>
    public int FilterIndex
    {
        get
        {
            return mnFilterIndex;
        }
        set
        {
            mnFilterIndex = value;
        }
    }
    /// <summary>
    /// Gets or sets the name of the initial file.
    /// </summary>
    /// <value>The name of the initial file.</value>
    public string InitialFileName
    {
        get
        {
            return mInitialFileName;
        }
        set
        {
            mInitialFileName = value;
        }
    }
    /// <summary>
    /// Gets or sets the filter.
    /// </summary>
    /// <value>The filter.</value>
    public string Filter
    {
        get
        {
            return mFilter;
        }
        set
        {
            mFilter = value;
        }
    }
    /// <summary>
    /// Gets or sets the name of the dialog.
    /// </summary>
    /// <value>The name of the dialog.</value>
    public string DialogName
    {
        get
        {
            return mDialogName;
        }
        set
        {
            mDialogName = value;
        }
    }
    /// <summary>
    /// Gets or sets the dialog caption.
    /// </summary>
    /// <value>The dialog caption.</value>
    public string DialogCaption
    {
        get
        {
            return mCaption;
        }
        set
        {
            mCaption = value;
        }
    }


    /// <summary>
    /// Gets or sets the message.
    /// </summary>
    /// <value>The message.</value>
    public string Message
    {
        get
        {
            return mMessage;
        }
        set
        {
            mMessage = value;
        }
    }

    internal PromptFileOptions(string message)
    {
        mMessage = message;
        // 131072 is 1 << 17, so AllowUrls starts out true.
        mnFlags |= 131072;
    }
    /// <summary>
    /// Gets a value indicating whether [show read only].
    /// </summary>
    /// <value><c>true</c> if [show read only]; otherwise, <c>false</c>.</value>
    internal bool ShowReadOnlyCore
    {
        get
        {
            return mbShowReadOnly;
        }
        set
        {
            mbShowReadOnly = value;
        }
    }
    /// <summary>
    /// Gets or sets the flags.
    /// </summary>
    /// <value>The flags.</value>
    internal int Flags
    {
        get
        {
            return mnFlags;
        }
        set
        {
            mnFlags = value;
        }
    }
}
/// <summary>
/// Class PromptOpenFileOptions. This class cannot be inherited.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptFileOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptFileOptions" />
public sealed class PromptOpenFileOptions : PromptFileOptions
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptOpenFileOptions"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public PromptOpenFileOptions(string message) : base(message)
    {
        // 65536 is 1 << 16. No property here exposes that bit.
        Flags |= 65536;
        // 4 is 1 << 2, so TransferRemoteFiles starts out true.
        Flags |= 4;
    }

    /// <summary>
    /// Gets or sets a value indicating whether [transfer remote files].
    /// </summary>
    /// <value><c>true</c> if [transfer remote files]; otherwise, <c>false</c>.</value>
    public bool TransferRemoteFiles
    {
        get
        {
            // Bit 2 is the TransferRemoteFiles flag.
            return (Flags >> 2 & 1) != 0;
        }
        set
        {
            if (value)
                Flags |= 1 << 2;
            else
                Flags &= ~(1 << 2);
        }
    }
    /// <summary>
    /// Gets or sets a value indicating whether [search path].
    /// </summary>
    /// <value><c>true</c> if [search path]; otherwise, <c>false</c>.</value>
    public bool SearchPath
    {
        get
        {
            // Bit 3 is the SearchPath flag, which is off by default.
            return (Flags >> 3 & 1) != 0;
        }
        set
        {
            if (value)
                Flags |= 1 << 3;
            else
                Flags &= ~(1 << 3);
        }
    }
}
/// <summary>
/// Class PromptSaveFileOptions. This class cannot be inherited.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptFileOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptFileOptions" />
public sealed class PromptSaveFileOptions : PromptFileOptions
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptSaveFileOptions"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public PromptSaveFileOptions(string message) : base(message)
    {
        // Bit 6 is DeriveInitialFilenameFromDrawingName, which is on by default for save prompts.
        Flags |= 1 << 6;
    }
    /// <summary>
    /// Gets or sets a value indicating whether [display save options menu item].
    /// </summary>
    /// <value><c>true</c> if [display save options menu item]; otherwise, <c>false</c>.</value>
    public bool DisplaySaveOptionsMenuItem
    {
        get
        {
            // Bit 4 is DisplaySaveOptionsMenuItem.
            return (Flags >> 4 & 1) != 0;
        }
        set
        {
            if (value)
                Flags |= 1 << 4;
            else
                Flags &= ~(1 << 4);
        }
    }
    /// <summary>
    /// Gets or sets a value indicating whether [force overwrite warning for scripts and lisp].
    /// </summary>
    /// <value><c>true</c> if [force overwrite warning for scripts and lisp]; otherwise, <c>false</c>.</value>
    public bool ForceOverwriteWarningForScriptsAndLisp
    {
        get
        {
            // Bit 5 is ForceOverwriteWarningForScriptsAndLisp.
            return (Flags >> 5 & 1) != 0;
        }
        set
        {
            if (value)
                Flags |= 1 << 5;
            else
                Flags &= ~(1 << 5);
        }
    }
    /// <summary>
    /// Gets or sets a value indicating whether [derive initial filename from drawing name].
    /// </summary>
    /// <value><c>true</c> if [derive initial filename from drawing name]; otherwise, <c>false</c>.</value>
    public bool DeriveInitialFilenameFromDrawingName
    {
        get
        {
            return (Flags >> 6 & 1) != 0;
        }
        set
        {
            if (value)
                Flags |= 1 << 6;
            else
                Flags &= ~(1 << 6);
        }
    }
}

/// <summary>
/// Class PromptFileNameResult.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptResult" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptResult" />
public class PromptFileNameResult : PromptResult
{
    /// <summary>
    /// The mb read only
    /// </summary>
    private bool mbReadOnly;
    /// <summary>
    /// The m files
    /// </summary>
    private string[] mFiles;

    internal PromptFileNameResult(PromptStatus status, string stringResult, string[] files, bool readOnly) : base(status, stringResult)
    {
        mFiles = files;
        mbReadOnly = readOnly;
    }

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
    public override string ToString()
    {
        // The file names, separated by ", "; no files give empty text.
        string result = string.Join(", ", mFiles ?? new string[0]);
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <param name="provider">The provider.</param>
    /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
    public string ToString(IFormatProvider provider)
    {
        // This ignores the provider and returns the same text as ToString().
        string result = string.Join(", ", mFiles ?? new string[0]);
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// Gets a value indicating whether ReadOnly.
    /// </summary>
    /// <value><c>true</c> if readonly; otherwise, <c>false</c>.</value>
    public bool ReadOnly
    {
        get
        {
            return mbReadOnly;
        }
    }
}
