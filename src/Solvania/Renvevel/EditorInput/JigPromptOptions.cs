using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.EditorInput;

/// <summary>
/// Class JigPromptOptions.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptOptions" />
public abstract class JigPromptOptions : PromptOptions
{

    /// <summary>
    /// The m cursor type
    /// </summary>
    private CursorType mCursorType;

    /// <summary>
    /// The m UIC
    /// </summary>
    private UserInputControls mUic;

    /// <summary>
    /// Initializes a new instance of the <see cref="JigPromptOptions" /> class.
    /// </summary>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    protected internal JigPromptOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="JigPromptOptions" /> class.
    /// </summary>
    /// <param name="message">The message.</param>
    protected internal JigPromptOptions(string message) : base(message) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="JigPromptOptions" /> class.
    /// </summary>
    protected internal JigPromptOptions() : base("") { }

    /// <summary>
    /// Commons the initialize.
    /// </summary>
    protected internal void CommonInit() { }

    /// <summary>
    /// Calculates the result.
    /// </summary>
    /// <param name="status">The status.</param>
    /// <param name="result">The result.</param>
    protected internal void CalculateResult(GcEdJig.DragStatus status, PromptResult result)
    {
        // This maps the native drag outcome onto the managed prompt status. Both kNoChange and
        // kNull become PromptStatus.None.
        switch (status)
        {
            case GcEdJig.DragStatus.kModeless:
                result.Status = PromptStatus.Modeless;
                break;
            case GcEdJig.DragStatus.kNoChange:
                result.Status = PromptStatus.None;
                break;
            case GcEdJig.DragStatus.kCancel:
                result.Status = PromptStatus.Cancel;
                break;
            case GcEdJig.DragStatus.kOther:
                result.Status = PromptStatus.Other;
                break;
            case GcEdJig.DragStatus.kNull:
                result.Status = PromptStatus.None;
                break;
            case GcEdJig.DragStatus.kNormal:
                result.Status = PromptStatus.OK;
                break;
            default:
                {
                    // Values at or above kKW1 stand for keyword picks. Any other value that is not
                    // listed leaves result.Status unchanged.
                    if (status >= GcEdJig.DragStatus.kKW1)
                    {
                        result.Status = PromptStatus.Keyword;
                    }
                    break;
                }
        }
        // This keeps the instance alive until the status mapping is done.
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Gets or sets the cursor.
    /// </summary>
    /// <value>The cursor.</value>
    public CursorType Cursor
    {
        get
        {
            return mCursorType;
        }
        set
        {
            // This is stored only on the managed side. Whoever issues the drag has to pass it on.
            mCursorType = value;
        }
    }
    /// <summary>
    /// Gets or sets the user input controls.
    /// </summary>
    /// <value>The user input controls.</value>
    public UserInputControls UserInputControls
    {
        get
        {
            return mUic;
        }
        set
        {
            mUic = value;
        }
    }
}
/// <summary>
/// Class JigPromptStringOptions. This class cannot be inherited.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.JigPromptOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.JigPromptOptions" />
public sealed class JigPromptStringOptions : JigPromptOptions
{
    public JigPromptStringOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

    public JigPromptStringOptions(string message) : base(message) { }

    public JigPromptStringOptions() { }

    /// <summary>
    /// Gets or sets the default value.
    /// </summary>
    /// <value>The default value.</value>
    public string DefaultValue
    {
        get
        {
            // This reads the shared worker as a string. It throws if no default was set.
            return (string)DefaultValueWorker;
        }
        set
        {
            DefaultValueWorker = value;
        }
    }
}

/// <summary>
/// Class JigPromptGeometryOptions.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.JigPromptOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.JigPromptOptions" />
public abstract class JigPromptGeometryOptions : JigPromptOptions
{
    protected JigPromptGeometryOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

    protected JigPromptGeometryOptions(string message) : base(message) { }

    protected JigPromptGeometryOptions() { }

    /// <summary>
    /// The m base point
    /// </summary>
    private Point3d mBasePoint;
    /// <summary>
    /// The mb use base point
    /// </summary>
    private bool mbUseBasePoint;
    /// <summary>
    /// Gets or sets the base point.
    /// </summary>
    /// <value>The base point.</value>
    public Point3d BasePoint
    {
        get
        {
            return mBasePoint;
        }
        set
        {
            mBasePoint = value;
        }
    }
    /// <summary>
    /// Gets or sets a value indicating whether [use base point].
    /// </summary>
    /// <value><c>true</c> if [use base point]; otherwise, <c>false</c>.</value>
    public bool UseBasePoint
    {
        get
        {
            return mbUseBasePoint;
        }
        set
        {
            mbUseBasePoint = value;
        }
    }
}
/// <summary>
/// Class JigPromptPointOptions. This class cannot be inherited.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.JigPromptGeometryOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.JigPromptGeometryOptions" />
public sealed class JigPromptPointOptions : JigPromptGeometryOptions
{
    public JigPromptPointOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

    public JigPromptPointOptions(string message) : base(message) { }

    public JigPromptPointOptions() { }

    /// <summary>
    /// Gets or sets the default value.
    /// </summary>
    /// <value>The default value.</value>
    public Point3d DefaultValue
    {
        get
        {
            // This unboxes the worker as a Point3d and throws if no point was ever stored.
            return (Point3d)DefaultValueWorker;
        }
        set
        {
            DefaultValueWorker = value;
        }
    }
}

/// <summary>
/// Class JigPromptAngleOptions. This class cannot be inherited.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.JigPromptGeometryOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.JigPromptGeometryOptions" />
public sealed class JigPromptAngleOptions : JigPromptGeometryOptions
{
    public JigPromptAngleOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

    public JigPromptAngleOptions(string message) : base(message) { }

    public JigPromptAngleOptions() { }

    /// <summary>
    /// Gets or sets the default value.
    /// </summary>
    /// <value>The default value.</value>
    public double DefaultValue
    {
        get
        {
            // This unboxes the worker as a double and throws if the worker is empty or holds
            // another type.
            return (double)DefaultValueWorker;
        }
        set
        {
            DefaultValueWorker = value;
        }
    }
}
/// <summary>
/// Class JigPromptDistanceOptions. This class cannot be inherited.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.JigPromptGeometryOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.JigPromptGeometryOptions" />
public sealed class JigPromptDistanceOptions : JigPromptGeometryOptions
{
    public JigPromptDistanceOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

    public JigPromptDistanceOptions(string message) : base(message) { }

    public JigPromptDistanceOptions() { }

    /// <summary>
    /// Gets or sets the default value.
    /// </summary>
    /// <value>The default value.</value>
    public double DefaultValue
    {
        get
        {
            return (double)DefaultValueWorker;
        }
        set
        {
            DefaultValueWorker = value;
        }
    }
    /// <summary>
    /// Gets the default value string.
    /// </summary>
    /// <returns>System.String.</returns>
    protected internal override sealed string GetDefaultValueString()
    {
        // This throws if no default was set, because a null object cannot be unboxed to double.
        double value = (double)DefaultValueWorker;
        // The format has no provider, so the text follows the current culture, for example "2,5"
        // in some locales.
        string result = string.Format("{0}", value);
        GC.KeepAlive(this);
        return result;
    }
}
