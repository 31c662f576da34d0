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
        return AcquirePoint(new JigPromptPointOptions(messageAndKeywords, globalKeywords));
    }
    /// <summary>
    /// Acquires the point.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <returns>PromptPointResult.</returns>
    public PromptPointResult AcquirePoint(string message)
    {
        return AcquirePoint(new JigPromptPointOptions(message));
    }
    /// <summary>
    /// Acquires the point.
    /// </summary>
    /// <returns>PromptPointResult.</returns>
    public PromptPointResult AcquirePoint()
    {
        // These options use an empty message.
        return AcquirePoint(new JigPromptPointOptions());
    }
    /// <summary>
    /// Acquires the string.
    /// </summary>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    /// <returns>PromptResult.</returns>
    public PromptResult AcquireString(string messageAndKeywords, string globalKeywords)
    {
        return AcquireString(new JigPromptStringOptions(messageAndKeywords, globalKeywords));
    }
    /// <summary>
    /// Acquires the string.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <returns>PromptResult.</returns>
    public PromptResult AcquireString(string message)
    {
        return AcquireString(new JigPromptStringOptions(message));
    }
    /// <summary>
    /// Acquires the string.
    /// </summary>
    /// <returns>PromptResult.</returns>
    public PromptResult AcquireString()
    {
        return AcquireString(new JigPromptStringOptions());
    }
    /// <summary>
    /// Acquires the angle.
    /// </summary>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    /// <returns>PromptDoubleResult.</returns>
    public PromptDoubleResult AcquireAngle(string messageAndKeywords, string globalKeywords)
    {
        return AcquireAngle(new JigPromptAngleOptions(messageAndKeywords, globalKeywords));
    }
    /// <summary>
    /// Acquires the angle.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <returns>PromptDoubleResult.</returns>
    public PromptDoubleResult AcquireAngle(string message)
    {
        return AcquireAngle(new JigPromptAngleOptions(message));
    }
    /// <summary>
    /// Acquires the angle.
    /// </summary>
    /// <returns>PromptDoubleResult.</returns>
    public PromptDoubleResult AcquireAngle()
    {
        return AcquireAngle(new JigPromptAngleOptions());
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
        return AcquireDistance(new JigPromptDistanceOptions(messageAndKeywords, globalKeywords));
    }
    /// <summary>
    /// Gets the distance.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <returns>PromptDoubleResult.</returns>
    public PromptDoubleResult AcquireDistance(string message)
    {
        return AcquireDistance(new JigPromptDistanceOptions(message));
    }
    /// <summary>
    /// Gets the distance.
    /// </summary>
    /// <returns>PromptDoubleResult.</returns>
    public PromptDoubleResult AcquireDistance()
    {
        return AcquireDistance(new JigPromptDistanceOptions());
    }
}
