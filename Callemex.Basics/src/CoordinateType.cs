namespace Callemex
{
    /// <summary>
    /// The specify the coordinate type: Longitude or Latitude.
    /// </summary>
    public enum CoordinateType
    {
        /// <summary>
        /// The longitude.
        /// </summary>
        Longitude,

        /// <summary>
        /// The latitude.
        /// </summary>
        Latitude,
    }
}
