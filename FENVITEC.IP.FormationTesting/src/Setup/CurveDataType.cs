/*
 * Classifies curve data as Boolean, Numeric or TimeBased values.
 */
namespace FENVITEC.IP.FormationTesting.Setup
{
    public enum CurveDataType
    {
        Boolean,
        Numeric,
        TimeBased
    }
}
