// The unit conversion service that the synthetic seismic parts (063, 064) find in the service container.
namespace FENVITEC.IP.Services.Interfaces.UnitConversion
{
    /// <summary>Converts a value from one unit to another.</summary>
    public interface IUnitConverter
    {
        float Convert(float value);
    }

    /// <summary>
    /// The units the program offers for each kind of conversion (AppConstants.Units.ConversionMeasurement)
    /// and the conversions between them.
    /// </summary>
    public interface IUserConfigurableUnitService
    {
        /// <summary>True when the unit is one of that kind.</summary>
        bool IsValidUnit(string unit, AppConstants.Units.ConversionMeasurement measurement);

        /// <summary>The conversion from one unit of that kind to another; null when either is not one.</summary>
        IUnitConverter GetConverter(AppConstants.Units.ConversionMeasurement measurement, string fromUnit, string toUnit);
    }
}
