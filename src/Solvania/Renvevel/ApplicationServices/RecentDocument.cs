using Solvania.Renvevel.Runtime;
using System;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;

namespace Solvania.Renvevel.ApplicationServices
{
  /// <summary>
  /// A most-recently-used document.
  /// </summary>
  public sealed class RecentDocument
  {
    private string m_sPath;
    private string m_sVersion;
    private string m_sLastSavedBy;
    private string m_sCurrentlyOpenBy;
    private BitmapSource m_preview;
    private unsafe GcApRecentDocument* m_pImpObj;

    /// <summary>
    /// The recent document the host lists natively; the host knows its path only.
    /// </summary>
    internal unsafe RecentDocument(GcApRecentDocument* pImpObj)
    {
      m_pImpObj = pImpObj;
      m_sPath = new string(pImpObj->path());
    }
    
    /// <summary>
    /// Initializes a new instance of the RecentDocument class.
    /// </summary>
    /// <param name="path">The path of an existing Gcad drawing file.</param>
    /// <returns>The initialized RecentDocument object.</returns>
    public static RecentDocument FromPath(string path)
    {
      // Always throws, so no RecentDocument can be obtained from a path.
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Indicates document is currently closed
    /// </summary>
    public bool IsClosed
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // IsClosed, IsPinned (getter and setter) and LastOpenedTime all throw NotImplementedYet.
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }

    /// <summary>
    /// Indicates document is pinned at the top of the list
    /// </summary>
    public bool IsPinned
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }

    /// <summary>
    /// The preview image of the document, if available.
    /// </summary>
    public BitmapSource Preview
    {
      get
      {
        // Preview and the string properties below return their fields as stored, without copying,
        // and may be null.
        return m_preview;
      }
    }

    /// <summary>
    /// The name of the user who currently has the drawing file open, if available.
    /// </summary>
    public string CurrentlyOpenBy
    {
      get
      {
        return m_sCurrentlyOpenBy;
      }
    }

    /// <summary>
    /// The name of the last user to save the drawing file, if available.
    /// </summary>
    public string LastSavedBy
    {
      get
      {
        return m_sLastSavedBy;
      }
    }

    /// <summary>
    /// The file version of the document.
    /// </summary>
    public string Version
    {
      get
      {
        return m_sVersion;
      }
    }

    /// <summary>
    /// The path of the document.
    /// </summary>
    public string Path
    {
      get
      {
        return m_sPath;
      }
    }

    /// <summary>
    /// The date and time of the last time this document was opened or created.
    /// </summary>
    public System.ValueType LastOpenedTime
    {
      get
      {
        // Declared as ValueType rather than a concrete date type, so callers receive a boxed
        // value.
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }
  }
}
