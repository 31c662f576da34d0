using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.GraphicsInterface;

namespace Solvania.Renvevel.EditorInput;

/// <summary>
/// Class PromptPointOptions.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptCornerOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptCornerOptions" />
public class PromptPointOptions : PromptCornerOptions
{
    /// <summary>
    /// The mb use base point
    /// </summary>
    private bool mbUseBasePoint;

    /// <summary>
    /// Initializes a new instance of the <see cref="PromptPointOptions" /> class.
    /// </summary>
    /// <param name="pointIn">The point in.</param>
    /// <param name="promptString">The prompt string.</param>
    /// <param name="initGetFlags">The init get flags.</param>
    /// <param name="pKeywords">The p keywords.</param>
    internal unsafe PromptPointOptions(GcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords) : base(pointIn, promptString, initGetFlags, pKeywords)
    {
        // The use-base-point flag follows whether the native side supplied a point. A null pointIn
        // means there is no base point.
        if (pointIn != null)
            mbUseBasePoint = true;
        else
            mbUseBasePoint = false;
    }
    /// <summary>
    /// A point prompt from a message with keywords; it has no base point until one is set.
    /// </summary>
    public PromptPointOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords, new Point3d())
    {
    }

    /// <summary>
    /// A point prompt from a message; it has no base point until one is set.
    /// </summary>
    public PromptPointOptions(string message) : base(message, new Point3d())
    {
    }

    /// <summary>
    /// Gets or sets a value indicating whether [use base point].
    /// </summary>
    /// <value><c>true</c> if [use base point]; otherwise, <c>false</c>.</value>
    public bool UseBasePoint
    {
        // Setting this to true does not check that BasePoint was ever set.
        get { return mbUseBasePoint; }
        set { mbUseBasePoint = value; }
    }
}
/// <summary>
/// Class PromptPointResult.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptResult" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptResult" />
public sealed class PromptPointResult : PromptResult
{
    /// <summary>
    /// The m value
    /// </summary>
    private Point3d mValue;
    /// Initializes a new instance of the <see cref="PromptPointResult" /> class.
    /// <param name="status">The status.</param>
    /// <param name="result">The result.</param>
    /// <param name="value">The value.</param>
    internal PromptPointResult(PromptStatus status, string result, Point3d value) : base(status, result)
    {
        // Value stays meaningful only when Status reports success. For other statuses it is
        // whatever point the caller passed in.
        mValue = value;
    }
    /// <summary>
    /// Sets the value.
    /// </summary>
    /// <param name="value">The value.</param>
    internal override sealed void SetValue(object value)
    {
        // The object must be a boxed Point3d or the unboxing cast throws.
        mValue = (Point3d)value;
    }
    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <param name="provider">The provider.</param>
    /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
    public string ToString(IFormatProvider provider)
    {
        // Status is formatted inside the parentheses and the point comes after them, so the output
        // looks like "(OK,),(x,y,z)".
        string result = string.Format(provider, "({0},),{1}", Status, mValue);
        // This keeps the instance alive until formatting is complete.
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
    public override sealed string ToString()
    {
        return ToString(null);
    }
    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <value>The value.</value>
    public Point3d Value
    {
        get
        {
            return mValue;
        }
    }
}
/// <summary>
/// Class PromptPointOptionsEventArgs.
/// Implements the <see cref="System.EventArgs" />
/// </summary>
/// <seealso cref="System.EventArgs" />
public sealed class PromptPointOptionsEventArgs : EventArgs
{
    /// <summary>
    /// The m options
    /// </summary>
    private PromptPointOptions mOptions;
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptPointOptionsEventArgs" /> class.
    /// </summary>
    /// <param name="options">The options.</param>
    internal PromptPointOptionsEventArgs(PromptPointOptions options)
    {
        // This keeps the caller's options by reference. Handlers that change them affect the same
        // prompt.
        mOptions = options;
    }
    /// <summary>
    /// Gets the options.
    /// </summary>
    /// <value>The options.</value>
    public PromptPointOptions Options
    {
        get
        {
            return mOptions;
        }
    }
}

/// <summary>
/// Class PromptPointResultEventArgs.
/// Implements the <see cref="System.EventArgs" />
/// </summary>
/// <seealso cref="System.EventArgs" />
public sealed class PromptPointResultEventArgs : EventArgs
{
    /// <summary>
    /// The m result
    /// </summary>
    private PromptPointResult mResult;
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptPointResultEventArgs" /> class.
    /// </summary>
    /// <param name="result">The result.</param>
    internal PromptPointResultEventArgs(PromptPointResult result)
    {
        // This holds the result by reference and does not copy it.
        mResult = result;
    }
    /// <summary>
    /// Gets the result.
    /// </summary>
    /// <value>The result.</value>
    public PromptPointResult Result
    {
        get
        {
            return mResult;
        }
    }
}
