namespace FENVITEC.IP.SyntheticSeismic.Data.Enums
{
    /// <summary>
    /// Models the "direction" an angle is representing
    /// </summary>
    /// <remarks>
    /// This isn't currently used but could be used in situations where we want to access an array, for example, to determine which
    /// indices represent the minimums and which represent the maximums. Currently, we only have offsets, but rather than offsets this
    /// could be a way to document the min vs. max structure of the current offset-based approach
    /// </remarks>
    public enum AngleRangeType
    {
        /// <summary>
        /// Names which end of an angle range a value stands for.
        /// </summary>
        Minimum,
        Maximum
    }
}
