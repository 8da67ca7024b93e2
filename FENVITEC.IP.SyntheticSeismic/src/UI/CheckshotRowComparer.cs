/*
 * Orders grid rows by the number in one column's text, putting rows whose cell parses before rows
 * whose cell does not.
 */
using System.Collections;
using System.Windows.Forms;

namespace FENVITEC.IP.SyntheticSeismic.UI
{
    public class CheckshotRowComparer : IComparer
    {
        private int colIndex;
        public CheckshotRowComparer(int colIndex)
        {
            this.colIndex = colIndex;
        }
        public int Compare(object x, object y)
        {
            double xValue;
            // A cell value that is not a string becomes null through the cast and counts as
            // unparsed.
            bool xParsed = double.TryParse((x as DataGridViewRow).Cells[colIndex].Value as string, out xValue);
            double yValue;
            bool yParsed = double.TryParse((y as DataGridViewRow).Cells[colIndex].Value as string, out yValue);
            if (xParsed && yParsed)
            {
                return xValue.CompareTo(yValue);
            }
            else
            {
                // If only x parsed, the result is 0 - 1 = -1 and x sorts first; if neither parsed,
                // the result is 0.
                return (yParsed ? 1 : 0) - (xParsed ? 1 : 0);
            }
        }
    }
}
