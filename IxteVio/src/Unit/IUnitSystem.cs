/*
 * A named unit system that maps unit measurements to units through SystemMap. GetUnit looks up the
 * unit for one measurement, and ContainsUnitMeasurement and GetUnitMeasurement find a measurement
 * by name. ToXML writes the system as a string, and IUnitService.FromXML builds a system from one.
 */
using System;
using System.Collections.Generic;

namespace IxteVio.Unit
{
    public interface IUnitSystem : IUnitCatalogItem, IComparable<IUnitSystem>
    {
        string Name
        {
            get;
        }

        string Description
        {
            get;
        }

        IDictionary<IUnitMeasurement, IUnit> SystemMap
        {
            get;
        }

        bool CatalogDefined
        {
            get;
        }

        bool ContainsUnitMeasurement(string measurementName);

        IUnitMeasurement GetUnitMeasurement(string measurementName);

        IUnit GetUnit(IUnitMeasurement measurement);

        string ToXML();
    }
}
