/*
 * Copies a list of entities into an in-memory DataTable and returns a reader over it, with columns
 * taken from the first entity's mapped properties.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Reads a list of entities as rows for a bulk copy: one column per stored property (the keys
    /// of DBAttributeColumnPairs), named after the entity property.
    /// </summary>
    internal static class EntityDataReaderExtensions
    {
        internal static IDataReader AsDataReader<TEntity>(this IEnumerable<TEntity> entities) where TEntity : CallemexEntity
        {
            // The sequence is enumerated once into a list, so the first element can decide the
            // columns before any row is added.
            var list = entities.ToList();
            var table = new DataTable { Locale = System.Globalization.CultureInfo.InvariantCulture };
            // An empty list gives a reader over a table with no columns and no rows.
            if (list.Count > 0)
            {
                // Columns come from the first entity's runtime type and its DBAttributeColumnPairs
                // keys; a key with no instance property of that name, public or not, is dropped.
                var type = list[0].GetType();
                var properties = list[0].DBAttributeColumnPairs.Keys
                    .Select(name => type.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                    .Where(property => property != null)
                    .ToList();
                foreach (var property in properties)
                {
                    // DataTable columns cannot be typed as Nullable<T>, so an int? property
                    // becomes an Int32 column.
                    table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
                }

                foreach (var entity in list)
                {
                    // Null values are stored as DBNull.Value; for example, a null int? value
                    // becomes DBNull in its Int32 column.
                    table.Rows.Add(properties.Select(property => property.GetValue(entity, null) ?? DBNull.Value).ToArray());
                }
            }

            return table.CreateDataReader();
        }
    }
}
