using System.Collections.Generic;

using PRIRORA.Common.WellDiagrams.Data.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// A track of one section type. Display settings enable its elements through their Guid.
    /// </summary>
    public interface IPlotSection : IPlotItem
    {
        PlotSectionType SectionType { get; set; }

        IWellDiagram Diagram { get; set; }

        /// <summary>
        /// Gets the plot elements.
        /// </summary>
        /// <value>
        /// The elements.
        /// </value>
        IEnumerable<IPlotElement> Elements { get; }
    }
}
