namespace Callemex.Entities
{
    using System;

    /// <summary>
    /// A zone interval or zone attribute definition, to which validation adds its errors.
    /// </summary>
    public interface IZoneIntervalOrDefinition
    {
        void AddEntityError(string propertyName, Exception exception);

        Zone Zone { get; }

        int ZoneId { get; }

        int OwningAuthorId { get; }
    }
}
