namespace FENVITEC.IP.SyntheticSeismic.Data.Enums
{
    /// <summary>
    /// Models the types of depth curves which can be used to identify the measurement along the wellbore trajectory
    /// </summary>
    /// <remarks>
    /// This essentially mirrors the interface in IP, which does provide, for example, Measured Depth (MD) in a "raw" form that doesn't
    /// distinguish different names in different databases, but we haven't implemented it for a built-in IP type, for example.
    /// DepthCurveType also mirrors the enum as used here in the SyntheticSeismic UI, used in translating the enum values. Although there
    /// raw type information is the same as defined here, we have provided a "From UI" extension function there for readability.
    /// </remarks>
    public enum DepthCurveType
    {
        /// <summary>
        /// NotSet is the default value, so a field that was never assigned reads as NotSet.
        /// </summary>
        NotSet,
        MD,/* measured depth */
        TVDSS,/* true vertical depth subsea */ 
        TVDKB,/* true vertical depth relative to derrick floor / kelly bushing */

        // The names that the panels (064) use for the members above: a well's depth curve is
        // measured depth (MdMd), its TVD curve is true vertical depth from the kelly bushing
        // (MdTvd, or TvdTvd in a well logged in TVD), and a curve of neither kind is Other.
        None = NotSet,
        Other = NotSet,
        MeasuredDepth = MD,
        MdMd = MD,
        TrueVerticalDepthSS = TVDSS,
        TrueVerticalDepthKB = TVDKB,
        MdTvd = TVDKB,
        TvdTvd = TVDKB
    }
}
