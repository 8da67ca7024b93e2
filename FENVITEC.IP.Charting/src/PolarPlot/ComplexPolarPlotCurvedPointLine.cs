/*
 * Holds a list of polar plot values together with an end style that starts as Closed and can be
 * changed at any time; Values returns the live list, so callers add values to it directly.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.Charting.PolarPlot
{
    public class ComplexPolarPlotCurvedPointLine
    {
        public enum EndDrawingStyle  {  Open, Closed };
        public enum ValueDrawingStyle { Connected, Points };
        private List<PolarPlotValue> values;
        private EndDrawingStyle endStyle = EndDrawingStyle.Closed;

        public ComplexPolarPlotCurvedPointLine()
        {
            values = new List<PolarPlotValue>();
        }

        public List<PolarPlotValue> Values
        {
            get { return values; }
        }

        public EndDrawingStyle EndStyle
        {
            get { return endStyle; }
            set { endStyle = value; }
        }
    }
}
