/*
 * Tests the unit catalogue, unit conversion, number formatting, unit preferences and the
 * measurement types built on them. Units come from UnitCatalogue either by their type enum or by
 * their symbol. Categories group the units that can be converted into one another. The measurement
 * types (angles, points, vectors and trajectories) carry a unit and are checked through the values
 * they report back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using Xunit;

namespace FENVITEC.IP.Units.Tests
{
    public class UnitsTests
    {
        public UnitsTests()
        {
            // xUnit builds a new instance for every test, so each test runs with the invariant
            // culture on its thread; the formatted strings such as "+00005.21" depend on the
            // decimal separator.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void LooksUnitsUpByTypeAndBySymbol()
        {
            Unit feet = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);
            // Looking a unit up by its own symbol must return the same instance as looking it up
            // by type, not an equal copy.
            Assert.Same(feet, UnitCatalogue.GetUnit(feet.Symbol));
            Assert.Equal(UnitCatalogue.UnitCategories.Length, feet.Category.Type);
            Assert.Same(feet.Category, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length));
            // An unknown symbol yields null rather than an exception.
            Assert.Null(UnitCatalogue.GetUnit("no such unit"));
        }

        [Fact]
        public void UnitTextIsReadAsTheUnitItNames()
        {
            // Reads text within one category and returns the matched unit's type, so each line
            // below checks one spelling against the unit it names.
            Func<UnitCatalogue.UnitCategories, string, UnitCatalogue.UnitTypes> read =
                (category, text) => UnitCatalogue.GetCategory(category).GetUnitFromString(text).Type;
            Assert.Equal(UnitCatalogue.UnitTypes.Miles, read(UnitCatalogue.UnitCategories.Length, "miles"));
            Assert.Equal(UnitCatalogue.UnitTypes.PermSquaredMeters, read(UnitCatalogue.UnitCategories.Permeability, "m²"));
            Assert.Equal(UnitCatalogue.UnitTypes.Microseconds, read(UnitCatalogue.UnitCategories.Time, "microseconds"));
            Assert.Equal(UnitCatalogue.UnitTypes.CubicMetres, read(UnitCatalogue.UnitCategories.Volume, "cubic metres"));
            Assert.Equal(UnitCatalogue.UnitTypes.ImperialGallons, read(UnitCatalogue.UnitCategories.Volume, "imperial gallons"));
            Assert.Equal(UnitCatalogue.UnitTypes.USGallons, read(UnitCatalogue.UnitCategories.Volume, "gal (US)"));
            Assert.Equal(UnitCatalogue.UnitTypes.USFluidOunces, read(UnitCatalogue.UnitCategories.Volume, "fl oz (US)"));
            // The catalogue-wide symbol lookup also accepts the spelled-out name, not just the
            // category lookup.
            Assert.Equal(UnitCatalogue.UnitTypes.Miles, UnitCatalogue.GetUnit("miles").Type);
        }

        [Fact]
        public void SpelledOutVelocityNamesAreReadAsTheUnitTheyName()
        {
            UnitCategory velocity = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Velocity);
            Assert.Equal(UnitCatalogue.UnitTypes.MetresPerSecond, velocity.GetUnitFromString("metres per second").Type);
            Assert.Equal(UnitCatalogue.UnitTypes.KilometresPerHour, velocity.GetUnitFromString("Kilometres per hour").Type);
            Assert.Equal(UnitCatalogue.UnitTypes.MetresPerSecond, velocity.GetUnitFromString("mps").Type);
        }

        [Fact]
        public void ConvertsWithinACategoryAndRefusesAcrossCategories()
        {
            Unit metres = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);
            Unit feet = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);
            // The last argument of Assert.Equal is the number of decimal places compared. One
            // metre is 3.28084 feet.
            Assert.Equal(3.28084, metres.ToUnit(feet, 1), 4);

            Unit bar = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Bar);
            Unit psi = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PoundsPerSquareInchAbsolute);
            // One bar is about 14.5038 psi; the comparison uses three decimals.
            Assert.Equal(14.5038, bar.ToUnit(psi, 1), 3);

            Unit celsius = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Celcius);
            Unit fahrenheit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Farenheit);
            // Temperature needs an offset as well as a factor: 100 × 9/5 + 32 = 212.
            Assert.Equal(212, celsius.ToUnit(fahrenheit, 100), 6);

            Assert.False(metres.CanConvert(bar));
            // Assert.Throws matches the exact type, so a subclass of Exception thrown here would
            // fail the test.
            Assert.Throws<Exception>(() => metres.ToUnit(bar, 1));
        }

        [Fact]
        public void PoundsPerGallonDensitiesConvertWithTheirOwnGallon()
        {
            Unit kilogramsPerCubicMetre = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.KilogramsPerCubicMetre);
            // Each density uses its own gallon: 0.45359237 kg / 0.003785411784 m³ ≈ 119.83, while
            // the imperial gallon of 0.00454609 m³ gives ≈ 99.78.
            Assert.Equal(119.83, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PoundsPerUSGallon).ToUnit(kilogramsPerCubicMetre, 1), 2);
            Assert.Equal(99.78, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PoundsPerImperialGallon).ToUnit(kilogramsPerCubicMetre, 1), 2);
        }

        [Fact]
        public void FormatsNumbersAndPreferredAliases()
        {
            // Two decimals, five integer digits and a forced sign turn 5.2149 into "+00005.21"
            // after rounding.
            Assert.Equal("+00005.21", NumericFormatter.Format(5.2149, new NumericFormat(2, 5, true)));
            Assert.Equal("-3", NumericFormatter.Format(-3.2, new NumericFormat(0, 1)));

            Unit metres = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);
            Unit feet = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);
            var preferences = new List<UnitPreferences>
            {
                new UnitPreferences(metres.Category, new List<Unit> { feet, metres }, null)
            };
            // The preferred list comes back in the order given (feet before metres), even when the
            // query names metres.
            Assert.Equal(new[] { feet.Symbol, metres.Symbol }, UnitCatalogue.GetPreferredUnitsSymbolList(preferences, metres.Symbol));
            Assert.Equal(feet.Symbol, UnitCatalogue.GetPreferredAlias(preferences, feet.Symbol));
            // A preference whose units are outside its category is rejected in the constructor.
            Assert.Throws<ArgumentException>(() => new UnitPreferences(metres.Category,
                new List<Unit> { UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Bar) }, null));
        }

        [Fact]
        public void MeasurementsKeepBaseValuesAcrossUnits()
        {
            var angle = new Angle(Math.PI, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Radians));
            Assert.Equal(Math.PI, angle.ValueAsRadians, 9);
            Assert.Equal(180, angle.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degrees)), 9);
            // An azimuth of 390 wraps by one full turn to 30.
            Assert.Equal(30, new Azimuth(390).Value, 9);

            var point = new Point3D();
            point.Set(3, 4, 12);
            point.Unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);
            // sqrt(3² + 4² + 12²) = 13; the expectation of 13 × 3.28084 means the coordinates are
            // re-expressed in feet once the unit changes, as if they had been metres.
            Assert.Equal(13 * 3.28084, point.DistanceTo(new Point3D()), 3);
            Assert.Throws<Exception>(() => point.Unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Bar));

            // The ^ operator is the cross product: x × y = z.
            var cross = new Vector3D(1, 0, 0) ^ new Vector3D(0, 1, 0);
            Assert.Equal(1, cross.Z, 9);

            var path = new Trajectory { DeviationDegrees = 90, AzimuthDegrees = 90 };
            path.Magnitude = new Scalar(2);
            // A deviation of 90 and an azimuth of 90 put the whole magnitude of 2 on the Y axis.
            Assert.Equal(2, path.ToCartesian().Y, 9);
            Assert.Equal(Math.PI / 4, path.ValidateAngle(3 * Math.PI / 4), 9);
        }

        [Fact]
        public void ATrajectoryInFeetGivesItsCartesianComponentsInFeet()
        {
            var path = new Trajectory { DeviationDegrees = 90, AzimuthDegrees = 90 };
            path.Magnitude = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet), 2);
            // The components keep the magnitude's own unit; the result is 2 and not a value
            // converted from feet.
            Assert.Equal(2, path.ToCartesian().Y, 9);
        }
    }
}
