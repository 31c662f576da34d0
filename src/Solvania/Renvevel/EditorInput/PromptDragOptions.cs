using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.GraphicsInterface;

namespace Solvania.Renvevel.EditorInput;

/// <summary>
/// Class PromptDragOptions. This class cannot be inherited.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptEditorOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptEditorOptions" />
public sealed class PromptDragOptions : PromptEditorOptions
{
    /// <summary>
    /// Delegate DragSamplerType
    /// </summary>
    /// <param name="pt">The pt.</param>
    /// <param name="ig">The ig.</param>
    /// <returns>System.Int32.</returns>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int DragSamplerType(double* pt, GcDbCore* ig);

    /// <summary>
    /// The drag function
    /// </summary>
    internal static DragCallback dragFun;

    /// <summary>
    /// The m selection
    /// </summary>
    private SelectionSet mSelection;

    /// <summary>
    /// The m callback
    /// </summary>
    private DragCallback mCallback;

    /// <summary>
    /// The m cursor
    /// </summary>
    private DragCursor mCursor;

    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDragOptions" /> class.
    /// </summary>
    /// <param name="selection">The selection.</param>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    /// <param name="callback">The callback.</param>
    public PromptDragOptions(SelectionSet selection, string messageAndKeywords, string globalKeywords, DragCallback callback) : base(messageAndKeywords, globalKeywords)
    {
        // This keeps the selection and callback as given. Null is not rejected here.
        mSelection = selection;
        mCallback = callback;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDragOptions" /> class.
    /// </summary>
    /// <param name="selection">The selection.</param>
    /// <param name="message">The message.</param>
    /// <param name="callback">The callback.</param>
    public PromptDragOptions(SelectionSet selection, string message, DragCallback callback)
        : base(message)
    {
        mSelection = selection;
        mCallback = callback;
    }

    /// <summary>
    /// Gets or sets the cursor.
    /// </summary>
    /// <value>The cursor.</value>
    public DragCursor Cursor
    {
        get
        {
            return mCursor;
        }
        set
        {
            mCursor = value;
        }
    }

    /// <summary>
    /// Gets or sets the callback.
    /// </summary>
    /// <value>The callback.</value>
    public DragCallback Callback
    {
        get
        {
            return mCallback;
        }
        set
        {
            // The callback must stay referenced while a drag is running, because it is invoked for
            // every sample.
            mCallback = value;
        }
    }

    /// <summary>
    /// Gets or sets the selection.
    /// </summary>
    /// <value>The selection.</value>
    public SelectionSet Selection
    {
        get
        {
            return mSelection;
        }
        // Only code inside this assembly can replace the selection after construction.
        internal set
        {
            mSelection = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [allow none].
    /// </summary>
    /// <value><c>true</c> if [allow none]; otherwise, <c>false</c>.</value>
    public new bool AllowNone
    {
        get
        {
            return base.AllowNone;
        }
        set
        {
            base.AllowNone = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [allow arbitrary input].
    /// </summary>
    /// <value><c>true</c> if [allow arbitrary input]; otherwise, <c>false</c>.</value>
    public new bool AllowArbitraryInput
    {
        get
        {
            return base.AllowArbitraryInput;
        }
        set
        {
            base.AllowArbitraryInput = value;
        }
    }

    /// <summary>
    /// Commons the initialize.
    /// </summary>
    /// <param name="selection">The selection.</param>
    /// <param name="callback">The callback.</param>
    private void CommonInit(SelectionSet selection, DragCallback callback)
    {
        mSelection = selection;
        mCallback = callback;
    }
}
/// <summary>
/// Class DraggingEventArgs.
/// Implements the <see cref="System.EventArgs" />
/// </summary>
/// <seealso cref="System.EventArgs" />
public sealed class DraggingEventArgs : EventArgs
{
    /// <summary>
    /// The m prompt
    /// </summary>
    private string mPrompt;
    /// <summary>
    /// Initializes a new instance of the <see cref="DraggingEventArgs" /> class.
    /// </summary>
    /// <param name="prompt">The prompt.</param>
    public DraggingEventArgs(string prompt)
    {
        mPrompt = prompt;
    }
    /// <summary>
    /// Gets the prompt.
    /// </summary>
    /// <value>The prompt.</value>
    public string Prompt
    {
        get
        {
            return mPrompt;
        }
    }
}

/// <summary>
/// Class DraggingEndedEventArgs.
/// Implements the <see cref="System.EventArgs" />
/// </summary>
/// <seealso cref="System.EventArgs" />
public sealed class DraggingEndedEventArgs : EventArgs
{
    /// <summary>
    /// The m status
    /// </summary>
    private PromptStatus mStatus;
    /// <summary>
    /// The m pick point
    /// </summary>
    private Point3d mPickPoint;
    /// <summary>
    /// The m offset
    /// </summary>
    private Vector3d mOffset;
    /// <summary>
    /// Gets the offset.
    /// </summary>
    /// <value>The offset.</value>
    public Vector3d Offset
    {
        get
        {
            return mOffset;
        }
    }
    /// <summary>
    /// Gets the pick point.
    /// </summary>
    /// <value>The pick point.</value>
    public Point3d PickPoint
    {
        get
        {
            return mPickPoint;
        }
    }
    /// <summary>
    /// Gets the status.
    /// </summary>
    /// <value>The status.</value>
    public PromptStatus Status
    {
        get
        {
            return mStatus;
        }
    }
}
