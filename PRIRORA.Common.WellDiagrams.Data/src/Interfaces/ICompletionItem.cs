using System;
using System.Collections.Generic;

using PRIRORA.Common.WellDiagrams.Data.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// Base of every item in the diagram. Id is the key that plot elements and display settings
    /// refer to.
    /// </summary>
    public interface ICompletionItem
    {
        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        Guid Id { get; }
        /// <summary>
        /// Gets or sets the well diagram.
        /// </summary>
        /// <value>
        /// The well diagram.
        /// </value>
        IWellDiagram WellDiagram { get; set; }
        string Description { get; set; }

        /// <summary>
        /// Filters skip items whose top depth equals their bottom depth, and use these depths for
        /// the plot range test.
        /// </summary>
        double TopDepth { get; set; }

        double BottomDepth { get; set; }

        string DisplayName { get; }

        string DisplayDimensions { get; }

        /// <summary>
        /// Gets the plot elements for the section.
        /// </summary>
        IEnumerable<IPlotElement> PlotElements { get; }

        IPlotElement FindElement(Guid id);
        /// <summary>
        /// Finds the element of the given dimensionality for a plot section type. Display settings
        /// use it to register 2D elements.
        /// </summary>
        IPlotElement FindElement(PlotElementType plotElementType, PlotSectionType plotSectionType);
    }
}
