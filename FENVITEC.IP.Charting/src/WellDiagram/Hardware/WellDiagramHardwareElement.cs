/*
 * Settable data holder with a depth range, inner and outer measurements, and a colour for each
 * side.
 */
using System.Drawing;
using PRIRORA.Common.Charting.WellDiagram;

namespace FENVITEC.IP.Charting.WellDiagram.Hardware {
    
    internal class WellDiagramHardwareElement : IWellDiagramHardwareElement {
        public double TopDepth { get; set; }
        public double BottomDepth { get; set; }
        public double InnerMeasurement { get; set; }
        public double OuterMeasurement { get; set; }
        public Color InnerColour { get; set; }
        public Color OuterColour { get; set; }

    }
}
