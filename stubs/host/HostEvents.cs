// Stand-in for the native CAD program (the host): its application-level notifications. The host
// keeps the editor reactors, extractor reactors and profile-manager reactors registered with it
// and calls them back when its user sets a system variable, double-clicks, closes all drawings,
// quits, extracts a drawing or saves, resets or changes a profile. It also calls the idle, modal
// and message hooks registered with it. System variables and profile sections live here too.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

/// <summary>An editor reactor: the header of a runtime object.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcEditorReactor
{
    public GcRxObject m_header;
}

/// <summary>The notifications of an editor reactor. The vetoable ones return true to veto.</summary>
internal abstract unsafe class GcEditorReactorVtbl : GcRxObjectVtbl
{
    public virtual void sysVarChanging(GcEditorReactor* self, char* varName) { }
    public virtual void sysVarChanged(GcEditorReactor* self, char* varName, bool success) { }
    public virtual void beginDoubleClick(GcEditorReactor* self, GcGePoint3d* clickPoint) { }
    public virtual bool beginCloseAll(GcEditorReactor* self) => false;
    public virtual void quitWillStart(GcEditorReactor* self) { }
    public virtual bool beginQuit(GcEditorReactor* self) => false;
    public virtual void quitAborted(GcEditorReactor* self) { }
}

/// <summary>A profile-manager reactor: the header of a runtime object.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcApProfileManagerReactor
{
    public GcRxObject m_header;
}

/// <summary>The notifications of a profile-manager reactor, each with the profile's name.</summary>
internal abstract unsafe class GcApProfileManagerReactorVtbl : GcRxObjectVtbl
{
    public virtual void currentProfileWillChange(GcApProfileManagerReactor* self, char* profile) { }
    public virtual void currentProfileChanged(GcApProfileManagerReactor* self, char* profile) { }
    public virtual void currentProfileWillBeReset(GcApProfileManagerReactor* self, char* profile) { }
    public virtual void currentProfileReset(GcApProfileManagerReactor* self, char* profile) { }
    public virtual void currentProfileWillBeSaved(GcApProfileManagerReactor* self, char* profile) { }
    public virtual void currentProfileSaved(GcApProfileManagerReactor* self, char* profile) { }
    public virtual void profileWillReset(GcApProfileManagerReactor* self, char* profile) { }
    public virtual void profileReset(GcApProfileManagerReactor* self, char* profile) { }
    public virtual void profileWillBeSaved(GcApProfileManagerReactor* self, char* profile) { }
    public virtual void profileSaved(GcApProfileManagerReactor* self, char* profile) { }
}

namespace GcDwgExtractor
{
    /// <summary>An extractor reactor: the header of a runtime object.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct ExtractorReactor
    {
        public GcRxObject m_header;
    }

    internal abstract unsafe class ExtractorReactorVtbl : GcRxObjectVtbl
    {
        public virtual void beginExtraction(ExtractorReactor* self, BeginExtractionEventArgs* args) { }
        public virtual void endExtraction(ExtractorReactor* self, EndExtractionEventArgs* args) { }
    }
}

/// <summary>The host's idle hook.</summary>
internal delegate void GcIdleFunctionPtr();

/// <summary>The host's modal hook: true when a modal dialog starts, false when it ends.</summary>
internal delegate void GcModalFunctionPtr(bool enterModal);

/// <summary>The host's message hook: non-zero when the message was handled.</summary>
internal unsafe delegate int GcFilterWinMsgFunctionPtr(tagMSG* msg);

/// <summary>A list of reactors registered with the host; each holds one reference.</summary>
internal sealed unsafe class HostReactorList
{
    private readonly List<IntPtr> m_reactors = new List<IntPtr>();

    public int Count => m_reactors.Count;

    public void Add(void* reactor)
    {
        Module1.gcrxAddRef((ulong)reactor);
        m_reactors.Add((IntPtr)reactor);
    }

    public void Remove(void* reactor)
    {
        if (m_reactors.Remove((IntPtr)reactor))
        {
            Module1.gcrxRelease(reactor);
        }
    }

    /// <summary>Calls each reactor registered when the call starts, through its virtual table.</summary>
    public void Notify<TVtbl>(Action<TVtbl, IntPtr> call) where TVtbl : GcRxObjectVtbl
    {
        foreach (IntPtr reactor in m_reactors.ToArray())
        {
            call(GcRxObject.Vtbl<TVtbl>((void*)reactor), reactor);
        }
    }
}

/// <summary>Walks the host's system variables in name order.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcEdSysVarIterator
{
    public int m_index;

    private static string[] Names()
    {
        var names = new List<string>(GcEditor.s_sysVars.Keys);
        names.Sort(StringComparer.Ordinal);
        return names.ToArray();
    }

    public bool done() => m_index >= GcEditor.s_sysVars.Count;
    public void step() => m_index++;
    public void reset() => m_index = 0;
    public string name() => Names()[m_index];
    public string value() => GcEditor.s_sysVars[name()];
}

internal unsafe struct GcEditor
{
    private static GcEditor* s_editor;
    internal static readonly HostReactorList s_reactors = new HostReactorList();
    internal static readonly Dictionary<string, string> s_sysVars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        ["AUNITS"] = "0",
        ["AUPREC"] = "0",
        ["CLAYER"] = "0",
        ["LUNITS"] = "2",
        ["LUPREC"] = "4",
    };

    /// <summary>The integers each numeric variable takes, lowest and highest; the others take any text.</summary>
    private static readonly Dictionary<string, int[]> s_ranges = new Dictionary<string, int[]>(StringComparer.OrdinalIgnoreCase)
    {
        ["AUNITS"] = new[] { 0, 4 },
        ["AUPREC"] = new[] { 0, 8 },
        ["LUNITS"] = new[] { 1, 5 },
        ["LUPREC"] = new[] { 0, 8 },
    };

    public static GcEditor* gcedEditor()
    {
        if (s_editor == null)
        {
            s_editor = (GcEditor*)Module1.@new(1);
        }
        return s_editor;
    }

    public void addReactor(GcEditorReactor* reactor) => s_reactors.Add(reactor);

    public void removeReactor(GcEditorReactor* reactor) => s_reactors.Remove(reactor);

    // ---- the host's own operations ----

    /// <summary>
    /// Sets a system variable: changing, then changed. An unknown name, or a value the variable
    /// cannot hold, is an error before any reactor hears of it, and the old value stays.
    /// </summary>
    public static void SetVar(string name, string value)
    {
        if (!s_sysVars.ContainsKey(name))
        {
            throw new InvalidOperationException("unknown variable " + name);
        }
        string key = name.ToUpperInvariant();
        if (s_ranges.TryGetValue(key, out int[] range)
            && !(int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number) && number >= range[0] && number <= range[1]))
        {
            throw new InvalidOperationException(key + " takes an integer from " + range[0] + " to " + range[1]);
        }
        char* text = (char*)Marshal.StringToHGlobalUni(key);
        try
        {
            Notify((vtbl, self) => vtbl.sysVarChanging(self, text));
            s_sysVars[key] = value;
            Notify((vtbl, self) => vtbl.sysVarChanged(self, text, true));
        }
        finally
        {
            Marshal.FreeHGlobal((IntPtr)text);
        }
    }

    public static void DoubleClick(double x, double y, double z)
    {
        var point = (GcGePoint3d*)Module1.@new((ulong)sizeof(GcGePoint3d));
        point->x = x;
        point->y = y;
        point->z = z;
        try
        {
            Notify((vtbl, self) => vtbl.beginDoubleClick(self, point));
        }
        finally
        {
            Module1.delete(point, (ulong)sizeof(GcGePoint3d));
        }
    }

    /// <summary>Closes every document unless a reactor vetoes; true when they were closed.</summary>
    public static bool CloseAll()
    {
        if (AnyVeto(vtbl => vtbl.beginCloseAll))
        {
            return false;
        }
        foreach (IntPtr document in GcApDocManager.s_documents.ToArray())
        {
            GcApDocManager.Close(GcApDocManager.Name((GcApDocument*)document));
        }
        return true;
    }

    /// <summary>Starts quitting; a veto aborts the quit. True when the host may quit.</summary>
    public static bool Quit()
    {
        Notify((vtbl, self) => vtbl.quitWillStart(self));
        if (AnyVeto(vtbl => vtbl.beginQuit))
        {
            Notify((vtbl, self) => vtbl.quitAborted(self));
            return false;
        }
        return true;
    }

    private delegate void Notification(GcEditorReactorVtbl vtbl, GcEditorReactor* self);

    private delegate bool Vetoable(GcEditorReactor* self);

    private static void Notify(Notification notification)
    {
        s_reactors.Notify<GcEditorReactorVtbl>((vtbl, self) => notification(vtbl, (GcEditorReactor*)self));
    }

    private static bool AnyVeto(Func<GcEditorReactorVtbl, Vetoable> question)
    {
        bool vetoed = false;
        Notify((vtbl, self) => vetoed |= question(vtbl)(self));
        return vetoed;
    }
}

namespace GcDwgExtractor
{
    internal static unsafe class Extractor
    {
        internal static readonly HostReactorList s_reactors = new HostReactorList();

        public static void addReactor(ExtractorReactor* reactor) => s_reactors.Add(reactor);

        public static void removeReactor(ExtractorReactor* reactor) => s_reactors.Remove(reactor);

        /// <summary>The host extracts a drawing: begin, then end extraction.</summary>
        public static void Extract(string drawing)
        {
            var begin = new BeginExtractionEventArgs();
            var end = new EndExtractionEventArgs();
            BeginExtractionEventArgs* beginArgs = &begin;
            EndExtractionEventArgs* endArgs = &end;
            s_reactors.Notify<ExtractorReactorVtbl>((vtbl, self) => vtbl.beginExtraction((ExtractorReactor*)self, beginArgs));
            s_reactors.Notify<ExtractorReactorVtbl>((vtbl, self) => vtbl.endExtraction((ExtractorReactor*)self, endArgs));
        }
    }
}

internal unsafe struct GcApProfileManager
{
    private static GcApProfileManager* s_manager;
    internal static readonly HostReactorList s_reactors = new HostReactorList();
    private static string s_current = "Default";
    private static readonly Dictionary<string, Dictionary<string, object>> s_sections = new Dictionary<string, Dictionary<string, object>>();

    public static GcApProfileManager* gcapProfileManager()
    {
        if (s_manager == null)
        {
            s_manager = (GcApProfileManager*)Module1.@new(1);
        }
        return s_manager;
    }

    public void addReactor(GcApProfileManagerReactor* reactor) => s_reactors.Add(reactor);

    public void removeReactor(GcApProfileManagerReactor* reactor) => s_reactors.Remove(reactor);

    /// <summary>The properties of a section of the current profile, made when first opened.</summary>
    public Dictionary<string, object> OpenSection(string path)
    {
        string key = s_current + "/" + path;
        if (!s_sections.TryGetValue(key, out Dictionary<string, object> section))
        {
            section = new Dictionary<string, object>();
            s_sections.Add(key, section);
        }
        return section;
    }

    // ---- the host's own operations ----

    public static void Save(string profile)
    {
        bool current = profile == s_current;
        Notify(profile, (vtbl, self, name) =>
        {
            if (current) vtbl.currentProfileWillBeSaved(self, name);
            vtbl.profileWillBeSaved(self, name);
        });
        Notify(profile, (vtbl, self, name) =>
        {
            if (current) vtbl.currentProfileSaved(self, name);
            vtbl.profileSaved(self, name);
        });
    }

    public static void Reset(string profile)
    {
        bool current = profile == s_current;
        Notify(profile, (vtbl, self, name) =>
        {
            if (current) vtbl.currentProfileWillBeReset(self, name);
            vtbl.profileWillReset(self, name);
        });
        Notify(profile, (vtbl, self, name) =>
        {
            if (current) vtbl.currentProfileReset(self, name);
            vtbl.profileReset(self, name);
        });
    }

    public static void Change(string profile)
    {
        Notify(profile, (vtbl, self, name) => vtbl.currentProfileWillChange(self, name));
        s_current = profile;
        Notify(profile, (vtbl, self, name) => vtbl.currentProfileChanged(self, name));
    }

    private delegate void Notification(GcApProfileManagerReactorVtbl vtbl, GcApProfileManagerReactor* self, char* profile);

    private static void Notify(string profile, Notification notification)
    {
        char* name = (char*)Marshal.StringToHGlobalUni(profile);
        try
        {
            s_reactors.Notify<GcApProfileManagerReactorVtbl>((vtbl, self) => notification(vtbl, (GcApProfileManagerReactor*)self, name));
        }
        finally
        {
            Marshal.FreeHGlobal((IntPtr)name);
        }
    }
}

internal partial class Module1
{
    private static readonly List<GcIdleFunctionPtr> s_idleHooks = new List<GcIdleFunctionPtr>();
    private static readonly List<GcModalFunctionPtr> s_modalHooks = new List<GcModalFunctionPtr>();
    private static readonly List<GcFilterWinMsgFunctionPtr> s_messageHooks = new List<GcFilterWinMsgFunctionPtr>();

    internal static void gcedRegisterIdle(GcIdleFunctionPtr hook) => s_idleHooks.Add(hook);
    internal static void gcedRemoveIdle(GcIdleFunctionPtr hook) => s_idleHooks.Remove(hook);
    internal static void gcedRegisterModal(GcModalFunctionPtr hook) => s_modalHooks.Add(hook);
    internal static void gcedRemoveModal(GcModalFunctionPtr hook) => s_modalHooks.Remove(hook);
    internal static void gcedRegisterFilterWinMsg(GcFilterWinMsgFunctionPtr hook) => s_messageHooks.Add(hook);
    internal static void gcedRemoveFilterWinMsg(GcFilterWinMsgFunctionPtr hook) => s_messageHooks.Remove(hook);

    // ---- the host's own operations ----

    /// <summary>The host has nothing to do.</summary>
    internal static void HostIdle()
    {
        foreach (GcIdleFunctionPtr hook in s_idleHooks.ToArray())
        {
            hook();
        }
    }

    /// <summary>A modal dialog starts (true) or ends (false).</summary>
    internal static void HostModal(bool enterModal)
    {
        foreach (GcModalFunctionPtr hook in s_modalHooks.ToArray())
        {
            hook(enterModal);
        }
    }

    /// <summary>The host's message loop offers a message; true when a hook handled it.</summary>
    internal static unsafe bool HostMessage(tagMSG* msg)
    {
        foreach (GcFilterWinMsgFunctionPtr hook in s_messageHooks.ToArray())
        {
            if (hook(msg) != 0)
            {
                return true;
            }
        }
        return false;
    }
}

internal partial class Module1
{
    internal static unsafe GcEdSysVarIterator* gcedNewSysVarIterator()
    {
        return (GcEdSysVarIterator*)@new((ulong)sizeof(GcEdSysVarIterator));
    }
}
