namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// The command-line editor of a document. The program keeps it for the host (Module1 holds it
    /// in a handle slot); nothing in the program calls a member of it.
    /// </summary>
    public sealed class Editor
    {
    }
}
