/*
 * Command class that keeps one instance of a command's declaring type for each document. Invoke
 * looks up the active document in m_PerdocMap, creates and stores an instance the first time, then
 * runs the method on it. m_LispDocList records the documents that Lisp functions apply to. A
 * DocumentToBeDestroyed handler removes a closing document from both collections, and disposal
 * clears them and unsubscribes before the base class empties its command array.
 */
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;

namespace Solvania.Renvevel.ApplicationServices
{
    /// <summary>
    /// Class GcMgdPerDocCmdClass
    /// </summary>
    /// <exclude/>
    internal class GcMgdPerDocCmdClass : GcMgdCmdClass
    {
        /// <summary>
        /// Keys are Document objects and values are the instances created in Invoke for those
        /// documents.
        /// </summary>
        protected readonly System.Collections.Hashtable m_PerdocMap;
        protected readonly System.Collections.ArrayList m_LispDocList;

        protected void OnDocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            // Removing an absent key or item does nothing, so a document that never ran a command
            // is handled the same way.
            m_PerdocMap.Remove(e.Document);
            m_LispDocList.Remove(e.Document);
        }

        public GcMgdPerDocCmdClass()
        {
            m_PerdocMap = new System.Collections.Hashtable();
            m_LispDocList = new System.Collections.ArrayList();

            bool bInitSuccess = false;

            // If subscribing throws, the finally block runs the base cleanup before the exception
            // leaves the constructor, because the caller never receives an object it could
            // dispose.
            try
            {
                m_PerdocMap.Clear();
                m_LispDocList.Clear();
                Core.Application.DocumentManager.DocumentToBeDestroyed +=
                    new DocumentCollectionEventHandler(OnDocumentToBeDestroyed);
                bInitSuccess = true;
            }
            finally
            {
                // If not all that, then invoke base class Dispose() -- our destructor will
                // never be invoked
                if (!(bInitSuccess))
                {
                    base.Dispose(true);
                }
            }
        }

        private void CleanupMap()
        {
            m_PerdocMap.Clear();
            m_LispDocList.Clear();
            // Removal with a new delegate works because delegates are matched by target and
            // method, so this detaches the handler added in the constructor.
            Core.Application.DocumentManager.DocumentToBeDestroyed -=
                     new DocumentCollectionEventHandler(OnDocumentToBeDestroyed);
        }

        public override void Invoke(System.Reflection.MethodInfo mi, [MarshalAs(UnmanagedType.U1)] bool bLispFunction)
        {
            object obj;
            Document document = Core.Application.DocumentManager.MdiActiveDocument;
            // With no active document, a fresh instance is created for this call only and is never
            // stored.
            if (document == null)
                obj = Module1.CreateInstanceOf(mi.ReflectedType);
            else
            {
                // The Hashtable indexer returns null for a missing key, which triggers creation
                // and storage of a new instance.
                obj = m_PerdocMap[document];
                if (obj == null)
                {
                    obj = Module1.CreateInstanceOf(mi.ReflectedType);
                    m_PerdocMap.Add(document, obj);
                }
            }

            InvokeWorkerWithException(mi, obj, bLispFunction);
        }

        // Lisp functions can be executed for one or more documents.
        public void AddDocument(Document doc)
        {
            // A null document is ignored, and the same document can be added more than once.
            if (doc != null)
                m_LispDocList.Add(doc);
        }

        public void AddCurDocument()
        {
            AddDocument(Core.Application.DocumentManager.MdiActiveDocument);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HasDocument(Document doc)
        {
            if (doc == null)
                return false;

            IEnumerator enumerator = m_LispDocList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Documents are compared by native object pointer rather than by managed
                // reference, so two wrappers of the same native document count as a match.
                if (doc.GetImpObj() == ((Document)enumerator.Current).GetImpObj())
                    return true;
            }
            return false;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Note: Registered events must be un-registered when the application
                    // class that owns the instance is destroyed. In our case, the GcMgdPerDocCmdClass
                    // object is not used. However the code remains to clarify what must be done
                    // in the future.
                    CleanupMap();
                }
                finally
                {
                    // Runs in finally so the base class still empties its command array even if
                    // CleanupMap throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path the map, list and event subscription are left untouched,
                // and only the base class runs, with false.
                base.Dispose(false);
            }
        }
    } // class GcMgdPerDocCmdClass
}
