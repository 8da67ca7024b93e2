namespace Callemex.Entities
{
    /// <summary>
    /// A name kept in the shared name table, in the name space given by NamespaceName; the context
    /// creates the name space when the first name of it is saved.
    /// </summary>
    public interface ISharedName
    {
        string NamespaceName { get; }
    }
}
