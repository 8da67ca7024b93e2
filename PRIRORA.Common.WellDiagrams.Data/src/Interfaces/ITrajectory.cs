using System.ComponentModel;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// ExpandableObjectConverter shows the trajectory as an expandable node in a property grid.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public interface ITrajectory
    {
        /// <summary>
        /// Gets or sets the azimuth curve name.
        /// </summary>
        /// <value>
        /// The azimuth curve name.
        /// </value>
        string AzimuthCurveName { get; set; }

        /// <summary>
        /// Gets or sets the deviation curve name.
        /// </summary>
        /// <value>
        /// The deviation curve name.
        /// </value>
        string DeviationCurveName { get; set; }
    }
}
