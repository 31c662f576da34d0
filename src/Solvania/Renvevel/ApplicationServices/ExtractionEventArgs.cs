using System;
using System.Runtime.InteropServices;

using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;

using GcDwgExtractor;

namespace Solvania.Renvevel.ApplicationServices
{

// The EventArgs object that is passed to the routine attached to the DwgExtractor BeginExtraction event.
public sealed class BeginExtractionEventArgs : EventArgs
{
	/// <summary>
	/// Wraps the native begin-extraction arguments by pointer. The pointer is only stored, so it
	/// must stay valid while this object is in use.
	/// </summary>
	unsafe public BeginExtractionEventArgs (GcDwgExtractor.BeginExtractionEventArgs *args) : base()
	{
		m_args = args;
	}

	/// <summary>
	/// Always throws NotImplementedYet, so nothing can be queued through this wrapper.
	/// </summary>
	public void QueueForExtraction (ObjectId idObject, string viewableId)
	{
		throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
	}

	unsafe private GcDwgExtractor.BeginExtractionEventArgs *m_args = null;
}

// The EventArgs object that is passed to the routine attached to the DwgExtractor EndExtraction event.
public sealed class EndExtractionEventArgs : EventArgs
{
	unsafe public EndExtractionEventArgs (GcDwgExtractor.EndExtractionEventArgs *args) : base()
	{
		m_args = args;
	}

	/// <summary>
	/// Always throws NotImplementedYet. No property is recorded, whatever the arguments.
	/// </summary>
	public void AddProperty (ObjectId idObject, string propertyCategory, string propertyName, object propertyValue, string units, [MarshalAs(UnmanagedType.U1)] bool hidden)
	{
                throw new Solvania.Renvevel.Runtime.Exception (ErrorStatus.NotImplementedYet);
	}

	unsafe private GcDwgExtractor.EndExtractionEventArgs *m_args = null;
}
}
