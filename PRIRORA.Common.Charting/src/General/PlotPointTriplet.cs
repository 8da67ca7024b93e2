using System.Drawing;

namespace PRIRORA.Common.Charting.General
{
    /// <summary>
    /// A data point plotted on a chart: its value and how it is drawn.
    /// </summary>
    public class PlotPointTriplet : ChartValueTriplet
    {
        public PlotPointTriplet(double valueA, double valueB, double valueC)
            : base(valueA, valueB, valueC)
        {
            PointColor = Color.Black;
            HighlightColour = Color.Red;
            PointShape = PointShapeEnum.Point;
            Size = 2;
        }

        public Color PointColor { get; set; }
        public PointShapeEnum PointShape { get; set; }

        /// <summary>
        /// Half the width of the drawn shape, in pixels.
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// A highlighted point gets a diamond outline in HighlightColour around it.
        /// </summary>
        public bool Highlight { get; set; }
        public Color HighlightColour { get; set; }

        /// <summary>
        /// A point can be plotted when its three values are numbers and not all zero.
        /// </summary>
        public bool Validate()
        {
            return IsNumber(ValueA) && IsNumber(ValueB) && IsNumber(ValueC)
                && !(ValueA == 0 && ValueB == 0 && ValueC == 0);
        }

        private static bool IsNumber(double value)
        {
            return !double.IsNaN(value) && !double.IsInfinity(value);
        }
    }
}
