using System;

namespace IxteVio.Unit
{
    /// <summary>
    /// Interface for querying the base measurement properties (name, description, etc.) associated with a <see cref="IUnitSystem">unit system</see>.
    /// </summary>
    public interface IBaseMeasurement : IComparable<IBaseMeasurement>
    {
        /// <summary>
        /// The name of the base measurement.
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// The description of the base measurement.
        /// </summary>
        string Description
        {
            get;
        }

        /// <summary>
        /// The description of the base (or anchor) unit upon which all units in the base measurement are defined.
        /// </summary>
        /// <remarks>
        /// For example, the base units for the dimension-less <em>CoordinateReferenceSystem</em> base measurement will have a string value of "Unity".
        /// </remarks>
        string BaseUnitDescription
        {
            get;
        }
    }
}
