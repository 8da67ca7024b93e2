using System;

namespace IxteVio.Data.Spatial {
    /// <summary>
    ///Defines the String constant usede for the DATA_TYPE_NAME property when one creates an IDataWriter.
    ///Use this constant instead of the String literal to protect your code from future changes.
    /// </summary>

    public sealed class MultiPointConstants {
        /// <summary>
        /// Holds only a constant, so creating an instance serves no purpose.
        /// </summary>
        public MultiPointConstants() { }

        /// <summary>
        /// Defines the String constant usede for the DATA_TYPE_NAME property when one creates an IDataWriter.
        /// Use this constant instead of the String literal to protect your code from future changes.
        /// </summary>
        public static readonly String DATA_TYPE_NAME = "MultiPoint";
    }

    /// <summary>
    ///Defines the String constants usede as keys in the GeometryFactory property map to set or retrieve 
    ///values connected to ESRIWKT or OGCWKT formats. See IxteVio.GeometryFactory.setProperty(String key, String), 
    ///IxteVio.GeometryFactory.getProperty(String key) and IxteVio.GeometryFactory.getIntendedPropertyValuesForKey(String key)
    /// for details.
    /// </summary>
    public sealed class GeometryFactoryConstants {
        /// <summary>
        /// Holds only constants, so creating an instance serves no purpose.
        /// </summary>
        public GeometryFactoryConstants() {}

        /// <summary>
        /// Defines the String constant usede as a key in the GeometryFactory property map to set or retrieve 
        ///values connected to ESRIWKT format.
        /// </summary>
        public static readonly String ESRI_WKT = "ESRI WKT";

        /// <summary>
        /// Defines the String constant usede as a key in the GeometryFactory property map to set or retrieve 
        /// values connected to OGCWKT format.
        /// </summary>
        public static readonly String OGC_WKT = "OGC WKT";
    }
}
