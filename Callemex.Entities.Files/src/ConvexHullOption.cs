namespace Callemex.Entities.Files
{
    /// <summary>
    /// How far a fault surface extends beyond its segments.
    /// </summary>
    internal enum ConvexHullOption
    {
        ClipToSegments,
        FullExtent,
        LimitDistance
    }
}
