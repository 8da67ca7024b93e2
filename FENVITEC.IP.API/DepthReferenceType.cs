namespace FENVITEC.IP.API
{
    /// <summary>
    /// The reference that a depth is measured from: none (a measured depth), the well's
    /// reference datum, or a true vertical depth; MD marks a depth curve that is itself a
    /// measured depth.
    /// </summary>
    public enum DepthReferenceType
    {
        None,
        ReferenceDatum,
        TVD,
        MD
    }
}
