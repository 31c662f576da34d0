/*
 * Read-only event data for the start of a plotted document: the plot settings, the document name,
 * the copy count, whether output goes to a file, and which file. Values are fixed at construction
 * and exposed only through getters.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  public class BeginDocumentEventArgs : EventArgs
  {
    private PlotInfo m_pPlotInfo;
    private string m_pDocName;
    private int m_nCopies;
    private bool m_bPlotToFile;
    private string m_pFileName;

    /// <summary>
    /// Stores each argument as given, with no checks. A null reference, a fileName given when
    /// plotToFile is false, or a zero or negative copies count all pass through unchanged.
    /// </summary>
    public BeginDocumentEventArgs(PlotInfo plotInfo,
		string documentName,
		int copies,
		bool plotToFile,
		string fileName)
    {
      this.m_pPlotInfo = plotInfo;
      this.m_pDocName = documentName;
      this.m_nCopies = copies;
      this.m_bPlotToFile = plotToFile;
      this.m_pFileName = fileName;
    }

    /// <summary>
    /// Private, so outside code cannot build an instance with the null, zero and false defaults set
    /// here.
    /// </summary>
    private BeginDocumentEventArgs()
    {
      this.m_pPlotInfo = null;
      this.m_pDocName = null;
      this.m_nCopies = 0;
      this.m_bPlotToFile = false;
      this.m_pFileName = null;
    }

    public string FileName
    {
      get
      {
        return this.m_pFileName;
      }
    }

    public bool PlotToFile
    {
      get
      {
        return this.m_bPlotToFile;
      }
    }

    public int Copies
    {
      get
      {
        return this.m_nCopies;
      }
    }

    public string DocumentName
    {
      get
      {
        return this.m_pDocName;
      }
    }

    public PlotInfo PlotInfo
    {
      get
      {
        return this.m_pPlotInfo;
      }
    }
  }
}
#pragma warning restore 1591
