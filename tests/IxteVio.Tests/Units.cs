/*
 * Implements just enough of the unit interfaces for tests to convert linear units. TestUnit holds
 * a symbol, a scale to its base unit and a base measurement. Catalog builds a Converter whose
 * factor is the ratio of the two units' scales, and Converter multiplies values by that factor,
 * passing null markers through unchanged. Every other member throws NotImplementedException, so a
 * test that reaches one fails. TestUnit's static fields create the shared catalog, two base
 * measurements and four units, and its static constructor registers None as the catalog's unitless
 * unit.
 */
using System;
using System.Collections.Generic;
using IxteVio.Unit;

namespace IxteVio.Tests
{
    // A unit catalog of linear units (value * Scale in the base unit); units of different base
    // measurements have no conversion.
    sealed class Catalog : IUnitCatalog
    {
        public IUnit UnitlessUnit { get; set; }
        /// <summary>
        /// This overload uses NaN as both null markers. Because NaN == NaN is false, the
        /// Converter's null check never matches, and a NaN input stays NaN through the
        /// multiplication.
        /// </summary>
        public IUnitConverter GetConverter(IUnit fromUnit, IUnit toUnit) { return GetConverter(fromUnit, toUnit, float.NaN, double.NaN); }
        public IUnitConverter GetConverter(IUnit fromUnit, IUnit toUnit, float floatNullValue, double doubleNullValue)
        {
            // Base measurements are compared by reference, since Measure does not override
            // equality. M and Ft share Length while S uses Time. None has a null measurement, so
            // converting it to or from any measured unit throws.
            if (fromUnit.BaseMeasurement != toUnit.BaseMeasurement)
                throw new NoConversionException("No conversion.", fromUnit.Symbol + " to " + toUnit.Symbol);
            // Factor is the from scale divided by the to scale. For ft to m that is 0.3048 / 1 =
            // 0.3048, so 10 ft becomes 3.048 m; for m to ft it is 1 / 0.3048, about 3.2808.
            return new Converter { Factor = fromUnit.Scale / toUnit.Scale, FloatNull = floatNullValue, DoubleNull = doubleNullValue };
        }
        public string Name => throw new NotImplementedException();
        public string Version => throw new NotImplementedException();
        public string Description => throw new NotImplementedException();
        public IUnitSystem[] Systems => throw new NotImplementedException();
        public IUnit UnknownUnit => throw new NotImplementedException();
        public IUnitSystem GetSystem(string systemName) => throw new NotImplementedException();
        public IUnitSystem CreateSystem(string name, string description, IDictionary<IUnitMeasurement, IUnit> map) => throw new NotImplementedException();
        public IUnitMeasurement[] GetUnitMeasurements() => throw new NotImplementedException();
        public IUnitMeasurement GetUnitMeasurement(string measurementName) => throw new NotImplementedException();
        public IUnit[] GetUnits() => throw new NotImplementedException();
        public IUnit GetUnit(string symbolOrName) => throw new NotImplementedException();
        public IUnitMeasurement[] GetUnitMeasurements(IBaseMeasurement baseMeasurement) => throw new NotImplementedException();
        public IUnitMeasurement[] GetRootUnitMeasurements(IBaseMeasurement baseMeasurement) => throw new NotImplementedException();
        public IUnit[] GetUnits(IBaseMeasurement baseMeasurement) => throw new NotImplementedException();
        public bool CanConvert(IUnit fromUnit, IUnit toUnit) => throw new NotImplementedException();
        public IUnitConverter GetConverter(IUnit fromUnit, IUnit toUnit, float nullValue) => throw new NotImplementedException();
        public IUnitConverter GetConverter(IUnit fromUnit, IUnit toUnit, double nullValue) => throw new NotImplementedException();
        public IUnit GetEquivalent(IUnit fromUnit) => throw new NotImplementedException();
        public IUnitMeasurement GetEquivalent(IUnitMeasurement fromUnitMeasurement) => throw new NotImplementedException();
        public int CompareTo(IUnitCatalog other) => throw new NotImplementedException();
    }

    sealed class Converter : IUnitConverter
    {
        /// <summary>
        /// Public fields so that Catalog can fill all three in one object initializer.
        /// </summary>
        public double Factor;
        public float FloatNull;
        public double DoubleNull;
        /// <summary>
        /// A value equal to the null marker is returned as it is. Any other value is multiplied in
        /// double and then narrowed back to float.
        /// </summary>
        public float Convert(float v) => v == FloatNull ? v : (float)(v * Factor);
        public double Convert(double v) => v == DoubleNull ? v : v * Factor;
        /// <summary>
        /// Array.ConvertAll returns a new array and leaves the input unchanged, unlike the
        /// start/end overloads below, which throw.
        /// </summary>
        public float[] Convert(float[] values) => Array.ConvertAll(values, Convert);
        public double[] Convert(double[] values) => Array.ConvertAll(values, Convert);
        public IUnit FromUnit => throw new NotImplementedException();
        public IUnit ToUnit => throw new NotImplementedException();
        public bool FloatNullEnabled => throw new NotImplementedException();
        public bool DoubleNullEnabled => throw new NotImplementedException();
        public float FloatNullValue => throw new NotImplementedException();
        public double DoubleNullValue => throw new NotImplementedException();
        public void Convert(float[] values, int start, int end) => throw new NotImplementedException();
        public void Convert(double[] values, int start, int end) => throw new NotImplementedException();
    }

    sealed class Measure : IBaseMeasurement
    {
        public string Name => throw new NotImplementedException();
        public string Description => throw new NotImplementedException();
        public string BaseUnitDescription => throw new NotImplementedException();
        public int CompareTo(IBaseMeasurement other) => throw new NotImplementedException();
    }

    sealed class TestUnit : IUnit
    {
        /// <summary>
        /// Static field initializers run in textual order before the static constructor, so Units
        /// already exists when the constructor sets its unitless unit.
        /// </summary>
        public static readonly Catalog Units = new Catalog();
        /// <summary>
        /// Two separate Measure objects hold no data. Because equality is by reference, they still
        /// count as different base measurements.
        /// </summary>
        public static readonly IBaseMeasurement Length = new Measure();
        public static readonly IBaseMeasurement Time = new Measure();
        public static readonly TestUnit M = new TestUnit("m", 1, Length);
        public static readonly TestUnit Ft = new TestUnit("ft", 0.3048, Length);
        public static readonly TestUnit S = new TestUnit("s", 1, Time);
        /// <summary>
        /// None has scale 1 but no base measurement, so it converts only to a unit whose base
        /// measurement is also null.
        /// </summary>
        public static readonly TestUnit None = new TestUnit("", 1, null);
        static TestUnit() { Units.UnitlessUnit = None; }

        TestUnit(string symbol, double scale, IBaseMeasurement measure) { Symbol = symbol; Scale = scale; BaseMeasurement = measure; }
        public string Symbol { get; }
        public double Scale { get; }
        public IBaseMeasurement BaseMeasurement { get; }
        public IUnitCatalog Catalog => Units;
        /// <summary>
        /// Equivalence is reference identity. The constructor is private, so only the four static
        /// units can ever compare equal to themselves.
        /// </summary>
        public bool IsEquivalent(IUnit unit) => ReferenceEquals(this, unit);
        public string Name => throw new NotImplementedException();
        public string StandardForm => throw new NotImplementedException();
        public string Description => throw new NotImplementedException();
        public double Offset => throw new NotImplementedException();
        public bool CanConvert(IUnit toUnit) => throw new NotImplementedException();
        public IUnitConverter GetConverter(IUnit toUnit) => throw new NotImplementedException();
        public IUnitConverter GetConverter(IUnit toUnit, float nullValue) => throw new NotImplementedException();
        public IUnitConverter GetConverter(IUnit toUnit, double nullValue) => throw new NotImplementedException();
        public IUnitConverter GetConverter(IUnit toUnit, float floatNullValue, double doubleNullValue) => throw new NotImplementedException();
        public int CompareTo(IUnit other) => throw new NotImplementedException();
    }
}
