namespace Callemex
{
    /// <summary>
    /// How formation tops are imported, as the data access settings hand it to a Kingdom; no
    /// caller names a mode.
    /// </summary>
    public enum FormationTopImportMode
    {
    }
}
