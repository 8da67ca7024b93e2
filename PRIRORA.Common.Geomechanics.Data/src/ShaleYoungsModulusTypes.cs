using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// The shale youngs modulus types.
    /// </summary>
    public enum ShaleYoungsModulusTypes
    {
        /// <summary>
        /// Morale and marcinew
        /// </summary>
        [Description("Morales and Marcinew")]
         MoralesAndMarcinew,
         
        /// <summary>
        /// Optimism
        /// </summary>
         [Description("Optimism")]
         Optimism
    }
}
