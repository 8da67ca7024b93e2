using Callemex.Geometry;

namespace Callemex
{
    /// <summary>
    /// Gives the grid convergence angle at a map location of the project, or null where the
    /// projection gives none.
    /// </summary>
    public delegate double? GetGridConvergenceAngleFunc(Point2D location);
}
