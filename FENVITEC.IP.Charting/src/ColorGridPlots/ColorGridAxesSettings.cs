/*
 * Holds the lowest and highest values of a chart's X and Y axes, and can copy them so the copy is
 * edited apart from the original.
 */
namespace FENVITEC.IP.Charting.ColorGridPlots
{
    public class ColorGridAxesSettings
    {
        public double XAxisMinimum { get; set; }
        public double XAxisMaximum { get; set; }
        public double YAxisMinimum { get; set; }
        public double YAxisMaximum { get; set; }

        /// <summary>
        /// Returns a new instance with all four limits copied, so changing the copy leaves this one
        /// as it was.
        /// </summary>
        public ColorGridAxesSettings Clone()
        {
            return new ColorGridAxesSettings
            {
                XAxisMinimum = XAxisMinimum,
                XAxisMaximum = XAxisMaximum,
                YAxisMinimum = YAxisMinimum,
                YAxisMaximum = YAxisMaximum
            };
        }
    }
}
