/*
 * Supplies an overall rectangle and left and right rectangles for drawing well diagram hardware.
 */
namespace FENVITEC.IP.Charting.WellDiagram.Hardware
{
    using System.Drawing;

    internal interface IHardwareRenderingBoundaries
    {
        Rectangle OverallBoundary { get; }

        Rectangle LeftBoundary { get; }
        
        Rectangle RightBoundary { get; }
    }
}
