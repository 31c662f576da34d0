/*
 * Gives the native glue fixed-size blittable fields: 8-byte slots that each wrap one private long,
 * and inline UTF-16 character buffers. Size = 8 keeps each slot exactly one long wide, so
 * sequential structs such as GcMgJig that embed a slot line up field by field with the native
 * layout. Module1.ReleaseNativeHandle shows how a handle slot is emptied: the long is read as an
 * IntPtr, turned back with GCHandle.FromIntPtr, freed, then set to 0.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

// The native glue's 8-byte slots. Each holds one pointer-sized value: a GCHandle that keeps a
// managed object alive for a native owner (...Handle, ...Root), or a native pointer (...Ptr). The
// Module1 helpers read and write them through *(long*)slot.

[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ApplicationHandle { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RecentDocumentHandle { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RecentDocumentCollectionHandle { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PointMonitorHandle { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EditorHandle { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PointFilterHandle { long m_Storage; }
/// <summary>
/// Filled by SetDrawJigHandle in ConstructDrawJig; the worldDraw override reads it through
/// GetDrawJig to reach the DrawJig that draws.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DrawJigHandle { long m_Storage; }
/// <summary>
/// Filled in ConstructEntityJig; when the entity read back from it is null, the entity override
/// hands the host a null GcDbEntity*.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EntityHandle { long m_Storage; }
/// <summary>
/// Both jig constructors fill this slot with the jig itself, so the shared sampler override can
/// find any jig through GetJigFromHandle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct JigHandle { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TypeHandle { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TransientHandle { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DisposableHandle { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ObjectRefHandle { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PassThroughValue { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ModuleRoot { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GsModuleRoot { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ManagerRoot { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PublisherRoot { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HandleRoot { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDataBlock { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AppReactorPtr { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DocumentReactorPtr { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DocCollectionReactorPtr { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PlotReactorPtr { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ComObjectPtr { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ComApplicationPtr { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ComDocumentPtr { long m_Storage; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeStringPtr { long m_Storage; }

// Fixed character buffers the glue hands to the host's formatting and input calls.

internal unsafe struct AngleTextBuffer { fixed char m_text[64]; }
/// <summary>
/// Each char takes two bytes inline, so this buffer occupies 256 bytes of its struct;
/// AngleTextBuffer takes 128, InputTextBuffer 512 and TextBuffer 2048.
/// </summary>
internal unsafe struct KeywordTextBuffer { fixed char m_text[128]; }
internal unsafe struct InputTextBuffer { fixed char m_text[256]; }
internal unsafe struct TextBuffer { fixed char m_text[1024]; }

#pragma warning restore 1591
