using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Ki types
    /// </summary>
    public enum KiTypes
    {
        /// <summary>
        /// Ki is a user specified value.
        /// </summary>
        [Description("User Param")]
        UserSpecified,

        /// <summary>
        /// South Texas model for ki
        /// </summary>
        [Description("South Texas")]
        SouthTexas,

        /// <summary>
        /// Louisiana model for ki.
        /// </summary>
        [Description("Louisiana")]
        Louisiana,
        // The names the rock property calculations use for the members above.
        GM = UserSpecified,
        GSt = SouthTexas,
        SGC = Louisiana,
        [Description("Vertical Well")]
        VerticalWell,
        [Description("Horizontal Drilling")]
        HorizontalDrilling,
        [Description("Well Steering Drilling")]
        WellSteeringDrilling
    }
}
