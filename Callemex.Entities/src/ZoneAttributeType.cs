namespace Callemex.Entities
{
    /// <summary>
    /// The kind of value a zone attribute holds, as its definition's variant type tells it: a
    /// float (VariantType.Double), a date (VariantType.DateTime) or a text (VariantType.String).
    /// </summary>
    internal enum ZoneAttributeType
    {
        Unknown,
        Float,
        Date,
        Text
    }
}
