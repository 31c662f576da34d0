using System;
using Solvania.Renvevel.GraphicsInterface;

namespace Solvania.Renvevel.EditorInput;

/// <summary>
/// Class PromptAngleOptions.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptEditorOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptEditorOptions" />
public sealed class PromptAngleOptions : PromptEditorOptions
{
    /// <summary>
    /// The mb use angle base
    /// </summary>
    private bool mbUseAngleBase;

    /// <summary>
    /// The mb use base point
    /// </summary>
    private bool mbUseBasePoint;

    /// <summary>
    /// The m base point
    /// </summary>
    private Geometry.Point3d mBasePoint;

    /// <summary>
    /// Initializes a new instance of the <see cref="PromptAngleOptions" /> class.
    /// </summary>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    public PromptAngleOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords)
    {
        // Angle prompts measure from the angle base by default. Set UseAngleBase to false to
        // measure from zero instead.
        mbUseAngleBase = true;
        // There is no base point until one is set. BasePoint keeps its default value until
        // UseBasePoint is turned on.
        mbUseBasePoint = false;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PromptAngleOptions" /> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public PromptAngleOptions(string message)
        : base(message)
    {
        // The defaults match the other constructor: the angle base is used and the base point is
        // off.
        mbUseAngleBase = true;
        mbUseBasePoint = false;
    }

    /// <summary>
    /// Gets or sets the default value.
    /// </summary>
    /// <value>The default value.</value>
    public double DefaultValue
    {
        get
        {
            // DefaultValueWorker holds an object, so this unboxes it. If the worker holds anything
            // other than a boxed double, such as null or another numeric type, the cast throws.
            return (double)DefaultValueWorker;
        }
        set
        {
            // The double is boxed into the shared worker slot. The getter depends on it staying a
            // double.
            DefaultValueWorker = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [allow zero].
    /// </summary>
    /// <value><c>true</c> if [allow zero]; otherwise, <c>false</c>.</value>
    public new bool AllowZero
    {
        get
        {
            // This redeclares the inherited flag with 'new' so it is public on this type. Reads
            // and writes go straight to the base storage.
            return base.AllowZero;
        }
        set
        {
            base.AllowZero = value;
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
    /// Gets or sets a value indicating whether [use default value].
    /// </summary>
    /// <value><c>true</c> if [use default value]; otherwise, <c>false</c>.</value>
    public new bool UseDefaultValue
    {
        get
        {
            return base.UseDefaultValue;
        }
        set
        {
            base.UseDefaultValue = value;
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
    /// Gets or sets a value indicating whether [use angle base].
    /// </summary>
    /// <value><c>true</c> if [use angle base]; otherwise, <c>false</c>.</value>
    public bool UseAngleBase
    {
        get
        {
            // This is a flag of this class only and is not stored in the base options. Whatever
            // reads the options must check it directly.
            return mbUseAngleBase;
        }
        set
        {
            mbUseAngleBase = value;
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
            // Turning this on does not check or set BasePoint. Set the point as well, or the
            // default Point3d will be used.
            mbUseBasePoint = value;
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
            return mBasePoint;
        }
        set
        {
            mBasePoint = value;
        }
    }
}

/// <summary>
/// Class PromptAngleOptionsEventArgs.
/// Implements the <see cref="EventArgs" />
/// </summary>
/// <seealso cref="EventArgs" />
public sealed class PromptAngleOptionsEventArgs : EventArgs
{
    /// <summary>
    /// The m options
    /// </summary>
    private PromptAngleOptions mOptions;
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptAngleOptionsEventArgs" /> class.
    /// </summary>
    /// <param name="options">The options.</param>
    internal PromptAngleOptionsEventArgs(PromptAngleOptions options)
    {
        // This keeps a reference to the caller's options, not a copy. Handlers that change Options
        // change the same object used for the prompt.
        mOptions = options;
    }
    /// <summary>
    /// Gets the options.
    /// </summary>
    /// <value>The options.</value>
    public PromptAngleOptions Options
    {
        get
        {
            return mOptions;
        }
    }
}
/// <summary>
/// Class PromptDistanceOptions.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptNumericalOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptNumericalOptions" />
public sealed class PromptDistanceOptions : PromptNumericalOptions
{
    /// <summary>
    /// The mb use base point
    /// </summary>
    private bool mbUseBasePoint;
    /// <summary>
    /// The m base point
    /// </summary>
    private Geometry.Point3d mBasePoint;

    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDistanceOptions" /> class.
    /// </summary>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    public PromptDistanceOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords)
    {
        // A distance prompt starts with no base point and measures from whatever point the user
        // picks first.
        mbUseBasePoint = false;
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDistanceOptions" /> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public PromptDistanceOptions(string message)
        : base(message)
    {
        mbUseBasePoint = false;
    }
    /// <summary>
    /// Gets or sets the default value.
    /// </summary>
    /// <value>The default value.</value>
    public double DefaultValue
    {
        get
        {
            // This unboxes DefaultValueWorker and throws unless it holds a boxed double.
            return (double)DefaultValueWorker;
        }
        set
        {
            DefaultValueWorker = value;
        }
    }
    /// <summary>
    /// Gets or sets a value indicating whether [only2d].
    /// </summary>
    /// <value><c>true</c> if [only2d]; otherwise, <c>false</c>.</value>
    public new bool Only2d
    {
        get
        {
            return base.Only2d;
        }
        set
        {
            // This forwards to the flag inherited from PromptNumericalOptions and only makes it
            // public here.
            base.Only2d = value;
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
    /// Gets or sets the base point.
    /// </summary>
    /// <value>The base point.</value>
    public Geometry.Point3d BasePoint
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
/// Class PromptDistanceOptionsEventArgs.
/// Implements the <see cref="EventArgs" />
/// </summary>
/// <seealso cref="EventArgs" />
public sealed class PromptDistanceOptionsEventArgs : EventArgs
{
    /// <summary>
    /// The m options
    /// </summary>
    private PromptDistanceOptions mOptions;
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDistanceOptionsEventArgs" /> class.
    /// </summary>
    /// <param name="options">The options.</param>
    internal PromptDistanceOptionsEventArgs(PromptDistanceOptions options)
    {
        mOptions = options;
    }
    /// <summary>
    /// Gets the options.
    /// </summary>
    /// <value>The options.</value>
    public PromptDistanceOptions Options
    {
        get
        {
            return mOptions;
        }
    }
}
/// <summary>
/// Class PromptDoubleOptions.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptNumericalOptions" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptNumericalOptions" />
public sealed class PromptDoubleOptions : PromptNumericalOptions
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDoubleOptions" /> class.
    /// </summary>
    /// <param name="dfault">The dfault.</param>
    /// <param name="promptString">The prompt string.</param>
    /// <param name="initGetFlags">The init get flags.</param>
    /// <param name="pKeywords">The p keywords.</param>
    internal unsafe PromptDoubleOptions(double* dfault, char* promptString, int initGetFlags, char* pKeywords) : base(promptString, initGetFlags, pKeywords)
    {
        // The native default is read through the pointer. A null dfault would fault here, so
        // callers must always pass a valid address.
        DefaultValueWorker = *dfault;
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDoubleOptions" /> class.
    /// </summary>
    /// <param name="messageAndKeywords">The message and keywords.</param>
    /// <param name="globalKeywords">The global keywords.</param>
    public PromptDoubleOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords)
    {
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDoubleOptions" /> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public PromptDoubleOptions(string message)
        : base(message)
    {
    }
    /// <summary>
    /// Gets or sets the default value.
    /// </summary>
    /// <value>The default value.</value>
    public double DefaultValue
    {
        get
        {
            // This unboxes the shared worker and requires it to hold a boxed double.
            return (double)DefaultValueWorker;
        }
        set
        {
            DefaultValueWorker = value;
        }
    }
}
/// <summary>
/// Class PromptDoubleResult.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.PromptResult" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.PromptResult" />
public sealed class PromptDoubleResult : PromptResult
{
    /// <summary>
    /// The m value
    /// </summary>
    private double mValue;
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDoubleResult" /> class.
    /// </summary>
    /// <param name="retcode">The retcode.</param>
    /// <param name="stringResult">The string result.</param>
    /// <param name="value">The value.</param>
    internal PromptDoubleResult(int retcode, string stringResult, double value) : base(retcode, stringResult)
    {
        mValue = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDoubleResult" /> class.
    /// </summary>
    /// <param name="retcode">The retcode.</param>
    /// <param name="value">The value.</param>
    /// <param name="stringResult">The string result.</param>
    internal unsafe PromptDoubleResult(Gcad.PromptStatus retcode, double value, char* stringResult) : base(retcode, stringResult)
    {
        mValue = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDoubleResult" /> class.
    /// </summary>
    /// <param name="status">The status.</param>
    /// <param name="result">The result.</param>
    /// <param name="value">The value.</param>
    internal PromptDoubleResult(PromptStatus status, string result, double value) : base(status, result)
    {
        mValue = value;
    }

    /// <summary>
    /// Sets the value.
    /// </summary>
    /// <param name="value">The value.</param>
    internal override sealed void SetValue(object value)
    {
        // This is called through the PromptResult base. The object must be a boxed double or the
        // cast throws.
        mValue = (double)value;
    }
    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <param name="provider">The provider.</param>
    /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
    public string ToString(IFormatProvider provider)
    {
        // This produces "(base,value)", with both parts formatted by the given provider. A null
        // provider falls back to the current culture.
        string result = string.Format(provider, "({0},{1})", base.ToString(provider), mValue);
        // This keeps the instance alive until formatting has finished, so it is not collected
        // while the base is still reading its state.
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
    public override sealed string ToString()
    {
        // Passing null makes the output follow the current culture's number format.
        return ToString(null);
    }
    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <value>The value.</value>
    public double Value
    {
        get
        {
            return mValue;
        }
    }
}
/// <summary>
/// Class PromptDoubleOptionsEventArgs.
/// Implements the <see cref="System.EventArgs" />
/// </summary>
/// <seealso cref="System.EventArgs" />
public sealed class PromptDoubleOptionsEventArgs : EventArgs
{
    /// <summary>
    /// The m options
    /// </summary>
    private PromptDoubleOptions mOptions;
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDoubleOptionsEventArgs" /> class.
    /// </summary>
    /// <param name="options">The options.</param>
    internal PromptDoubleOptionsEventArgs(PromptDoubleOptions options)
    {
        mOptions = options;
    }
    /// <summary>
    /// Gets the options.
    /// </summary>
    /// <value>The options.</value>
    public PromptDoubleOptions Options
    {
        get
        {
            return mOptions;
        }
    }
}

/// <summary>
/// Class PromptDoubleResultEventArgs.
/// Implements the <see cref="System.EventArgs" />
/// </summary>
/// <seealso cref="System.EventArgs" />
public sealed class PromptDoubleResultEventArgs : EventArgs
{
    /// <summary>
    /// The m result
    /// </summary>
    private PromptDoubleResult mResult;
    /// <summary>
    /// Initializes a new instance of the <see cref="PromptDoubleResultEventArgs" /> class.
    /// </summary>
    /// <param name="result">The result.</param>
    internal PromptDoubleResultEventArgs(PromptDoubleResult result)
    {
        // This holds the caller's result object directly. Changes made through Result are seen by
        // the issuer.
        mResult = result;
    }

    /// <summary>
    /// Gets the result.
    /// </summary>
    /// <value>The result.</value>
    public PromptDoubleResult Result
    {
        get
        {
            return mResult;
        }
    }
}
