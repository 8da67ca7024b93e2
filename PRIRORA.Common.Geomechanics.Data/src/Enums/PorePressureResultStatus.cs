namespace PRIRORA.Common.Geomechanics.Data.Enums
{
    /// <summary>
    /// The state of the result for the given pore pressure model.
    /// </summary>
    public enum PorePressureResultStatus
    {
        /// <summary>
        /// The status is unknown.
        /// </summary>
        Unknown = 99,

        /// <summary>
        /// This zone is a shale.
        /// </summary>
        Shale = 0,

        /// <summary>
        /// The zone is not a shale.
        /// </summary>
        NotShale = 1,
    }
}
