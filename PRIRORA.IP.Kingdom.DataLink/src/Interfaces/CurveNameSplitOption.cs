/*
 * Chooses which part SplitCurveName returns: the curve name or the curve set name.
 */
namespace PRIRORA.IP.Kingdom.DataLink.Interfaces
{
    public enum CurveNameSplitOption
    {
        CurveName,
        CurveSetName
    }
}
