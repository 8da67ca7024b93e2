/*
 * Offers a polar plot shading picker that edits a map scale by reference and returns a bool. One
 * overload adds a flag for a positive range extent, and there are lookups for the spectrum palette
 * file name and its full path.
 */
namespace FENVITEC.IP.Charting.Interfaces
{
    using System.ComponentModel;
    using FENVITEC.IP.Charting.PolarPlot;

    public interface IVarShadingService
    {
        bool SelectPolarPlotShading(Component owner, ref PolarPlotMapScale mapScale);
        bool SelectPolarPlotShading(Component owner, ref PolarPlotMapScale mapScale, bool enforcePositiveRangeExtent);
        string GetSpectrumPaletteFilename();
        string GetSpectrumPaletteFullPath();
    }

}
