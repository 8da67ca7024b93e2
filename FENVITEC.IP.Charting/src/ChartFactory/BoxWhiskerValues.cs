/*
 * Holds one box's lower and upper bounds plus an optional median and whiskers. The constructor
 * sets those three to NaN, which CreateBox treats as not drawn.
 */
namespace FENVITEC.IP.Charting.ChartFactory
{
    public class BoxWhiskerValues
    {
        #region Constructors

        public BoxWhiskerValues(double lowerBox, double upperBox)
        {
            LowerBox = lowerBox;
            UpperBox = upperBox;
            Median = LowerWhisker = UpperWhisker = double.NaN;
        }

        #endregion
        #region Properties

        public double LowerBox { get; set; }
        public double UpperBox { get; set; }
        public double Median { get; set; }
        public double LowerWhisker { get; set; }
        public double UpperWhisker { get; set; }

        #endregion
    }
}
