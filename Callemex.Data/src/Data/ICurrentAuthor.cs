namespace Callemex.Data
{
    /// <summary>
    /// A context that knows the author logged on to the project, whose id and name it stamps on
    /// the work it saves.
    /// </summary>
    public interface ICurrentAuthor
    {
        int CurrentAuthorId { get; set; }

        string CurrentAuthorName { get; set; }
    }
}
