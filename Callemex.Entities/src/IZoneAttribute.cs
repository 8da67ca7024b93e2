namespace Callemex.Entities
{
    /// <summary>
    /// A zone attribute value of one of the value types (number, text, date); all are saved into
    /// the one zone interval attribute table, with the value in the column of its type.
    /// </summary>
    internal interface IZoneAttribute
    {
        int OwningAuthorId { get; }

        int ZoneId { get; }

        int ZoneAttributeDefinitionId { get; }

        int ZoneIntervalId { get; }

        ZoneAttributeDefinition ZoneAttributeDefinition { get; }

        ZoneInterval ZoneInterval { get; }

        bool HasValue();

        /// <summary>
        /// The value in all three columns, the unused ones holding their null values.
        /// </summary>
        ZoneAttributeValues SetZoneAttributeValue();
    }
}
