/*
 * Describes one piece of well diagram hardware by its depth span, its inner and outer
 * measurements, and its inner and outer colors.
 */
namespace FENVITEC.IP.Charting.WellDiagram.Hardware
{
    using System.Drawing;

    internal interface IWellDiagramHardwareElement
    {
        double TopDepth { get; }
        double BottomDepth { get; }

        double InnerMeasurement { get; }
        double OuterMeasurement { get; }

        Color InnerColour { get; }
        Color OuterColour { get; }
    }
}
