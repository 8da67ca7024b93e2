/*
 * Enumerates six GIS attribute kinds, implicitly numbered 0 to 5 in declaration order.
 */
namespace IxteVio.Event
{
    public enum GISAttributeTypes
    {
        COLOR,
        DOUBLE,
        FLOAT,
        INTEGER,
        STRING,
        TIMESTAMP
    }
}
