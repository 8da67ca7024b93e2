namespace Callemex.Entities
{
    using System;

    /// <summary>
    /// Names the table column that an entity property is stored in, and the longest text it takes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class EntityDataMapAttribute : Attribute
    {
        public EntityDataMapAttribute(string columnName)
        {
            ColumnName = columnName;
        }

        public string ColumnName { get; private set; }

        public int StringMaxLength { get; set; }
    }
}
