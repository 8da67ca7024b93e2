using System;
using System.Collections.Generic;

namespace IxteVio.Unit
{
    /// <summary>
    /// Interface representing a catalog of unit information.
    /// </summary>
    public interface IUnitCatalog : IComparable<IUnitCatalog>
    {
        /// <summary>
        /// The name of the catalog (i.e., ISO 2203:2000).
        /// </summary>
        string Name
        {
            // Catalog of units, measurements and unit systems.
            get;
        }

        /// <summary>
        /// The version number of the catalog (i.e., 6.0.6).
        /// </summary>
        string Version
        {
            get;
        }

        /// <summary>
        /// The description of the catalog.
        /// </summary>
        string Description
        {
            get;
        }

        /// <summary>
        /// The <see cref="IUnitSystem">unit system</see> array.
        /// </summary>
        IUnitSystem[] Systems
        {
            get;
        }

        /// <summary>
        /// The predefined unknown <see cref="IUnit">unit</see> instance. The Unknown unit is defined in the Default unit catalog and can
        /// be retrieve from any catalog at any time.
        /// </summary>
        IUnit UnknownUnit
        {
            // UnknownUnit and UnitlessUnit come from the Default catalog whichever catalog is
            // asked.
            get;
        }

        /// <summary>
        /// The predefined unitless <see cref="IUnit">unit</see> instance also found in the Default unit catalog.
        /// </summary>
        IUnit UnitlessUnit
        {
            get;
        }

        /// <summary>
        /// Returns the <see cref="IUnitSystem">unit system</see> with the specified system name.
        /// </summary>
        /// <param name="systemName">The system name we are searching for</param>
        /// <returns>The <see cref="IxteVio.Unit.IUnitSystem">unit system</see>.</returns>
        IUnitSystem GetSystem(string systemName);

        /// <summary>
        /// Method to create a unit system which will not be contained in this unit
        /// catalog, but will be derived from this unit catalog. This method provides a unit 
        /// system with a factory along with a map that will allow clients to only set the required 
        /// elements of the new unit system.    
        /// </summary>
        /// <param name="name">The unit system name.</param>
        /// <param name="description">The description of the unit system.</param>
        /// <param name="measurementUnitMap">The map of <see cref="IxteVio.Unit.IUnitMeasurement">unit measurements</see> to <see cref="IUnit">units</see>.</param>
        /// <returns>The new <see cref="IUnitSystem">unit system</see> instance.</returns>
        IUnitSystem CreateSystem(
            string name,
            string description,
            IDictionary<IUnitMeasurement, IUnit> measurementUnitMap
            );

        /// <summary>
        /// Returns an array of <see cref="IUnitMeasurement">unit measurements</see> associated with this catalog.
        /// </summary>
        /// <returns>An array of unit measurements.</returns>
        IUnitMeasurement[] GetUnitMeasurements();

        /// <summary>
        /// Returns the <see cref="IUnitMeasurement">unit measurement</see> of the
        /// given name from the unit catalog.
        /// </summary>
        /// <param name="measurementName">The unit measure we are searching for.</param>
        /// <returns>The unit measurement.</returns>        
        IUnitMeasurement GetUnitMeasurement(string measurementName);

        /// <summary>
        /// Returns the list of <see cref="IUnit">units</see> for all <see cref="IUnitMeasurement">unit measurements</see> contained in this unit catalog.
        /// </summary>
        /// <returns>The unit list.</returns>        
        IUnit[] GetUnits();

        /// <summary>
        /// Returns the <see cref="IUnit">unit</see> for the specified unit symbol or unit name from the unit catalog.
        /// </summary>
        /// <param name="symbolOrName">The symbol or name being used to search the underlying unit catalogs. 
        /// For example, <em>ft</em> or <em>FOOT</em> would retrieve the FOOT unit from ISO 2203:2000.
        /// Note that this function is case sensitive and all names are converted to uppercase.</param>
        /// <returns>The unit.</returns>
        IUnit GetUnit(string symbolOrName);

        /// <summary>
        /// Returns an array of <see cref="IUnitMeasurement">unit measurements</see> associated with the
        /// specified <see cref="IBaseMeasurement">base measurement</see>.  Includes <see cref="IUnitMeasurement.Parent">parent</see> and <see cref="IUnitMeasurement.Children">children</see> measurements.
        /// </summary>
        /// <returns>An array of unit measurements.</returns>        
        IUnitMeasurement[] GetUnitMeasurements(IBaseMeasurement baseMeasurement);

        /// <summary>
        /// Returns an array of <see cref="IUnitMeasurement.Parent">root-level</see> <see cref="IUnitMeasurement">unit measurements</see> associated with
        /// the specified <see cref="IBaseMeasurement">base measurement</see>.
        /// </summary>
        /// <returns>An array of unit measurements.</returns>  
        IUnitMeasurement[] GetRootUnitMeasurements(IBaseMeasurement baseMeasurement);

        /// <summary>
        /// Returns a list of <see cref="IUnit">units</see> for the specified <see cref="IBaseMeasurement">base measurement</see>
        /// </summary>
        /// <returns>The unit list.</returns>
        IUnit[] GetUnits(IBaseMeasurement baseMeasurement);

        /// <summary>
        /// Returns <code>true</code> if the fromUnit can be converted to the toUnit.
        /// </summary>
        /// <param name="fromUnit">The from unit.</param>
        /// <param name="toUnit">The to unit.</param>
        /// <returns><code>true</code> if a conversion is possible; <code>false</code> if not.</returns>
        bool CanConvert(IUnit fromUnit, IUnit toUnit);

        /// <summary>
        /// Returns the <see cref="IUnitConverter">unit converter</see> used to convert a floating point value represented in the measurement units of the from <see cref="IUnit">unit</see> into
        /// the value of the to <see cref="IUnit">unit</see>.
        /// </summary>
        /// <param name="fromUnit">The from unit.</param>
        /// <param name="toUnit">The to unit.</param>
        /// <returns>A <see cref="IUnitConverter">unit converter</see> instance.</returns>
        IUnitConverter GetConverter(IUnit fromUnit, IUnit toUnit);

        /// <summary>
        /// Returns the converter used to convert a float to the desired output unit.
        /// <b>Allows for support of float null replacement</b>.
        /// </summary>
        /// <param name="fromUnit">The from unit.</param>
        /// <param name="toUnit">The to unit.</param>
        /// <param name="nullValue">The early bound float value to substitute for all input null values.</param>
        /// <returns>A <see cref="IUnitConverter">unit converter</see> instance.</returns>
        IUnitConverter GetConverter(IUnit fromUnit, IUnit toUnit, float nullValue);

        /// <summary>
        /// Returns the converter used to convert a double to the desired output unit.
        /// <b>Allows for support of double null replacement</b>.
        /// </summary>
        /// <param name="fromUnit">The from unit.</param>
        /// <param name="toUnit">The to unit.</param>
        /// <param name="nullValue">The early bound double value to substitute for all input null values.</param>
        /// <returns>A <see cref="IUnitConverter">unit converter</see> instance.</returns>
        IUnitConverter GetConverter(IUnit fromUnit, IUnit toUnit, double nullValue);

        /// <summary>
        /// Returns the converter used to convert a float or double to the desired output unit.
        /// <b>Allows for support of float and double null replacement</b>.
        /// </summary>
        /// <param name="fromUnit">The from unit.</param>
        /// <param name="toUnit">The to unit.</param>
        /// <param name="floatNullValue">The early bound float value to substitute for all input null values.</param>
        /// <param name="doubleNullValue">The early bound double value to substitute for all input null values.</param>
        /// <returns>A <see cref="IUnitConverter">unit converter</see> instance.</returns>
        IUnitConverter GetConverter(IUnit fromUnit, IUnit toUnit, float floatNullValue, double doubleNullValue);

        /// <summary>
        /// Returns the first <see cref="IUnit">unit</see> found in this catalog that is equivalent (i.e., same base measurement class) to the input <see cref="IUnit">unit</see>.
        /// </summary>
        /// <param name="fromUnit">The unit to find an equivalent for.</param>
        /// <returns>The <see cref="IUnit">unit</see> equivalent or the input unit itself if no equivalent is found.</returns>
        IUnit GetEquivalent(IUnit fromUnit);

        /// <summary>
        /// Returns the first <see cref="IUnitMeasurement">unit measurement</see> found in this catalog that is equivalent (i.e., same base measurement class) to the input <see cref="IUnitMeasurement">unit measurement</see>.
        /// </summary>
        /// <param name="fromUnitMeasurement">The unit measurement to find an equivalent for.</param>
        /// <returns>The <see cref="IUnitMeasurement">unit measurement</see> equivalent or the input unit itself if no equivalent is found.</returns>
        IUnitMeasurement GetEquivalent(IUnitMeasurement fromUnitMeasurement);
    }
}
