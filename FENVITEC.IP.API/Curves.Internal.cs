namespace FENVITEC.IP.API.Internal
{
    /// <summary>The program's own side of a curve.</summary>
    public interface ICurveInternal : ICurve
    {
        /// <summary>
        /// True when the curve's values can index depths: each a number within topDepth to
        /// bottomDepth, all rising or all falling (isDecreasing), none repeated (duplicates). The
        /// last value read comes back in previousDepth.
        /// </summary>
        bool CheckValidDepthCurve(double topDepth, double bottomDepth, out bool isDecreasing, out bool duplicates, ref double previousDepth);
    }
}
