using System;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// Interface for plot sections and plot elements.
    /// </summary>
    public interface IPlotItem
    {
        /// <summary>
        /// Gets the unique id of the plot section.
        /// </summary>
        /// <value>
        /// The unique id.
        /// </value>
        Guid Id { get; }

        /// <summary>
        /// Gets the display name of the plot section.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        string DisplayName { get; }

        /// <summary>
        /// Gets or sets the page description.
        /// </summary>
        string Description { get; set; }

    }
}
