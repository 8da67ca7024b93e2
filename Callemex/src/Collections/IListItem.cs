namespace Callemex.Collections
{
    /// <summary>
    /// An item of a list, known by its id and name.
    /// </summary>
    public interface IListItem
    {
        int Id { get; }

        string Name { get; }
    }
}
