/*
 * Immutable scale factors and a horizontal offset. The control point code converts diameters to
 * pixels with Scale times WidthScale.
 */
namespace FENVITEC.IP.Charting.WellDiagram
{
    public class ProportionalScaling 
    {

        public double Scale { get; private set; }
        public double WidthScale { get; private set; }
        public int WidthOffset { get; private set; }


        public ProportionalScaling(double scale, double widthScale, int widthOffset) {
            this.Scale = scale;
            this.WidthOffset = widthOffset;
            this.WidthScale = widthScale;
        }


    }
}
