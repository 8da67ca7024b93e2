namespace Callemex.Entities.Files
{
    /// <summary>
    /// A well subset is either a fixed list (Static) or the result of a query run each time
    /// (Dynamic).
    /// </summary>
    public enum SubsetQueryType
    {
        Static,
        Dynamic
    }
}
