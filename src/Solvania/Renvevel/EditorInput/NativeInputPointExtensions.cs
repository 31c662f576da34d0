// The native accessors of the input-point data the host passes to point monitors and filters.
// Every accessor takes a pointer that may be null (after the managed wrapper is disposed).

internal static unsafe class NativePointInputContextExtensions
{
    /// <summary>
    /// A null input gives a null pointer here instead of dereferencing, so callers must check what
    /// they get back.
    /// </summary>
    public static char* TooltipText(GcEdInputPoint* input) => input == null ? null : input->toolTipText();

    /// <summary>
    /// For a null input this returns the zero value of OsnapMask, so it reads the same as a mask
    /// with no snaps set.
    /// </summary>
    public static GcDb.OsnapMask ObjectSnapMask(GcEdInputPoint* input) => input == null ? default : input->osnapMask();

    public static GcDb.OsnapMask ObjectSnapOverrides(GcEdInputPoint* input) => input == null ? default : input->osnapOverrides();

    public static int History(GcEdInputPoint* input) => input == null ? 0 : input->history();

    /// <summary>
    /// The &amp;&amp; stops evaluation, so pointComputed is never called on a null input. In that
    /// case the answer is false.
    /// </summary>
    public static bool PointComputed(GcEdInputPoint* input) => input != null && input->pointComputed();

    public static GcGiViewportDraw* DrawContext(GcEdInputPoint* input) => input == null ? null : input->drawContext();

    public static GcApDocument* DocumentPointer(GcEdInputPoint* input) => input == null ? null : input->document();
}

/// <summary>
/// The getters give false or null for a null result, and the setters do nothing for it.
/// </summary>
internal static unsafe class NativeInputPointFilterResultExtensions
{
    public static char* InputPointFilterResult_ToolTip(GcEdInputPointFilterResult* result) => result == null ? null : result->toolTipText();

    public static bool InputPointFilterResult_GetDisplayOsnapGlyph(GcEdInputPointFilterResult* result) => result != null && result->displayOsnapGlyph();

    public static void InputPointFilterResult_SetDisplayOsnapGlyph(GcEdInputPointFilterResult* result, bool value)
    {
        // A value set on a null result is dropped, and a later get on the same pointer gives
        // false.
        if (result != null)
        {
            result->setDisplayOsnapGlyph(value);
        }
    }

    public static bool InputPointFilterResult_GetRetry(GcEdInputPointFilterResult* result) => result != null && result->retry();

    public static void InputPointFilterResult_SetRetry(GcEdInputPointFilterResult* result, bool value)
    {
        if (result != null)
        {
            result->setRetry(value);
        }
    }
}
