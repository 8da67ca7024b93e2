namespace Callemex.Entities.Files
{
    /// <summary>
    /// The grid file that a grid surface and its header read and write.
    /// </summary>
    public class GridFileAccessor
    {
        public GridFileAccessor(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }
    }
}
