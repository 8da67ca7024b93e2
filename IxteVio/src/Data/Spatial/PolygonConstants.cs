using System;


namespace IxteVio.Data.Spatial
{
    /// <summary>
    /// Data object that represents a Polygon Object.
    /// </summary>
    public sealed class PolygonConstants
    {
        /// <summary>
        /// A Polygon Constructor.
        /// </summary>
        public PolygonConstants() 
        {
        }
        /// <summary>
        /// DATA_TYPE_NAME is a model independent name that identifies a specific Object Type.
        /// </summary>
        public static readonly String DATA_TYPE_NAME = "Polygon";  
    }
}
