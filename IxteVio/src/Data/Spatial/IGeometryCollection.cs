namespace IxteVio.Data.Spatial
{
    /// <summary>
    /// A geometry made of other geometries, read by position.
    /// </summary>
    public interface IGeometryCollection : IGeometry
    {
        int NumGeometries { get; }
        IGeometry GeometryN(int position);
    }
}
