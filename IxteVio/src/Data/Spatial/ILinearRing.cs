namespace IxteVio.Data.Spatial
{
    /// <summary>
    /// A closed line string, the boundary of a polygon.
    /// </summary>
    public interface ILinearRing : ILineString
    {
    }
}
