namespace PRIRORA.Common.Charting.General
{
    /// <summary>
    /// Symbols that ShapeRenderer draws for data points.
    /// </summary>
    public enum PointShapeEnum
    {
        Point
    }
}
