namespace Solvania.Renvevel.Publishing
{
    /// <summary>
    /// The publishing protocol object that Application creates once and hands out; the host keeps
    /// it in a handle slot.
    /// </summary>
    public sealed class Publisher
    {
    }
}
