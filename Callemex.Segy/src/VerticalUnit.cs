/*
 * Units for ISegyDataType.VerticalUnit: two lengths and Seconds; Feet is value zero and so the
 * default.
 */
namespace Callemex.Segy
{
    public enum VerticalUnit
    {
        Feet,

        Meters,

        Seconds
    }
}
