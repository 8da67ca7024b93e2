/*
 * Classifies an entity as a curve header, curve data, a curve set, or something else.
 */
namespace FENVITEC.IP.Database
{
    public enum EntityType
    {
        CurveHeader,
        CurveData,
        CurveSet,
        Other,
    }
}
