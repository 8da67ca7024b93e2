using System;

namespace IxteVio.Unit
{
    /// <summary>
    /// Interface for querying the properties (name, description, etc.) of a <see cref="IUnitMeasurement">unit measurement</see>.
    /// </summary>
    public interface IUnitMeasurement : IUnitCatalogItem, IComparable<IUnitMeasurement>
    {
        /// <summary>
        /// The name of the unit measurement.
        /// </summary>
        string Name
        {
            // A unit measurement. It may form a tree of parent and child measurements within one
            // base measurement.
            get;
        }

        /// <summary>
        /// The description of the unit measurement.
        /// </summary>
        string Description
        {
            get;
        }

        /// <summary>
        /// The <see cref="IBaseMeasurement">base measurement</see> upon which this unit measurement has been defined.
        /// This value identifies the <i>class</i> to which this unit measurement belongs.
        /// </summary>
        IBaseMeasurement BaseMeasurement
        {
            get;
        }

        /// <summary>
        /// The array of unit definitions which have been associated with this unit measurement instance.
        /// </summary>
        IUnit[] Units
        {
            get;
        }

        /// <summary>
        /// The parent unit measurement or null if it has no parent.
        /// </summary>
        IUnitMeasurement Parent
        {
            // Null for a root measurement. GetRootUnitMeasurements returns only those with no
            // parent.
            get;
        }

        /// <summary>
        /// The array of children measurements which may be empty.
        /// </summary>
        IUnitMeasurement[] Children
        {
            get;
        }
    }
}
