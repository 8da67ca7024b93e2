/*
 * Gives the rectangles for a well diagram section's interior and its left and right casing, plus
 * an exterior width.
 */
namespace FENVITEC.IP.Charting.WellDiagram
{
    using System.Drawing;

    internal interface ISectionRenderingBoundaries
    {
        Rectangle InteriorBoundary { get; }
        Rectangle LeftCasingBoundary { get; }
        Rectangle RightCasingBoundary { get; }
        int ExteriorWidth { get; }
    }
}
