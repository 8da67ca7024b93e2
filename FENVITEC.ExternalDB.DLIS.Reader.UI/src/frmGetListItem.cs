using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	/// <summary>Asks for one value from a list (a load set, curve type or unit), or a new one where allowed.</summary>
	public class frmGetListItem : Form
	{
		readonly ComboBox cbValue = new ComboBox();

		frmGetListItem(string caption, string prompt, List<string> items, bool allowNew, string initialValue)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(260, 90);

			var label = new Label { Text = prompt, Location = new Point(10, 10), AutoSize = true };
			cbValue.Location = new Point(10, 30);
			cbValue.Width = 240;
			cbValue.DropDownStyle = allowNew ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			cbValue.Items.AddRange(items.ToArray());
			if (allowNew)
				cbValue.Text = initialValue;
			else
				cbValue.SelectedItem = initialValue;

			var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(94, 60) };
			var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(175, 60) };
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { label, cbValue, btnOK, btnCancel });
		}

		/// <summary>Shows the list with initialValue chosen; true, with the value chosen or typed, on OK.</summary>
		public static bool GetValue(string caption, string prompt, List<string> items, bool allowNew, string initialValue, ref string value)
		{
			using (var form = new frmGetListItem(caption, prompt, items, allowNew, initialValue))
			{
				if (form.ShowDialog() != DialogResult.OK)
					return false;
				value = form.cbValue.Text;
				return true;
			}
		}
	}
}
