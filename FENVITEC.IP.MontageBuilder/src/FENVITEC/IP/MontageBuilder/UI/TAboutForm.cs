/*
 * A fixed-size About dialog, centred on its owner, that shows the application's long name followed
 * by "MontageBuilder" and the running application's product version, with one OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.MontageBuilder.UI
{
	/// <summary>The program's name and version.</summary>
	public class TAboutForm : Form
	{
		public TAboutForm()
		{
			var name = new Label { Text = IpResources.ApplicationLongName + " MontageBuilder", Location = new Point(16, 16), Size = new Size(256, 20) };
			var version = new Label { Text = "Version " + Application.ProductVersion, Location = new Point(16, 40), Size = new Size(256, 20) };
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(104, 72), Size = new Size(75, 23) };
			Controls.AddRange(new Control[] { name, version, ok });
			AcceptButton = ok;
			// OK is both accept and cancel button, so Enter and Escape both close the dialog.
			CancelButton = ok;
			ClientSize = new Size(288, 108);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "About MontageBuilder";
		}
	}
}
