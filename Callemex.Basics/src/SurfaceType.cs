namespace Callemex
{
    /// <summary>
    /// The type of the rock features modeled by this object.
    /// </summary>
    public enum SurfaceType
    {
        /// <summary>
        /// The surface type is not defined.
        /// </summary>
        NotDefined = 0,

        /// <summary>
        /// The surface type is Formation Top.
        /// </summary>
        FormationTop = 1,

        /// <summary>
        /// The surface type is Horizon.
        /// </summary>
        Horizon = 2,

        /// <summary>
        /// The surface type is Grid.
        /// </summary>
        Grid = 3,

        /// <summary>
        /// The surface type is Polynomial.
        /// </summary>
        Polynomial = 4,

        /// <summary>
        /// The surface type is Composite.
        /// </summary>
        Composite = 5,

        /// <summary>
        /// The surface type is Depth.
        /// </summary>
        Depth = 6,

        /// <summary>
        /// The surface type is Well.
        /// </summary>
        Well = 7,

        /// <summary>
        /// The surface is a data surface.
        /// </summary>
        Data = 8,

        /// <summary>
        /// The surface lies a thickness away from another surface.
        /// </summary>
        Thickness = 9
    }
}
