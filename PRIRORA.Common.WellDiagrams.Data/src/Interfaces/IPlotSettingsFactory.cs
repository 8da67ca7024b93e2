using PRIRORA.Common.WellDiagrams.Data.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// Provides instances of factories that can create settings for a plot element.
    /// </summary>
    public interface IPlotSettingsFactory
    {
        /// <summary>
        /// Create the settings for a plot element.
        /// </summary>
        /// <param name="plotType">Type of the plot.</param>
        /// <param name="sectionType">Type of the section.</param>
        IPlotElementSettingsBase CreateSettings(PlotType plotType, PlotSectionType sectionType);
    }
}
