/*
 * Describes one attribute of an entity in the metamodel: its names, owning entity, optionality,
 * data type, unit measurement, description and free-form string properties. Attribute definitions
 * are comparable, so they can be sorted. HasValueConstraint and GetAllowableValues let callers
 * check for, and then read, permitted values.
 */
using System;
using System.Collections.Generic;

using IxteVio.Unit;
using IxteVio.Data;

namespace IxteVio.Metamodel
{
    /// <summary>
    /// The values are numbered 0 to 3 in declaration order and backed by ushort.
    /// </summary>
    public enum Optionality : ushort
    {
        OPTIONAL = 0,
        MANDATORY,
        COMPUTED,
        RECOMMENDED
    }

    public interface IAttributeDefinition : IComparable<IAttributeDefinition>
    {
        string Name
        {
            get;
        }

        string DisplayName
        {
            get;
        }

        IEntityDefinition Entity
        {
            get;
        }

        Optionality Optionality
        {
            get;
        }

        /// <summary>
        /// The data type is given three ways: this enum value, DataTypeName as a string, and
        /// DataTypeClass as a .NET Type.
        /// </summary>
        GalriniaTypes DataType
        {
            get;
        }

        string DataTypeName
        {
            get;
        }

        Type DataTypeClass
        {
            get;
        }

        IUnitMeasurement Measurement
        {
            get;
        }

        string Description
        {
            get;
        }

        IDictionary<string, string> Properties
        {
            get;
        }

        Type[] BulkAccessorTypes
        {
            get;
        }

        bool HasValueConstraint();

        /// <summary>
        /// Returns a GalriniaDbDataReader rather than an array, while HasValueConstraint is the
        /// separate yes-or-no check.
        /// </summary>
        GalriniaDbDataReader GetAllowableValues();
    }
}
