using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Possible models for calculated UCS for a sandstone.
    /// </summary>
    public enum SandUcsTypes
    {
        /// <summary>
        /// Sarda etal Eq2 (NPHI)
        /// </summary>
        [Description("Sarda NPHI")]
        SardaNphi,

        /// <summary>
        /// Sarda etal Eq3 (phi)
        /// </summary>
        [Description("Sarda Phi")]
        SardaPhi,

        /// <summary>
        /// Formel eq1 NPHI
        /// </summary>
        [Description("Formel NPHI")]
        FormelNphi,

        /// <summary>
        /// Formel eq2 PHI
        /// </summary>
        [Description("Formel Phi")]
        FormelPhi,

        /// <summary>
        /// Formel eq3 DT
        /// </summary>
        [Description("Formel DT")]
        FormelDT,

        /// <summary>
        /// Vernik only viable for sands k=25 KtoCs = 0
        /// </summary>
        [Description("Vernik")]
        Vernik,

        /// <summary>
        /// Vernik only viable for sands k=25 KtoCs = 0
        /// </summary>
        [Description("Mod. Vernik")]
        ModifiedVernik,

        /// <summary>
        /// Coates and Denoo - clean sandstones only
        /// </summary>
        [Description("Coates&Denoo")]
        CoatesDenoo,
        // The names the rock property calculations use for the members above.
        FormelDt = FormelDT,
        CoatesAndDenoo = CoatesDenoo
    }
}
