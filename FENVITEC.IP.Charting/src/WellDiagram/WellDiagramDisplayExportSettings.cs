/*
 * Holds the depth range and display settings for exporting a well diagram.
 */
using FENVITEC.IP.API;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;

namespace FENVITEC.IP.Charting.WellDiagram
{
    public class WellDiagramDisplayExportSettings
    {
        public WellDiagramDisplayExportSettings(IWell well)
        {
            Well = well;
            
            // The range defaults to the extent of the well's default depth curve, and callers may
            // change it through the setters.
            TopDepth = well.DefaultCurveSet.DepthCurve.TopDepth;
            BottomDepth = well.DefaultCurveSet.DepthCurve.BottomDepth;

            // Starts with fresh display settings.
            WellDiagramDisplaySettings = new WellDiagramDisplaySettings();
        }

        public IWell Well { get; private set; }
        public double TopDepth { get; set;}
        public double BottomDepth { get; set; }
        public WellDiagramDisplaySettings WellDiagramDisplaySettings { get; set; }
    }
}
