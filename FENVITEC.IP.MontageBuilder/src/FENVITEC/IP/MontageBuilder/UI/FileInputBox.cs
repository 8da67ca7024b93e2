using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.MontageBuilder.UI
{
	/// <summary>
	/// Asks for a file name or link, typed in or chosen with the file dialog given. Output is the
	/// text confirmed with OK, or the starting text otherwise.
	/// </summary>
	public class FileInputBox : Form
	{
		private readonly FileDialog FDialog;
		private readonly TextBox edInput;
		private readonly string FDefault;

		/// <summary>A left or top of -1 centres the box on its owner.</summary>
		public FileInputBox(FileDialog dialog, string prompt, string title, string defaultValue, int left, int top)
		{
			FDialog = dialog;
			FDefault = defaultValue;
			var label = new Label { Text = prompt, Location = new Point(8, 8), Size = new Size(376, 32) };
			edInput = new TextBox { Text = defaultValue, Location = new Point(8, 44), Size = new Size(296, 20) };
			var browse = new Button { Text = "Browse...", Location = new Point(312, 42), Size = new Size(75, 23) };
			browse.Click += new EventHandler(this.Browse);
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(232, 76), Size = new Size(75, 23) };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(312, 76), Size = new Size(75, 23) };
			Controls.AddRange(new Control[] { label, edInput, browse, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new Size(396, 108);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			Text = title;
			if (left == -1 || top == -1)
				StartPosition = FormStartPosition.CenterParent;
			else
			{
				StartPosition = FormStartPosition.Manual;
				Location = new Point(left, top);
			}
		}

		public string Output
		{
			get { return DialogResult == DialogResult.OK ? edInput.Text : FDefault; }
		}

		private void Browse(object sender, EventArgs e)
		{
			FDialog.FileName = edInput.Text;
			if (FDialog.ShowDialog(this) == DialogResult.OK)
				edInput.Text = FDialog.FileName;
		}
	}
}
