using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Possible models for calculated UCS for a dolomite.
    /// </summary>
    public enum DolomiteUcsTypes
    {
        /// <summary>
        /// Dolomites Chang model 2
        /// </summary>
        [Description("ChangDolomite")]
        ChangDolomite
    }
}
