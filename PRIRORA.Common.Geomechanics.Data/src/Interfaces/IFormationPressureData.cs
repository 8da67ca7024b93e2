using PRIRORA.Common.Geomechanics.Data.Enums;

namespace PRIRORA.Common.Geomechanics.Data.Interfaces
{
    /// <summary>
    /// Information for pore pressure and fracture gradient,
    /// </summary>
    public interface IFormationPressureData
    {
        /// <summary>
        /// Gets or sets a value for TvdForOutputGradientsFt
        /// </summary>
        double TvdForOutputGradientsFt { get; set; }

        /// <summary>
        /// Gets or sets a value for direction to measure depth. 
        /// 0 for constant depth extrapolation
        /// -1 for decreasing depth extrapolation
        /// 1 for increasing depth extrapolation
        /// </summary>
        int TvdDepthDirection { get; set; }
    }
}
