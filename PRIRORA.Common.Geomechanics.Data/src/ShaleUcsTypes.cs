using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Possible models for calculated UCS for a shale.
    /// </summary>
    public enum ShaleUcsTypes
    {
        /// <summary>
        /// Use the Chang formula for Gulf of Mexico only.
        /// </summary>
        [Description("ChangGOM")]
        ChangGOM,

        /// <summary>
        /// Use the Chang formula for global.
        /// </summary>
        [Description("ChangGlobal")]
        ChangGlobal,

        /// <summary>
        /// Use the Chang formula for porosity higher than 0.24 - not a shale model.
        /// </summary>
        [Description("ChangHighPhi")]
        ChangHighPhi,

        /// <summary>
        /// LashkaripourDusseault.
        /// </summary>
        [Description("LashkaripourDusseault")]
        LashkaripourDusseault,
        
        /// <summary>
        /// Use the Lal formula (Conventional P-wave)
        /// </summary>
        [Description("LalUCS")]
        LalUcs,

        /// <summary>
        /// Horsrud [Horsrud2001] code from the SHDC project. Use the formula [9] page 24 on the report
        /// Shale type was what he called Gulf of Mexico shales.
        /// </summary>
        [Description("HorsrudDT")]
        HorsrudDt,

        /// <summary>
        /// Use the Horsrud formula for UCS [****2001]
        /// </summary>
        [Description("HorsrudPhi")]
        HorsrudPhi,

        /// <summary>
        /// Use the Horsrud formula for UCS [****2001]
        /// </summary>
        [Description("HorsrudYoungs")]
        HorsrudYoungs,
        // The names the rock property calculations use for the members above.
        ChangGom = ChangGOM,
        LashkaripourAndDusseault = LashkaripourDusseault,
        Lal = LalUcs
    }
}
