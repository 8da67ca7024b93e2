namespace PRIRORA.Common.WellDiagrams.Data.Enums
{
    /// <summary>
    /// Unknown is zero, so a hardware item whose type was never set reads as Unknown.
    /// </summary>
    public enum HardwareType
    {
        /// <summary>
        /// The unknown
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// The hanger
        /// </summary>
        Hanger,
        /// <summary>
        /// The packer
        /// </summary>
        Packer,
        /// <summary>
        /// The plug
        /// </summary>
        Plug,
        /// <summary>
        /// The collar
        /// </summary>
        Collar,
        /// <summary>
        /// The shoe
        /// </summary>
        Shoe,
        /// <summary>
        /// The valve
        /// </summary>
        Valve,
        /// <summary>
        /// The other
        /// </summary>
        Other
    }
}
