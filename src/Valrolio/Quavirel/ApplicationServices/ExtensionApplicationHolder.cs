/*
 * Wires managed methods to the editor as commands or Lisp functions and undoes that wiring on
 * disposal. ExtensionApplicationHolder passes Lisp re-registration, Lisp unregistration and
 * disposal to each command class it holds. Each GcMgdCmdClass passes the same calls to its
 * GcMgdCmdRun entries. A run with the Lisp bit in its flags also listens to document-manager
 * events and calls DefunLispFun again whenever a document is activated. GcMgdPerDocCmdClass keeps
 * one target instance per document and forgets it when that document is about to be destroyed.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.EditorInput;
using Valrolio.Quavirel.Geometry;
using Valrolio.Quavirel.GraphicsInterface;
using Valrolio.Quavirel.Runtime;
using AInt32 = System.Int32;
using AsdkAppServices = Valrolio.Quavirel.ApplicationServices;
using AsdkDbSysSvcs = Valrolio.Quavirel.DatabaseServices;
using AsdkRender = Valrolio.Quavirel.GraphicsInterface;
using AsdkRt = Valrolio.Quavirel.Runtime;
using AsdkUiSysSvcs = Valrolio.Quavirel.EditorInput;

namespace Valrolio.Quavirel.ApplicationServices
{
	/// <summary>
	/// Every method walks m_commandClasses in order and casts each entry to GcMgdCmdClass, so any
	/// other object stored in the list makes that walk throw InvalidCastException.
	/// </summary>
	internal class ExtensionApplicationHolder : IDisposable
	{
		private ArrayList m_commandClasses;

		public ExtensionApplicationHolder () {
            m_commandClasses = new ArrayList();
        }

		/// <summary>
		/// Only the disposing path disposes the held command classes; a false argument does
		/// nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                DeleteUnmanagedObject();
            }
        }

		private void DeleteUnmanagedObject()
		{
			// MoveNext followed by do/while behaves like a foreach: an empty list runs nothing,
			// and each element is visited once.
			IEnumerator enumerator = m_commandClasses.GetEnumerator();
			if (enumerator.MoveNext()) {
				do {
					((GcMgdCmdClass)enumerator.Current).Dispose();
				} while (enumerator.MoveNext());
			}
		}

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Calls ReDefunLisp on each held class, which in turn calls DefunLispFun on each of that
        /// class's runs.
        /// </summary>
        public void DefunLisp()
        {
            IEnumerator enumerator = m_commandClasses.GetEnumerator();
            if (enumerator.MoveNext()) {
                do {
                    ((GcMgdCmdClass)enumerator.Current).ReDefunLisp();
                } while (enumerator.MoveNext());
            }
        }

        /// <summary>
        /// Removes Lisp registrations only; the command classes stay in the list and can be
        /// re-registered later through DefunLisp.
        /// </summary>
        public void UnDefunLisp()
        {
            IEnumerator enumerator = m_commandClasses.GetEnumerator();
            if (enumerator.MoveNext()) {
                do {
                    ((GcMgdCmdClass)enumerator.Current).UnDefunLisp();
                } while (enumerator.MoveNext());
            }
        }
    }

    internal unsafe partial class GcMgdCmdRun : IDisposable
	{
		protected GcMgdCmdClass m_pOwnerCmdClass;
		protected string m_globalName;
		protected string m_localName;
		protected string m_groupName;
		protected MethodInfo m_mi;
		/// <summary>
		/// True when bit 11 of m_flag is set. It decides whether this run advances msFunCode and
		/// whether it subscribes to document events.
		/// </summary>
		protected bool m_bLisp;
		protected int m_flag;
		/// <summary>
		/// Number assigned to this run from msFunCode when it is constructed.
		/// </summary>
		protected short m_funcode;
		protected Type m_contextMenuExtensionType;

		/// <summary>
		/// Native UI context pointer, set to null by the constructor.
		/// </summary>
		private unsafe GcEdUIContext* m_pCmImp;
		/// <summary>
		/// Counter shared by all runs, advanced only when a Lisp run is built; as a short it
		/// becomes negative after 32767 increments.
		/// </summary>
		private static short msFunCode = 0;

		private GCHandle m_gchHandle;
		/// <summary>
		/// Documents tracked by this run; OnDocumentToBeDestroyed takes a document out when it is
		/// about to be destroyed.
		/// </summary>
		private readonly ArrayList m_DocList;

        private  void DeleteUnmanagedObject()
		{
			// Both kinds are unregistered, whichever one DefunWrapper managed to register.
			UnDefunCmdFun();
			UnDefunLispFun();
		}
		
		/// <summary>
		/// Tries DefunCmdFun first and calls DefunLispFun only when that returns false. One call
		/// therefore performs at most one of the two registrations, and the result tells whether
		/// either succeeded.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool DefunWrapper()
		{
			bool Result = DefunCmdFun();
			if (!Result)
			{
				Result = DefunLispFun();
			}
			return Result;
		}
		/// <summary>
		/// A null document is ignored; ArrayList.Remove does nothing for a document that is not in
		/// the list.
		/// </summary>
		public void OnDocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e) {
			if (e.Document != null) {
				m_DocList.Remove(e.Document);
			}
        }
		/// <summary>
		/// Calls DefunLispFun on every activation, whichever document became active; the event
		/// arguments are not used.
		/// </summary>
		public void OnDocumentActivated(object sender, DocumentCollectionEventArgs e) {
			DefunLispFun();
        }

		public GcMgdCmdRun (GcMgdCmdClass pOwnerCmdClass, string localName, string globalName, string groupName, MethodInfo mi, int flag, Type contextMenuExtensionType) 
		{
            m_DocList = new ArrayList();
			m_pOwnerCmdClass = pOwnerCmdClass;
			m_localName = localName;
			m_globalName = globalName;
			m_groupName = groupName;
			m_mi = mi;
			m_flag = flag;
			// Bit 11 is the Lisp flag. For example, flag 0x801 gives (0x801 >> 11) & 1 = 1, so
			// m_bLisp is true, while flag 0x401 gives 0.
			m_bLisp = (((flag >> 11) & 1) != 0);    // get the Lisp bit
			
			// Example: with msFunCode at 3, a Lisp run takes 3 and leaves 4. A following non-Lisp
			// run takes 4 and leaves the counter at 4, so the next Lisp run also gets 4.
			m_funcode = msFunCode;
			if (m_bLisp)
				msFunCode++;
			
			m_contextMenuExtensionType = contextMenuExtensionType;
			m_pCmImp = null;

			// Dispose unsubscribes under the same m_bLisp test, so m_bLisp must not change after
			// construction or a handler stays attached to the document manager.
			if (m_bLisp)
			{
				Valrolio.Quavirel.ApplicationServices.Core.Application.DocumentManager.DocumentToBeDestroyed += new DocumentCollectionEventHandler(OnDocumentToBeDestroyed);
				Valrolio.Quavirel.ApplicationServices.Core.Application.DocumentManager.DocumentActivated += new DocumentCollectionEventHandler(OnDocumentActivated);
			}
		}

		/// <summary>
		/// Runs the method as a Lisp function and returns 1 whenever Invoke returns normally; an
		/// exception from Invoke is not caught here.
		/// </summary>
		private int LispWrapper()
		{
			m_pOwnerCmdClass.Invoke(m_mi, true);
			return 1;
		}

		/// <summary>
		/// Same call with the Lisp flag false; nothing is returned.
		/// </summary>
		private void CmdWrapper()
		{
			m_pOwnerCmdClass.Invoke(m_mi, false);
		}

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DeleteUnmanagedObject();
                // A disposed script function stops following the drawings, so no later
                // activation registers it again.
                if (m_bLisp)
                {
                    // Removing a freshly created delegate works because delegate equality compares
                    // target and method, so it matches the handler added in the constructor.
                    Valrolio.Quavirel.ApplicationServices.Core.Application.DocumentManager.DocumentToBeDestroyed -= new DocumentCollectionEventHandler(OnDocumentToBeDestroyed);
                    Valrolio.Quavirel.ApplicationServices.Core.Application.DocumentManager.DocumentActivated -= new DocumentCollectionEventHandler(OnDocumentActivated);
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    internal partial class GcMgdCmdClass : IDisposable
    {
        /// <summary>
        /// Holds GcMgdCmdRun entries; every loop in this class casts its elements to that type.
        /// </summary>
        protected readonly ArrayList m_CmdArray = new ArrayList();

        public GcMgdCmdClass()
        {
            m_CmdArray.Clear();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DeleteUnmanagedObject();
            }
        }

        /// <summary>
        /// Disposes each run and then empties the array, so a second Dispose finds no runs and none
        /// is disposed twice.
        /// </summary>
        private void DeleteUnmanagedObject()
        {
            IEnumerator enumerator = m_CmdArray.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    ((GcMgdCmdRun)enumerator.Current).Dispose();
                } while (enumerator.MoveNext());
            }
            m_CmdArray.Clear();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Passes a null instance to the worker; GcMgdPerDocCmdClass overrides this method to pass
        /// a per-document instance instead.
        /// </summary>
        public virtual void Invoke(MethodInfo mi, [MarshalAs(UnmanagedType.U1)] bool bLispFunction)
        {
            InvokeWorkerWithException(mi, null, bLispFunction);
        }

        /// <summary>
        /// Calls DefunLispFun on every run, not only on runs whose Lisp bit is set.
        /// </summary>
        public void ReDefunLisp()
        {
            IEnumerator enumerator = m_CmdArray.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    ((GcMgdCmdRun)enumerator.Current).DefunLispFun();
                } while (enumerator.MoveNext());
            }
        }

        /// <summary>
        /// Calls UnDefunLispFun on every run, mirroring ReDefunLisp.
        /// </summary>
        public void UnDefunLisp()
        {
            IEnumerator enumerator = m_CmdArray.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    ((GcMgdCmdRun)enumerator.Current).UnDefunLispFun();
                } while (enumerator.MoveNext());
            }
        }
    }

    /// <summary>
    /// Command class whose invocation target is an instance kept per active document, created on
    /// first use.
    /// </summary>
    internal class GcMgdPerDocCmdClass : GcMgdCmdClass
    {
		/// <summary>
		/// Maps each Document to the instance Main.dll_instance created for it.
		/// </summary>
		protected readonly Hashtable m_PerdocMap;
		/// <summary>
		/// Documents recorded through AddDocument, which HasDocument searches.
		/// </summary>
		protected readonly ArrayList m_LispDocList;

		/// <summary>
		/// Removes the closing document from both collections; for a document that was never added,
		/// both Remove calls do nothing.
		/// </summary>
		protected void OnDocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
		{
			m_PerdocMap.Remove(e.Document);
			m_LispDocList.Remove(e.Document);
        }
		
		/// <summary>
		/// If anything in the try throws before succeeded is set, the finally disposes the base
		/// part and releases its runs before the exception leaves the constructor.
		/// </summary>
		public GcMgdPerDocCmdClass()
        {
            m_PerdocMap = new Hashtable();
            m_LispDocList = new ArrayList();
            bool succeeded = false;
			try
            {
				m_PerdocMap.Clear();
                m_LispDocList.Clear();
                Valrolio.Quavirel.ApplicationServices.Core.Application.DocumentManager.DocumentToBeDestroyed += OnDocumentToBeDestroyed;
                succeeded = true;
            }
            finally
			{
                if (!succeeded) {
					base.Dispose(true);
				}
			}
		}

        /// <summary>
        /// Unsubscribing lets the document manager drop its reference to this object after
        /// disposal.
        /// </summary>
        private void DeleteUnmanagedObject()
		{
			m_PerdocMap.Clear();
			m_LispDocList.Clear();
			Valrolio.Quavirel.ApplicationServices.Core.Application.DocumentManager.DocumentToBeDestroyed -= OnDocumentToBeDestroyed;
        }

        /// <summary>
        /// The finally makes base disposal run even if this class's own cleanup throws, so the runs
        /// are still disposed. A false argument goes straight to the base, which does nothing with
        /// it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
			if (disposing) {
				try {
					DeleteUnmanagedObject();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
		
		/// <summary>
		/// With no active document, a fresh instance is made for mi.ReflectedType and is not
		/// cached. Otherwise the cached instance for the active document is used. For example, two
		/// commands run in drawing A share one instance, while drawing B gets its own.
		/// </summary>
		public override void Invoke(MethodInfo mi, [MarshalAs(UnmanagedType.U1)] bool bLispFunction)
		{
			object hInst;
			Document doc = AsdkAppServices.Core.Application.DocumentManager.MdiActiveDocument;
			if (doc == null) {
				hInst = Main.dll_instance(mi.ReflectedType);
			} else {
				hInst = m_PerdocMap[doc];
				// The Hashtable indexer returns null for a missing key instead of throwing, so
				// this line is the first-use test.
				if (ReferenceEquals(hInst, null)) {
					hInst = Main.dll_instance(mi.ReflectedType);
					this.m_PerdocMap.Add(doc, hInst);
				}
			}
			this.InvokeWorkerWithException(mi, hInst, bLispFunction);
		}
		
		/// <summary>
		/// Null is skipped and duplicates are not checked, so the same document can appear more
		/// than once.
		/// </summary>
		public void AddDocument(Document doc)
		{
			if (doc != null) {
				m_LispDocList.Add(doc);				
			}
		}
		
		public void AddCurDocument()
		{
			AddDocument(AsdkAppServices.Core.Application.DocumentManager.MdiActiveDocument);
		}
		
		/// <summary>
		/// Compares native implementation pointers rather than Document references, so two wrapper
		/// objects for the same native document count as a match. A null document returns false
		/// without scanning.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HasDocument (Document doc)
        {
			if (doc == null) {
				return false;
			}
			GcDocImpObj* docContext = doc.GetImpObj();
            IEnumerator enumerator = m_LispDocList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (docContext == ((Document)enumerator.Current).GetImpObj())
                {
                    return true;
                }
			}
			return false;
        }
	}

	/// <summary>
	/// Writes a selection set's native name into memory supplied by the caller; a zero pointer
	/// makes the method write nothing.
	/// </summary>
	public static class Marshaler
	{
		public static unsafe void SelectionSetToAdsName(SelectionSet selectionSet, IntPtr pointerToAdsName)
		{
			AdsName* adsName = (AdsName*)pointerToAdsName.ToPointer();
			if (adsName != null)
			{
				selectionSet.GetAdsName(adsName);
			}
		}
	}
	
	[WrapperAttribute("AcApDocumentIterator")]
	internal partial class DocumentIterator : IEnumerator, IDisposable {
		bool m_bBeforeFirst;
        /// <summary>
        /// Native iterator pointer, released through ReleaseIterator.
        /// </summary>
        unsafe GcApDocumentIterator *m_DocIter;

        unsafe void DeleteUnmanagedObject ()
        {
            ReleaseIterator();
        }

        /// <summary>
        /// The non-generic Current forwards to this class's own Current property.
        /// </summary>
        object IEnumerator.Current
        {
        	get {return Current;}
        }
		
		/// <summary>
		/// Both branches end in ReleaseIterator, so the native iterator is released whether Dispose
		/// is called with true or false.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				DeleteUnmanagedObject();
			} else {
				ReleaseIterator();
			}
		}
		
		public void Dispose() {
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
