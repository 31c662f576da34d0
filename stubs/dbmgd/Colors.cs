// Stand-in for the sibling managed API's colour namespace (not part of this program). The program
// imports the namespace but calls nothing in it; this type only makes the namespace exist.
namespace Solvania.Renvevel.Colors
{
    /// <summary>An entity colour.</summary>
    public sealed class Color
    {
    }
}
