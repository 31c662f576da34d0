/*
 * Checks that DocumentCollection mirrors the documents that the host opens, activates and closes,
 * and that per-document command classes get one instance for each open document. The host is
 * driven through GcApDocManager and GcEdCommandStack, and the managed side is observed through
 * events, LookupDocument, MdiActiveDocument and DocumentIterator.
 */
using System.Collections.Generic;
using Solvania.Renvevel.ApplicationServices;
using Xunit;
using App = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Tests
{
    public class DocumentTests
    {
        [Fact]
        public unsafe void TheManagerFollowsTheHostsDocuments()
        {
            DocumentCollection manager = App.DocumentManager;
            var activated = new List<Document>();
            var destroyed = new List<Document>();
            DocumentCollectionEventHandler onActivated = (s, e) => activated.Add(e.Document);
            DocumentCollectionEventHandler onDestroyed = (s, e) => destroyed.Add(e.Document);
            manager.DocumentActivated += onActivated;
            manager.DocumentToBeDestroyed += onDestroyed;
            try
            {
                GcApDocument* a = GcApDocManager.New("DocA");
                GcApDocument* b = GcApDocManager.New("DocB");
                Document docA = manager.LookupDocument(a), docB = manager.LookupDocument(b);
                // A newly created document becomes active, so the activation list receives docA,
                // then docB, then docA again from Activate.
                Assert.Same(docB, manager.MdiActiveDocument);
                GcApDocManager.Activate("DocA");
                Assert.Equal(new[] { docA, docB, docA }, activated);

                var seen = new List<Document>();
                using (var iterator = new DocumentIterator())
                {
                    while (iterator.MoveNext())
                        seen.Add(iterator.Current);
                }
                // The iterator yields documents in creation order, whatever the current
                // activation.
                Assert.Equal(new[] { docA, docB }, seen);

                GcApDocManager.Close("DocA");
                Assert.Equal(new[] { docA }, destroyed);
                // Closing DocA raises DocumentToBeDestroyed for it only, leaves DocB active, and
                // drops the host pointer from lookup.
                Assert.Same(docB, manager.MdiActiveDocument);
                Assert.Null(manager.LookupDocument(a));
                GcApDocManager.Close("DocB");
                Assert.Null(manager.MdiActiveDocument);
            }
            finally
            {
                manager.DocumentActivated -= onActivated;
                manager.DocumentToBeDestroyed -= onDestroyed;
            }
        }

        [Fact]
        public unsafe void APerDocumentCommandKeepsOneInstancePerDocumentUntilItCloses()
        {
            // LoadedPlugIn registers the TWHO per-document command, so each run stores the
            // instance that handled it in PlugIn.LastInstance.
            using (new LoadedPlugIn())
            {
                GcApDocManager.New("DocA");
                GcEdCommandStack.Run("TWHO");
                object inA = PlugIn.LastInstance;
                GcEdCommandStack.Run("TWHO");
                Assert.Same(inA, PlugIn.LastInstance);

                GcApDocManager.New("DocB");
                GcEdCommandStack.Run("TWHO");
                object inB = PlugIn.LastInstance;
                Assert.NotSame(inA, inB);

                GcApDocManager.Activate("DocA");
                GcEdCommandStack.Run("TWHO");
                // Going back to DocA reuses its first instance rather than creating a new one.
                Assert.Same(inA, PlugIn.LastInstance);

                GcApDocManager.Close("DocB");
                GcApDocManager.New("DocB");
                GcEdCommandStack.Run("TWHO");
                // A document that is closed and reopened under the same name gets a new instance,
                // not the one from the closed DocB.
                Assert.NotSame(inB, PlugIn.LastInstance);

                Assert.True(Module1.InvokeLispFunction("THELLO"));
                GcApDocManager.Close("DocA");
                GcApDocManager.Close("DocB");
            }
        }
    }
}
