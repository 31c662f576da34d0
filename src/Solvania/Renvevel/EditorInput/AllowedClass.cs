/*
 * Plain holder that pairs an RXClass to match with an exact-match flag; both public fields are set
 * only by this constructor.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.EditorInput
{
  internal class AllowedClass
  {
    public bool mbExactMatch;
    public RXClass ClassToMatch;

    public AllowedClass(RXClass classToMatch, [MarshalAs(UnmanagedType.U1)]  bool exactMatch)
    {
      mbExactMatch = exactMatch;
      // The class is stored as given, with no null check.
      ClassToMatch = classToMatch;
    }
  }
}
