namespace PRIRORA.Common.Geomechanics.Data.Enums
{
    /// <summary>
    /// The Temperature units.
    /// </summary>
    public enum TemperatureUnits
    {
        /// <summary>
        /// Temperature in celsius.
        /// </summary>
        Celcius = 0,

        /// <summary>
        /// Temperature in farenheit.
        /// </summary>
        Farenheit = 1
    }
}
