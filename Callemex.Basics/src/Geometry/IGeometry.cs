namespace Callemex.Geometry
{
    /// <summary>
    /// Shared shape for map items; IsSelected is settable while the display name is read-only.
    /// </summary>
    public interface IGeometry
    {
        #region Properties

        /// <summary>
        /// Gets the user-friendly name for display. Typically for ui elements.
        /// </summary>
        /// <value>The display name for UI elements.</value>
        string DisplayName { get; }

        /// <summary>
        /// Gets a value indicating whether this point is selected for the current map and ui element.
        /// </summary>
        /// <value><c>true</c> if this point is selected; otherwise, <c>false</c>.</value>
        bool IsSelected { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Location is get-only here, so moving a point is up to the implementing type.
    /// </summary>
    public interface IPoint : IGeometry
    {
        #region Properties

        /// <summary>
        /// Gets a value indicating the points geographic location.
        /// </summary>
        /// <value>The geographic location.</value>
        Point3D Location { get; }

        #endregion Properties
    }
}
