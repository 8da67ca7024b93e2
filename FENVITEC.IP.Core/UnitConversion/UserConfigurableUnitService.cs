using System;
using FENVITEC.IP.Services.Interfaces.UnitConversion;
using FENVITEC.IP.Units;
using ConversionMeasurement = AppConstants.Units.ConversionMeasurement;

namespace FENVITEC.IP.Core.UnitConversion
{
    /// <summary>
    /// The unit conversion service over the unit catalogue: Length and UsPerM conversions take
    /// the velocity and slowness units, a slowness turning into a velocity as its reciprocal
    /// (500 us/m is 2000 m/s); Volume and Density conversions take the density units.
    /// </summary>
    public class UserConfigurableUnitService : IUserConfigurableUnitService
    {
        private const double MicrosecondsPerSecond = 1e6;

        public bool IsValidUnit(string unit, ConversionMeasurement measurement)
        {
            return Find(unit, measurement) != null;
        }

        public IUnitConverter GetConverter(ConversionMeasurement measurement, string fromUnit, string toUnit)
        {
            Unit from = Find(fromUnit, measurement), to = Find(toUnit, measurement);
            if (from == null || to == null)
                return null;
            if (from.Category == to.Category)
                return new Converter(value => from.ToUnit(to, value));
            Unit fromMetric = Metric(from), toMetric = Metric(to);
            return new Converter(value => toMetric.ToUnit(to, MicrosecondsPerSecond / from.ToUnit(fromMetric, value)));
        }

        /// <summary>us/m for a slowness, m/s for a velocity: each is a million over the other.</summary>
        private static Unit Metric(Unit unit)
        {
            return unit.Category.Type == UnitCatalogue.UnitCategories.Slowness
                ? UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MicrosecondsPerMeter)
                : UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MetresPerSecond);
        }

        private static Unit Find(string unit, ConversionMeasurement measurement)
        {
            var categories = measurement == ConversionMeasurement.Length || measurement == ConversionMeasurement.UsPerM
                ? new[] { UnitCatalogue.UnitCategories.Slowness, UnitCatalogue.UnitCategories.Velocity }
                : new[] { UnitCatalogue.UnitCategories.Density };
            foreach (var category in categories)
            {
                Unit found;
                if (UnitCatalogue.GetCategory(category).TryUnitFromString(unit, out found))
                    return found;
            }
            return null;
        }

        private class Converter : IUnitConverter
        {
            private readonly Func<double, double> convert;

            public Converter(Func<double, double> convert)
            {
                this.convert = convert;
            }

            public float Convert(float value)
            {
                return (float)convert(value);
            }
        }
    }
}
