/*
 * Event data for a closed recent document, fixed at construction and creatable only inside this
 * assembly.
 */
namespace Valrolio.Quavirel.ApplicationServices {
  public sealed class DocumentClosedEventArgs : System.EventArgs {
    RecentDocument mDocument;

    internal DocumentClosedEventArgs(RecentDocument doc) {
      mDocument = doc;
    }

    public RecentDocument RecentDocument
    {
      get { return mDocument; }
    }
  }
}
