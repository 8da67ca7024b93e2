using System.Windows.Forms;

namespace FENVITEC.IP.Charting.TernaryPlot.Helpers
{
    /// <summary>
    /// Shows a modal error box only on invalid input and hands the flag back, so callers can test
    /// and report in one expression.
    /// </summary>
    public class TernaryPlotUIHelper
    {
        /// <summary>
        /// Validates the field.
        /// </summary>
        /// <param name="isValid">if set to <c>true</c> [is valid].</param>
        /// <param name="caption">The caption.</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public static bool ShowMsgIfInvalid(bool isValid, string caption, string message)
        {
            if (!isValid)
            {
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Returns the input flag unchanged, whether or not a message was shown.
            return isValid;
        }
    }
}
