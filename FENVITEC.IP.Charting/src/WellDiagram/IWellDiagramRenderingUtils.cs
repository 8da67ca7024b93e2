/*
 * Helpers a well diagram renderer needs: a test for whether a depth span is in view, depth to
 * vertical position conversion, tube bounds, proportional scaling, the widest and largest
 * diameters, and a narrow width.
 */
namespace FENVITEC.IP.Charting.WellDiagram
{
    internal interface IWellDiagramRenderingUtils
    {
        bool SectionIsVisibleInRenderedDepthRange(double topDepth, double bottomDepth);

        float ConvertDepthToVerticalPosition(double depth);

        void GetTubeBoundary(out int left, out int width);

        double GetProportionalScale();

        ProportionalScaling GetProportionalScaling();
 
        double GetWidestPipeOutsideDiameter();

        double GetLargestOutsideDiameter();

        int NarrowWidth();
    }
}
