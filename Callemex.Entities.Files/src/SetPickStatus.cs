namespace Callemex.Entities.Files
{
    /// <summary>
    /// The result of writing a pick into a horizon tile: written, refused, or outside the tiles
    /// allocated so far (a new tile is needed).
    /// </summary>
    internal enum SetPickStatus
    {
        Pass,
        Fail,
        NeedsExtension
    }
}
