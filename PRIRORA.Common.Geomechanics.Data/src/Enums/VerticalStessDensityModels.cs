using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data.Enums
{
    /// <summary>
    /// The model for estimating bulk density used to compute vertical stress from density.
    /// </summary>
    public enum VerticalStessDensityModels
    {
        /// <summary>
        /// Use Amoco compaction gradient as function of age.
        /// </summary>
        [Description("Amoco Compaction Relationship")]
        AmocoCompaction,

        /// <summary>
        /// Use Amoco average bulk density as function of age.
        /// </summary>
        [Description("Amoco Average Sediment Density")]
        AmocoAverage,

        /// <summary>
        /// Use bulk density as function of age from test data in the offshore Texas/Louisiana.
        /// </summary>
        [Description("Lookup Table - Offshore Texas/Louisiana")]
        OffshoreTexasLouisiana,

        /// <summary>
        /// Use bulk density as function of age from test data in the average Gulf of Mexico depths (Amoco).
        /// </summary>
        [Description("Lookup Table - Average GOM (Amoco)")]
        AverageGOM,

        /// <summary>
        /// Use bulk density as function of age from test data in the deepwater Gulf of Mexico depths (Amoco).
        /// </summary>
        [Description("Lookup Table - Deepwater GOM (Amoco)")]
        DeepwaterGOM,

        /// <summary>
        /// Use user input Bulk density profile.
        /// </summary>
        [Description("User Defined")]
        UserDefined,
        // The names the rock property calculations use for the members above.
        Eaton = AmocoCompaction,
        Average = AmocoAverage,
        Offshore_Louisanna_Texas = OffshoreTexasLouisiana,
        GOM_Amoco = AverageGOM,
        Deep_GOM_Amoco = DeepwaterGOM,
        UserDefinedGradient = UserDefined
    }
}
