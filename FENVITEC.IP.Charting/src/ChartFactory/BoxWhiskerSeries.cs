/*
 * Holds one named, coloured group of box values; AddSeriesToBoxChart turns each entry into one Box
 * per category.
 */
using System.Drawing;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public class BoxWhiskerSeries
    {
        #region Properties

        public BoxWhiskerValues[] Values { get; set; }
        public string Title { get; set; }
        public Color Color { get; set; }

        #endregion
    }
}
