using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Maximum Allowable Breakout modeling engine.
    /// </summary>
    public enum MaximumAllowableBreakoutModels
    {
        // ReSharper disable InconsistentNaming
        /// <summary>
        /// 60 deg - Api spec 60degree - std DIML - test
        /// </summary>
        [Description("60 deg")]
        SixtyDegrees,

        /// <summary>
        /// 90 deg local - U=1 -deviation Local=3U- Dev
        /// </summary>
        [Description("90 deg - Deviation")]
        NinetyDegreesLessDeviation,

        /// <summary>
        /// User specified mab.
        /// </summary>
        [Description("User Param")]
        UserParam
        // ReSharper restore InconsistentNaming
    }
}
