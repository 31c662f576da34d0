// Stand-in for the native CAD program (the host): its jig. A jig is a runtime object whose
// virtual functions (sampler, update, worldDraw, entity) the program's jig bridge supplies. The
// host drags it: for every sample the user gives (a point "x,y,z", a keyword, a number, text, an
// empty entry, or "*cancel*"), it calls the sampler, which acquires that sample through the
// jig's acquire functions; a changed sample is then shown (update for an entity jig, worldDraw
// for a draw jig).
using System;
using System.Globalization;
using System.Runtime.InteropServices;

/// <summary>The host's jig: drag outcomes from its acquire calls (keywords from kKW1 on).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct GcEdJig
{
    public enum DragStatus
    {
        kModeless = -17,
        kNoChange = -6,
        kCancel = -4,
        kOther = -3,
        kNull = -1,
        kNormal = 0,
        kKW1 = 1,
    }

    internal GcRxObject m_header;

    private static string s_sample;
    private static string s_lastSample;
    private static string[] s_keywords = new string[0];

    /// <summary>The text the jig shows while dragging.</summary>
    internal static string DisplayPrompt { get; private set; }

    internal void setDispPrompt(string prompt) => DisplayPrompt = prompt;

    /// <summary>The keywords the next acquire accepts, separated by spaces.</summary>
    internal void setKeywordList(string keywords)
    {
        s_keywords = (keywords ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
    }

    internal DragStatus acquirePoint(GcGePoint3d* point) => Acquire(text =>
    {
        string[] xyz = text.Split(',');
        return xyz.Length == 3
            && double.TryParse(xyz[0], NumberStyles.Float, CultureInfo.InvariantCulture, out point->x)
            && double.TryParse(xyz[1], NumberStyles.Float, CultureInfo.InvariantCulture, out point->y)
            && double.TryParse(xyz[2], NumberStyles.Float, CultureInfo.InvariantCulture, out point->z);
    });

    internal unsafe DragStatus acquireString(char* result, ulong size) => Acquire(text =>
    {
        GcEdUserInput.Copy(text, result, size);
        return true;
    });

    /// <summary>An angle entered in degrees.</summary>
    internal unsafe DragStatus acquireAngle(double* angle) => Acquire(text =>
    {
        if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double degrees))
            return false;
        *angle = degrees * Math.PI / 180;
        return true;
    });

    internal unsafe DragStatus acquireDist(double* distance) => Acquire(text =>
        double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out *distance));

    private delegate bool Reader(string text);

    /// <summary>
    /// Reads the current sample: a keyword gives kKW1 on, an empty entry kNull, "*cancel*"
    /// kCancel, a readable value kNormal (kNoChange when the same as the last sample), else kOther.
    /// </summary>
    private static DragStatus Acquire(Reader read)
    {
        string sample = s_sample ?? string.Empty;
        int keyword = Array.FindIndex(s_keywords, k => string.Equals(k, sample, StringComparison.OrdinalIgnoreCase));
        if (keyword >= 0)
            return DragStatus.kKW1 + keyword;
        if (sample.Length == 0)
            return DragStatus.kNull;
        if (sample == "*cancel*")
            return DragStatus.kCancel;
        if (!read(sample))
            return DragStatus.kOther;
        bool same = sample == s_lastSample;
        s_lastSample = sample;
        return same ? DragStatus.kNoChange : DragStatus.kNormal;
    }

    // ---- the host's own operation ----

    /// <summary>Drags a jig over the user's samples; returns the sampler's status for each.</summary>
    internal static unsafe DragStatus[] Drag(GcEdJig* jig, params string[] samples)
    {
        var statuses = new DragStatus[samples.Length];
        GcEdJigVtbl vtbl = GcRxObject.Vtbl<GcEdJigVtbl>(jig);
        s_lastSample = null;
        for (int i = 0; i < samples.Length; i++)
        {
            s_sample = samples[i];
            statuses[i] = vtbl.sampler(jig);
            if (statuses[i] == DragStatus.kNormal)
            {
                if (vtbl.entity(jig) != null)
                {
                    vtbl.update(jig);
                }
                else
                {
                    GcGiWorldDraw* draw = GcGiWorldDraw.Create();
                    vtbl.worldDraw(jig, draw);
                    Module1.gcrxRelease(draw);
                }
            }
        }
        s_sample = null;
        return statuses;
    }
}

/// <summary>The virtual functions of a jig.</summary>
internal abstract unsafe class GcEdJigVtbl : GcRxObjectVtbl
{
    public abstract GcEdJig.DragStatus sampler(GcEdJig* self);
    public virtual bool update(GcEdJig* self) => false;
    public virtual bool worldDraw(GcEdJig* self, GcGiWorldDraw* draw) => false;
    public virtual GcDbEntity* entity(GcEdJig* self) => null;
}

/// <summary>The world-draw context the host hands out while drawing: a runtime object.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcGiWorldDraw
{
    public GcRxObject m_header;

    private sealed class Vtbl : GcRxObjectVtbl
    {
        public override string className => "AcGiWorldDraw";
    }

    public static unsafe GcGiWorldDraw* Create()
    {
        var draw = (GcGiWorldDraw*)Module1.@new((ulong)sizeof(GcGiWorldDraw));
        GcRxObject.Construct(&draw->m_header, new Vtbl());
        return draw;
    }
}

/// <summary>A line entity of the host: its two end points.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcDbLine
{
    public GcGePoint3d m_start;
    public GcGePoint3d m_end;
}
