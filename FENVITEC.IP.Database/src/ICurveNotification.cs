/*
 * Reports one curve's id and name, the curve set that holds it, and whether it was modified or
 * deleted.
 */
namespace FENVITEC.IP.Database
{
    public interface ICurveNotification
    {
        int CurveId { get; }
        string CurveName { get; }
        int CurveSetId { get; }
        CurveActivityType ActivityType { get; }
    }
}
