/*
 * Event-argument classes that expose a RecentDocument; DocumentClosedEventArgs keeps the document
 * given to its internal constructor and returns it unchanged from RecentDocument.
 */
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.ApplicationServices
{
  public sealed class DocumentPinStateChangedEventArgs : EventArgs
  {
    internal DocumentPinStateChangedEventArgs(RecentDocument doc)
    {
      throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public RecentDocument RecentDocument => throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
  }

  public sealed class DocumentClosedEventArgs : EventArgs
  {
    RecentDocument mDocument;

    internal DocumentClosedEventArgs(RecentDocument doc)
    {
      mDocument = doc;
    }

    public RecentDocument RecentDocument => mDocument;
  }
}
