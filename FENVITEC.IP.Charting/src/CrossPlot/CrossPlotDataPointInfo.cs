/*
 * Holds preformatted text for one cross plot point and lays it out as two tab-separated lines. The
 * first line has the well, MD depth and X; the second has the zone, TVD and Y.
 */
namespace FENVITEC.IP.Charting.CrossPlot
{
    using System.Text;
    using FENVITEC.IP.API;
    using FENVITEC.IP.Units;
    using FENVITEC.IP.Utils;

    public class CrossPlotDataPointInfo
    {
        public string Depth { get; set; }
        public string WellIdentity { get; set; }
        public string Tvd { get; set; }
        public string XValue { get; set; }
        public string YValue { get; set; }
        public string Z1Value { get; set; }
        public string Z2Value { get; set; }
        public string ZoneName { get; set; }

        public override string ToString()
        {
            // Z columns go on both lines when either Z value is non-empty, so a point with only Z1
            // still prints an empty Z2 slot.
            bool showZValues = !string.IsNullOrEmpty(Z1Value) || !string.IsNullOrEmpty(Z2Value);

            StringBuilder sb = new StringBuilder();          
            // For well W1, depth 1000 and X 0.2 this writes "W1", a tab, "  MD:1000", a tab and "
            // X:0.2".
            sb.AppendFormat("{0}{1}  MD:{2}{1} X:{3}", WellIdentity, '\t', Depth, XValue);
            if (showZValues)
            {
                sb.Append('\t' + " Z1:");
                sb.Append(Z1Value);
            }
            sb.AppendLine();

            sb.AppendFormat("{0}{1} TVD:{2}{1} Y:{3}", ZoneName, '\t', Tvd, YValue);

            if (showZValues)
            { 
                sb.Append('\t' + " Z2:");
                sb.Append(Z2Value);
            }

            return sb.ToString();
        }
    }
}
