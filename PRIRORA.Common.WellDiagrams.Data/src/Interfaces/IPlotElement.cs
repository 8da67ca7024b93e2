using System.Collections.Generic;


using PRIRORA.Common.WellDiagrams.Data.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    public interface IPlotElement : IPlotItem
    {
        /// <summary>
        /// Gets or sets the parent section.
        /// </summary>
        /// <value>
        /// The section.
        /// </value>
        IPlotSection Section { get; set; }

        /// <summary>
        /// Gets or sets the element type.
        /// </summary>
        /// <value>
        /// The element type.
        /// </value>
        PlotElementType ElementType { get; set; }

        /// <summary>
        /// The completion item this element plots. Secondary items are further items that it also
        /// relates to.
        /// </summary>
        ICompletionItem ReferenceItem { get; set; }

        List<ICompletionItem> SecondaryItems { get; set; }

        /// <summary>
        /// Gets or sets the plot location.
        /// </summary>
        /// <value>
        /// The plot location.
        /// </value>
        PlotElementLocation PlotLocation { get; set; }

        /// <summary>
        /// Gets or sets the type of the plot.
        /// </summary>
        /// <value>
        /// The type of the plot.
        /// </value>
        PlotType PlotType { get; set; }

        /// <summary>
        /// Identifies the curve the element plots, by name and by id.
        /// </summary>
        string CurveName { get; set; }

        int CurveId { get; set; }

        /// <summary>
        /// Gets or sets the plot settings.
        /// </summary>
        /// <value>
        /// The plot settings.
        /// </value>
        IPlotElementSettingsBase PlotSettings { get; set; }
    }
}
