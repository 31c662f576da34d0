// Stand-in for the native CAD program (the host): its documents and document manager. The manager
// keeps the open documents in the order they were opened, the current (active) one, and the
// document-manager reactors registered with it, which it calls back on every change.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>An open drawing: its file name, a native string.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcApDocument
{
    public char* m_fileName;

    public char* fileName() => m_fileName;
}

/// <summary>A document-manager reactor: the header of a runtime object.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcApDocManagerReactor
{
    public GcRxObject m_header;
}

/// <summary>The notifications of a document-manager reactor.</summary>
internal abstract unsafe class GcApDocManagerReactorVtbl : GcRxObjectVtbl
{
    public virtual void documentCreated(GcApDocManagerReactor* self, GcApDocument* document) { }
    public virtual void documentToBeActivated(GcApDocManagerReactor* self, GcApDocument* document) { }
    public virtual void documentActivated(GcApDocManagerReactor* self, GcApDocument* document) { }
    public virtual void documentToBeDestroyed(GcApDocManagerReactor* self, GcApDocument* document) { }
    public virtual void documentDestroyed(GcApDocManagerReactor* self, char* fileName) { }
}

/// <summary>Walks the open documents in the order they were opened.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcApDocumentIterator
{
    public int m_index;

    public bool done() => m_index >= GcApDocManager.s_documents.Count;

    public void step() => m_index++;

    public GcApDocument* document() => done() ? null : (GcApDocument*)GcApDocManager.s_documents[m_index];
}

internal unsafe struct GcApDocManager
{
    private static GcApDocManager* s_manager;
    private static GcApDocument* s_current;
    internal static readonly List<IntPtr> s_documents = new List<IntPtr>();
    internal static readonly HostReactorList s_reactors = new HostReactorList();

    public static GcApDocManager* gcDocManagerPtr()
    {
        if (s_manager == null)
        {
            s_manager = (GcApDocManager*)Module1.@new(1);
        }
        return s_manager;
    }

    /// <summary>The document commands work in; null when none is open.</summary>
    public GcApDocument* curDocument() => s_current;

    public GcApDocumentIterator* newGcApDocumentIterator()
    {
        return (GcApDocumentIterator*)Module1.@new((ulong)sizeof(GcApDocumentIterator));
    }

    public void addReactor(GcApDocManagerReactor* reactor) => s_reactors.Add(reactor);

    public void removeReactor(GcApDocManagerReactor* reactor) => s_reactors.Remove(reactor);

    // ---- the host's own operations (its user opens, switches and closes drawings) ----

    /// <summary>Opens a new document and makes it current.</summary>
    public static GcApDocument* New(string name)
    {
        if (Find(name) != null)
        {
            throw new InvalidOperationException("a document named " + name + " is open");
        }
        var document = (GcApDocument*)Module1.@new((ulong)sizeof(GcApDocument));
        document->m_fileName = (char*)Marshal.StringToHGlobalUni(name);
        s_documents.Add((IntPtr)document);
        GcApRecentDocumentIterator.Opened(name);
        Notify((vtbl, self) => vtbl.documentCreated(self, document));
        Activate(document);
        return document;
    }

    /// <summary>Makes an open document current.</summary>
    public static void Activate(string name)
    {
        Activate(FindOrThrow(name));
    }

    /// <summary>
    /// Closes a document. When it was current, the document opened last among the others becomes
    /// current before the closed one is gone.
    /// </summary>
    public static void Close(string name)
    {
        GcApDocument* document = FindOrThrow(name);
        Notify((vtbl, self) => vtbl.documentToBeDestroyed(self, document));
        s_documents.Remove((IntPtr)document);
        if (s_current == document)
        {
            s_current = null;
            if (s_documents.Count > 0)
            {
                Activate((GcApDocument*)s_documents[s_documents.Count - 1]);
            }
        }
        Notify((vtbl, self) => vtbl.documentDestroyed(self, document->m_fileName));
        Marshal.FreeHGlobal((IntPtr)document->m_fileName);
        Module1.delete(document, (ulong)sizeof(GcApDocument));
    }

    public static string Name(GcApDocument* document) => new string(document->m_fileName);

    private static void Activate(GcApDocument* document)
    {
        Notify((vtbl, self) => vtbl.documentToBeActivated(self, document));
        s_current = document;
        Notify((vtbl, self) => vtbl.documentActivated(self, document));
    }

    private static GcApDocument* FindOrThrow(string name)
    {
        GcApDocument* document = Find(name);
        if (document == null)
        {
            throw new InvalidOperationException("no document named " + name);
        }
        return document;
    }

    private static GcApDocument* Find(string name)
    {
        foreach (IntPtr document in s_documents)
        {
            if (Name((GcApDocument*)document) == name)
            {
                return (GcApDocument*)document;
            }
        }
        return null;
    }

    private delegate void Notification(GcApDocManagerReactorVtbl vtbl, GcApDocManagerReactor* self);

    private static void Notify(Notification notification)
    {
        s_reactors.Notify<GcApDocManagerReactorVtbl>((vtbl, self) => notification(vtbl, (GcApDocManagerReactor*)self));
    }
}

/// <summary>A recently opened drawing: its path, a native string.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcApRecentDocument
{
    public char* m_path;

    public char* path() => m_path;
}

/// <summary>Walks the recently opened drawings, the last opened first.</summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct GcApRecentDocumentIterator
{
    public int m_index;

    internal static readonly List<IntPtr> s_recent = new List<IntPtr>();

    public bool done() => m_index >= s_recent.Count;
    public void step() => m_index++;
    public void reset() => m_index = 0;
    public GcApRecentDocument* document() => done() ? null : (GcApRecentDocument*)s_recent[m_index];

    /// <summary>The host records a drawing it opened.</summary>
    internal static void Opened(string path)
    {
        var recent = (GcApRecentDocument*)Module1.@new((ulong)sizeof(GcApRecentDocument));
        recent->m_path = (char*)Marshal.StringToHGlobalUni(path);
        s_recent.Insert(0, (IntPtr)recent);
    }
}
