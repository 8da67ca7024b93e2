namespace Callemex.Entities.Files
{
    /// <summary>
    /// A context that knows where the logged-on author's files lie: the author directory and the
    /// project's .tksx file.
    /// </summary>
    public interface IFileContext
    {
        string AuthorDirectory { get; set; }

        string TksxFile { get; set; }
    }
}
