using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Setup
{
    /// <summary>
    /// The wait box's label and progress bar (Waitmes.TWaitMessage) under the names of the VCL
    /// controls they stand for: TLabel.Caption, TProgressBar.Max and TProgressBar.Position.
    /// </summary>
    internal static class WaitMessageMembers
    {
        extension(Label label)
        {
            public string Caption
            {
                get => label.Text;
                set => label.Text = value;
            }
        }

        extension(ProgressBar progressBar)
        {
            public int Max
            {
                get => progressBar.Maximum;
                set => progressBar.Maximum = value;
            }

            /// <summary>The bar's value, kept within its range.</summary>
            public int Position
            {
                get => progressBar.Value;
                set => progressBar.Value = System.Math.Max(progressBar.Minimum, System.Math.Min(progressBar.Maximum, value));
            }
        }
    }
}
