namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// A focused search constraint that allows searching, by authority
    /// codes, for a IProjectionTransform from its IProjectionConversion
    /// part.
    /// 
    /// <p>New constants may be added over time. Applications using this class
    /// should always be prepared to deal with unknown constants, either by
    /// ignoring them or by exiting gracefully.
    /// 
    /// <p>This search constraint can be applied to search at any level of the
    /// IParameterValue hierarchy.
    /// </summary>
    public class ProjectionConversionMethodConstraints : SearchConstraints
    {
        /// <summary>
        /// Values are EPSG coordinate operation method codes. Because new constants may be added,
        /// callers must tolerate codes they do not recognise.
        /// </summary>
        public const int POPULAR_VISUALIZATION_PSEUDO_MERCATOR = 1024;
        public const int EQUIDISTANT_CYLINDRICAL = 1028;
        public const int LAMBERT_CONIC_CONFORMAL_1SP = 9801;
        public const int LAMBERT_CONIC_CONFORMAL_2SP = 9802;
        public const int LAMBERT_CONIC_CONFORMAL_2SP_BELGIUM = 9803;
        public const int MERCATOR_1SP = 9804;
        public const int MERCATOR_2SP = 9805;
        public const int CASSINI_SOLDNER = 9806;
        public const int TRANSVERSE_MERCATOR = 9807;
        public const int TRANSVERSE_MERCATOR_SOUTH_ORIENTATED = 9808;
        public const int OBLIQUE_STEREOGRAPHIC = 9809;
        public const int POLAR_STEREOGRAPHIC_VARIANT_A = 9810;
        public const int NEW_ZEALAND_MAP_GRID = 9811;
        public const int HOTINE_OBLIQUE_MERCATOR = 9812;
        public const int LABORDE_OBLIQUE_MERCATOR = 9813;
        public const int SWISS_OBLIQUE_CYLINDRICAL = 9814;
        public const int OBLIQUE_MERCATOR = 9815;
        public const int TUNISIA_MINING_GRID = 9816;
        public const int LAMBERT_CONIC_NEAR_CONFORMAL = 9817;
        public const int AMERICAN_POLYCONIC = 9818;
        public const int KROVAK_OBLIQUE_CONIC_CONFORMAL = 9819;
        public const int LAMBERT_AZIMUTHAL_EQUAL_AREA = 9820;
        public const int LAMBERT_AZIMUTHAL_EQUAL_AREA_SPHERICAL = 9821;
        public const int ALBERS_EQUAL_AREA = 9822;
        /// <summary>
        /// 9823 is not defined here, so code that iterates over a numeric range cannot treat every
        /// value in it as a method.
        /// </summary>
        public const int TRANSVERSE_MERCATOR_ZONED_GRID_SYSTEM = 9824;
        public const int PSEUDO_PLATE_CARREE = 9825;
        public const int LAMBERT_CONIC_CONFORMAL_WEST_ORIENTATED = 9826;
        public const int BONNE = 9827;
        public const int BONNE_SOUTH_ORIENTATED = 9828;
        public const int POLAR_STEREOGRAPHIC_VARIANT_B = 9829;
        public const int POLAR_STEREOGRAPHIC_VARIANT_C = 9830;
        public const int GUAM_PROJECTION = 9831;
        public const int MODIFIED_AZIMUTHAL_EQUIDISTANT = 9832;
        public const int HYPERBOLIC_CASSINI_SOLDNER = 9833;
        public const int LAMBERT_CYLINDRICAL_EQUAL_AREA_SPHERICAL = 9834;
        public const int LAMBERT_CYLINDRICAL_EQUAL_AREA = 9835;
        /// <summary>
        /// This value lies well outside the 9800 range used by the other codes, so no code should
        /// assume the constants are contiguous or bounded.
        /// </summary>
        public const int OBLIQUE_STEREOGRAPHIC_SNYDER = 209835;
    }
}
