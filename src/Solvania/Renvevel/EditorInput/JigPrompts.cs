using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.DatabaseServices;



namespace Solvania.Renvevel.EditorInput;

/// <summary>
/// Class JigPrompts.
/// </summary>
public sealed partial class JigPrompts
{
    /// <summary>
    /// The mp jig
    /// </summary>
    private Jig mpJig;

    /// <summary>
    /// The m drag status
    /// </summary>
    private GcEdJig.DragStatus mDragStatus;
    
    /// <summary>
    /// The m result
    /// </summary>
    private PromptResult mResult;

    /// <summary>
    /// Initializes a new instance of the <see cref="JigPrompts" /> class.
    /// </summary>
    /// <param name="jig">The jig.</param>
    internal JigPrompts(Jig jig)
    {
        mpJig = jig;
        // The status starts as "no change" until the first sample reports something else.
        mDragStatus = GcEdJig.DragStatus.kNoChange;
        // The result stays null until an acquire call stores one.
        mResult = null;
    }

    /// <summary>
    /// Gets the result.
    /// </summary>
    /// <value>The result.</value>
    internal PromptResult Result
    {
        get
        {
            return mResult;
        }
    }

    /// <summary>
    /// Gets the drag status.
    /// </summary>
    /// <value>The drag status.</value>
    internal GcEdJig.DragStatus DragStatus
    {
        get
        {
            return mDragStatus;
        }
    }

    /// <summary>
    /// Acquires the point.
    /// </summary>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    /// <returns>PromptPointResult.</returns>
    public PromptPointResult AcquirePoint(string messageAndKeywords, string globalKeywords)
    {
        // The overloads that take strings build fresh options each time. Settings from earlier
        // calls are not kept.
        JigPromptPointOptions options = new(messageAndKeywords, globalKeywords);
        return AcquirePoint(options);
    }
    /// <summary>
    /// Acquires the point.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <returns>PromptPointResult.</returns>
    public PromptPointResult AcquirePoint(string message)
    {
        JigPromptPointOptions options = new(message);
        return AcquirePoint(options);
    }
    /// <summary>
    /// Acquires the point.
    /// </summary>
    /// <returns>PromptPointResult.</returns>
    public PromptPointResult AcquirePoint()
    {
        // These options use an empty message.
        JigPromptPointOptions options = new JigPromptPointOptions();
        return AcquirePoint(options);
    }
    /// <summary>
    /// Acquires the string.
    /// </summary>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    /// <returns>PromptResult.</returns>
    public PromptResult AcquireString(string messageAndKeywords, string globalKeywords)
    {
        JigPromptStringOptions options = new(messageAndKeywords, globalKeywords);
        return AcquireString(options);
    }
    /// <summary>
    /// Acquires the string.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <returns>PromptResult.</returns>
    public PromptResult AcquireString(string message)
    {
        JigPromptStringOptions options = new(message);
        return AcquireString(options);
    }
    /// <summary>
    /// Acquires the string.
    /// </summary>
    /// <returns>PromptResult.</returns>
    public PromptResult AcquireString()
    {
        JigPromptStringOptions options = new();
        return AcquireString(options);
    }
    /// <summary>
    /// Acquires the angle.
    /// </summary>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    /// <returns>PromptDoubleResult.</returns>
    public PromptDoubleResult AcquireAngle(string messageAndKeywords, string globalKeywords)
    {
        JigPromptAngleOptions options = new(messageAndKeywords, globalKeywords);
        return AcquireAngle(options);
    }
    /// <summary>
    /// Acquires the angle.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <returns>PromptDoubleResult.</returns>
    public PromptDoubleResult AcquireAngle(string message)
    {
        JigPromptAngleOptions options = new(message);
        return AcquireAngle(options);
    }
    /// <summary>
    /// Acquires the angle.
    /// </summary>
    /// <returns>PromptDoubleResult.</returns>
    public PromptDoubleResult AcquireAngle()
    {
        JigPromptAngleOptions options = new();
        return AcquireAngle(options);
    }
    /// <summary>
    /// Gets the distance.
    /// </summary>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    /// <returns>PromptDoubleResult.</returns>
    public PromptDoubleResult AcquireDistance(
       string messageAndKeywords,
       string globalKeywords)
    {
        JigPromptDistanceOptions options = new(messageAndKeywords, globalKeywords);
        return AcquireDistance(options);
    }
    /// <summary>
    /// Gets the distance.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <returns>PromptDoubleResult.</returns>
    public PromptDoubleResult AcquireDistance(string message)
    {
        JigPromptDistanceOptions options = new(message);
        return AcquireDistance(options);
    }
    /// <summary>
    /// Gets the distance.
    /// </summary>
    /// <returns>PromptDoubleResult.</returns>
    public PromptDoubleResult AcquireDistance()
    {
        JigPromptDistanceOptions options = new();
        return AcquireDistance(options);
    }
}
