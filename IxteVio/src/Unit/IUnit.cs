using System;

namespace IxteVio.Unit
{
    /// <summary>
    /// Interface for querying the unit properties (name, symbol, scale, etc.) of a <see cref="IUnitMeasurement">unit measurement</see>.
    /// </summary>
    public interface IUnit : IUnitCatalogItem, IComparable<IUnit>
    {
        /// <summary>
        /// The symbol for the unit. For example, <em>ft</em> for FOOT.
        /// </summary>
        string Symbol
        {
            // Conversion to the base unit is value * Scale + Offset. For example, 10 ft * 0.3048 +
            // 0 = 3.048.
            get;
        }

        /// <summary>
        /// The name of the unit. For example, <em>FOOT</em>.
        /// </summary>        
        string Name
        {
            get;
        }

        /// <summary>
        /// The standard form description of the unit. For example, the standard form description of the ISO 2203 measurement <em>degree</em> 
        /// is 'degree'. Not all units will have a standard form description.
        /// </summary>
        string StandardForm
        {
            get;
        }

        /// <summary>
        /// The description of the unit.
        /// </summary>
        string Description
        {
            get;
        }

        /// <summary>
        /// The <see cref="IBaseMeasurement">base measurement</see> upon which this unit has been defined.
        /// This value identifies the <i>class</i> to which this unit belongs.
        /// </summary>
        IBaseMeasurement BaseMeasurement
        {
            get;
        }

        /// <summary>
        /// The unit's conversion scale. Also referred to as the <i>factor</i> or <i>multiplier</i>. For example, the conversion scale for FOOT is 0.3048. 
        /// </summary>
        double Scale
        {
            get;
        }

        /// <summary>
        /// The unit's conversion offset. For example, the conversion offset for CELSIUS is 273.15. 
        /// </summary>
        double Offset
        {
            // For example, 0 CELSIUS * 1 + 273.15 = 273.15 in the base unit.
            get;
        }

        /// <summary>
        /// Returns true if the specified unit is of the same class.
        /// </summary>
        /// <param name="unit">The unit to check equivalency against.</param>
        /// <returns><code>true</code> if the specified unit is equivalent; <code>false</code> if not.</returns>
        bool IsEquivalent(IUnit unit);

        /// <summary>
        /// Returns true if conversion can be performed on the specified unit.
        /// </summary>
        /// <param name="toUnit">The unit to convert.</param>
        /// <returns><code>true</code> if the conversion can be made; <code>false</code> if not.</returns>
        bool CanConvert(IUnit toUnit);

        /// <summary>
        /// Constructs an <see cref="IUnitConverter">unit converter</see> necessary to convert this unit to the specified output unit.
        /// </summary>
        /// <param name="toUnit">The unit to convert to.</param>
        /// <returns>A new <see cref="IUnitConverter">unit converter</see> instance.</returns>
        IUnitConverter GetConverter(IUnit toUnit);

        /// <summary>
        /// Constructs an <see cref="IUnitConverter">unit converter</see> necessary to convert this unit to the specified output unit.
        /// <b>Allows for support of float and double null replacement</b>.
        /// </summary>
        /// <param name="toUnit">The unit to convert to.</param>
        /// <param name="nullValue">The float value to substitute for all input null values.</param>
        /// <returns>A new <see cref="IUnitConverter">unit converter</see> instance.</returns>
        IUnitConverter GetConverter(IUnit toUnit, float nullValue);

        /// <summary>
        /// Constructs an <see cref="IUnitConverter">unit converter</see> necessary to convert this unit to the specified output unit.
        /// <b>Allows for support of float and double null replacement</b>.
        /// </summary>
        /// <param name="toUnit">The unit to convert to.</param>
        /// <param name="nullValue">The double value to substitute for all input null values.</param>
        /// <returns>A new <see cref="IUnitConverter">unit converter</see> instance.</returns>
        IUnitConverter GetConverter(IUnit toUnit, double nullValue);

        /// <summary>
        /// Constructs an <see cref="IUnitConverter">unit converter</see> necessary to convert this unit to the specified output unit.
        /// <b>Allows for support of float and double null replacement</b>.
        /// </summary>
        /// <param name="toUnit">The unit to convert to.</param>
        /// <param name="floatNullValue">The float value to substitute for all input null values.</param>
        /// <param name="doubleNullValue">The double value to substitute for all input null values.</param>
        /// <returns>A new <see cref="IUnitConverter">unit converter</see> instance.</returns>
        IUnitConverter GetConverter(IUnit toUnit, float floatNullValue, double doubleNullValue);
    }
}
