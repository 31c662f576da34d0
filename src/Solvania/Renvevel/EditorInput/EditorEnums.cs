using System;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// The outcome of a prompt. The native codes map one to one (see EditorUtilities);
    /// Other covers anything else, Modeless a jig interrupted by a modeless operation.
    /// </summary>
    public enum PromptStatus
    {
        None = 5000,
        Modeless = 5027,
        OK = 5100,
        Other = 5200,
        Error = -5001,
        Cancel = -5002,
        Keyword = -5005,
    }

    /// <summary>How an object was selected; numbered as the host numbers its selection methods.</summary>
    public enum SelectionMethod
    {
        NonGraphical = 0,
        PickPoint = 1,
        Window = 2,
        Crossing = 3,
        Fence = 4,
    }

    /// <summary>Selection-set flags, as the host passes them (cast from its number).</summary>
    [Flags]
    public enum SelectionFlags
    {
    }

    /// <summary>The kind of a pick point; numbered as the host's.</summary>
    public enum PickPointKind
    {
        InfiniteLine = 0,
        Ray = 1,
        LineSegment = 2,
    }

    /// <summary>Input controls of a jig prompt.</summary>
    [Flags]
    public enum UserInputControls
    {
    }

    /// <summary>Object-snap modes, bit for bit as the host's snap mask.</summary>
    [Flags]
    public enum ObjectSnapMasks
    {
    }

    /// <summary>Bits describing the history of an input point.</summary>
    [Flags]
    public enum PointHistoryBits
    {
    }

    /// <summary>The cursor shown while dragging.</summary>
    public enum DragCursor
    {
    }

    /// <summary>The cursor shown by a jig prompt.</summary>
    public enum CursorType
    {
    }

    /// <summary>What a jig's sampler found: a new sample, the same as before, or a cancel.</summary>
    public enum SamplerStatus
    {
        OK = 0,
        NoChange = 1,
        Cancel = 2,
    }

    /// <summary>Keywords added to the minimal list of a selection prompt.</summary>
    [Flags]
    public enum AddedKeywords
    {
    }

    /// <summary>Keywords removed from the full list of a selection prompt.</summary>
    [Flags]
    public enum SubtractedKeywords
    {
    }
}
