namespace com.ixtevio
{
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    /// <summary>
    /// This class has no members and only exists as a COM-visible type.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class InterpretationUtil
    {
    }

    /// <summary>
    /// Holds interpretation property names. Callers match on these exact strings, so their values
    /// must not change.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class InterpretationTypes
    {
        /// <summary>
        ///Constant used in the FeatureRepresentation origin to identify the property that 
        ///contains
        ///the SeismicGeometry object that the FeatureRepresentation is associated with.
        ///</summary>
        [Description("Constant used in the FeatureRepresentation origin to identify the property that containsthe SeismicGeometry object that the FeatureRepresentation is associated with.")]
        public const string SEISMIC_GEOMETRY_KIND = "SeismicGeometry";
        /// <summary>
        ///The primary time property name.  This name is one of the valid property type names
        ///from the RVS set.
        ///</summary>
        [Description("The primary time property name.  This name is one of the valid property type namesfrom the RVS set.")]
        public const string PRIMARY_TIME_PROPERTY_TYPE = "Time";
        /// <summary>
        ///The primary depth property name.  This name is one of the valid property type names
        ///from the RVS set BasePropertyTypes.
        ///</summary>
        [Description("The primary depth property name.  This name is one of the valid property type namesfrom the RVS set BasePropertyTypes.")]
        public const string PRIMARY_DEPTH_PROPERTY_TYPE = "Depth";
    }
}
