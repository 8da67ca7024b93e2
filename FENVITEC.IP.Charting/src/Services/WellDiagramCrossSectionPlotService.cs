using FENVITEC.IP.Services.Interfaces.WellDiagram;
using FENVITEC.IP.Services.Interfaces.Internal.WellDiagramCrossSection;

using FENVITEC.IP.Charting.WellDiagramCrossSection.Controls;

namespace FENVITEC.IP.Charting.Services
{
    /// <summary>
    /// A service to Create a Well Diagram
    /// </summary>
    public class WellDiagramCrossSectionPlotService : IWellDiagramCrossSectionPlotService
    {
        #region Public Methods

        /// <summary>
        /// Creates the well diagram user control which contains the plot control host.
        /// </summary>
        /// <returns></returns>
        public IWellDiagramCrossSectionPlot CreateWellDiagramCrossSectionPlot()
        {
            return new WellDiagramCrossSectionPlot();
        }

        #endregion // Public Methods
    }
}
