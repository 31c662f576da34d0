/*
 * Two opaque 8-byte handle structs, each holding a single long; the static release method passes
 * the struct's pointer to the matching Module1 free routine.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DocumentHandle
{
  long m_Storage;
  public static unsafe void ReleaseHandle(DocumentHandle* p)
  {
    Module1.FreeDocumentHandle(p);
  }
};

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DocumentCollectionHandle
{
  long m_Storage;
  public static unsafe void ReleaseRef(DocumentCollectionHandle* p)
  {
    Module1.FreeDocumentCollectionHandle(p);
  }
};

#pragma warning restore 1591
