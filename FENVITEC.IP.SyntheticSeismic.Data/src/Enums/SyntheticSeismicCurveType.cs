/*
 * Kinds of synthetic seismic output curve; Time is the only member.
 */
namespace FENVITEC.IP.SyntheticSeismic.Data.Enums
{
    public enum SyntheticSeismicCurveType
    {
        Time
    }
}
