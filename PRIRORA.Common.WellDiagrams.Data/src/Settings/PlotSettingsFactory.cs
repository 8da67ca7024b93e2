using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Settings
{
    /// <summary>
    /// Makes the settings of a new plot element. Shading settings are the only kind there is, so
    /// every plot type gets them, with the defaults of the element's section type.
    /// </summary>
    public class PlotSettingsFactory : IPlotSettingsFactory
    {
        public IPlotElementSettingsBase CreateSettings(PlotType plotType, PlotSectionType sectionType)
        {
            return new ShadingPlotSettings(sectionType);
        }
    }
}
