using Solvania.Renvevel.GraphicsInterface;

namespace Solvania.Renvevel.EditorInput;

/// <summary>
/// Class PromptCornerOptions.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptEditorOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptEditorOptions" />
public class PromptCornerOptions : PromptEditorOptions
{
    /// <summary>
    /// The m base point
    /// </summary>
    private Geometry.Point3d mBasePoint;
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptCornerOptions" /> class.
    /// </summary>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    /// <param name="basePoint">The base point.</param>
    public PromptCornerOptions(string messageAndKeywords, string globalKeywords, Geometry.Point3d basePoint) : base(messageAndKeywords, globalKeywords)
    {
        // The corner is dragged from this point, so it has to be given at construction. There is
        // no constructor without it.
        mBasePoint = basePoint;
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptCornerOptions" /> class.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="basePoint">The base point.</param>
    public PromptCornerOptions(string message, Geometry.Point3d basePoint) : base(message)
    {
        // This stores the same base point as the two-string constructor.
        mBasePoint = basePoint;
    }

    /// <summary>
    /// From the host's prompt data; a null pointIn leaves the base point at the origin.
    /// </summary>
    internal unsafe PromptCornerOptions(GcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords) : base(promptString, initGetFlags, pKeywords)
    {
        if (pointIn != null)
            mBasePoint = new Geometry.Point3d(pointIn->x, pointIn->y, pointIn->z);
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
            // This exposes the inherited flag publicly. The value lives in the base options.
            base.AllowNone = value;
        }
    }
    /// <summary>
    /// Gets or sets a value indicating whether [limits checked].
    /// </summary>
    /// <value><c>true</c> if [limits checked]; otherwise, <c>false</c>.</value>
    public new bool LimitsChecked
    {
        get
        {
            return base.LimitsChecked;
        }
        set
        {
            // This forwards to the base options, which own the stored value.
            base.LimitsChecked = value;
        }
    }
    /// <summary>
    /// Gets or sets a value indicating whether [use dashed line].
    /// </summary>
    /// <value><c>true</c> if [use dashed line]; otherwise, <c>false</c>.</value>
    public new bool UseDashedLine
    {
        get
        {
            return base.UseDashedLine;
        }
        set
        {
            base.UseDashedLine = value;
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
    /// Gets or sets the base point.
    /// </summary>
    /// <value>The base point.</value>
    public Geometry.Point3d BasePoint
    {
        get
        {
            // Derived point options inherit this point. PromptPointOptions decides whether to use
            // it through its own flag.
            return mBasePoint;
        }
        set
        {
            mBasePoint = value;
        }
    }
}
