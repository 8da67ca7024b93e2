namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// The state of the LLC parameter for the observed pressures.
    /// </summary>
    public enum PorePressureInputStatus
    {
        /// <summary>
        /// The value of the LLC is between lower limit and upper limit (within range).
        /// </summary>
        WithinRange = 0,

        /// <summary>
        /// The value of the LLC is below the lower limit.
        /// </summary>
        OutsideRange = 1,

        /// <summary>
        /// The value of the LLC is not valid.
        /// </summary>
        Invalid = 2,

        /// <summary>
        /// The value of the LLC is not in a shale zone.
        /// </summary>
        OutsideShale = 3,

        /// <summary>
        /// The input state can not be determined.
        /// </summary>
        Unknown = 99,
    }
}
