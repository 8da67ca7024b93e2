using System;


namespace IxteVio.Data.Spatial
{
    /// <summary>
    /// Data object that represents a LinearRing Object.
    /// </summary>
    public sealed class LinearRingConstants
    {
        /// <summary>
        /// A LinearRing Constructor.
        /// </summary>
        public LinearRingConstants() 
        {
        }

        /// <summary>
        /// DATA_TYPE_NAME is a model independent name that identifies a specific Object Type.
        /// </summary>
        public static readonly String DATA_TYPE_NAME = "LinearRing";
    }
}
