namespace Callemex
{
    /// <summary>
    /// The log data type.
    /// </summary>
    public enum LogDataType
    {
        /// <summary>
        /// The none.
        /// </summary>
        None = 0,

        /// <summary>
        /// The sonic.
        /// </summary>
        Sonic = 1,

        /// <summary>
        /// The density.
        /// </summary>
        Density = 2,

        /// <summary>
        /// The resistivity.
        /// </summary>
        Resistivity = 3,

        /// <summary>
        /// The gamma ray.
        /// </summary>
        GammaRay = 4,

        /// <summary>
        /// The spon
        /// </summary>
        SP = 5,

        /// <summary>
        /// The porosity.
        /// </summary>
        Porosity = 6,

        /// <summary>
        /// The caliper
        /// </summary>
        Caliper = 7,

        /// <summary>
        /// The acoustic impedance.
        /// </summary>
        AcousticImpedance = 8,

        /// <summary>
        /// The velocity.
        /// </summary>
        Velocity = 9,

        /// <summary>
        /// The other log type.
        /// </summary>
        Other = 10,

        /// <summary>
        /// The facies log type.
        /// </summary>
        Facies = 11,

        /// <summary>
        /// The dip log type.
        /// </summary>
        Dip = 12,

        /// <summary>
        /// The azimuth log type.
        /// </summary>
        Azimuth = 13,

        /// <summary>
        /// The base project defined log type id.
        /// </summary>
        BaseProjectDefinedLogTypeId = 100
    }
}
