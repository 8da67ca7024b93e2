using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	/// <summary>Asks how a curve of the load queue is to be loaded: as it is, as an array, as averages, split by its third dimension, or not at all.</summary>
	public class frmCurveLoadOptions : Form
	{
		readonly List<RadioButton> choices = new List<RadioButton>();

		frmCurveLoadOptions(LoadItem item)
		{
			Text = "Curve Load Options - " + item.CurveData.Name;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			int y = 10;
			addChoice("Load", LoadAction.LoadCurve, item.Action, ref y);
			addChoice("Load as array", LoadAction.LoadCurveAsArray, item.Action, ref y);
			addChoice("Load as averages", LoadAction.LoadCurveAsAverages, item.Action, ref y);
			if (item.CurveData.Data.Dimensions.Count > 2)
				addChoice("Split by Dimension", LoadAction.SplitByDimension, item.Action, ref y);
			addChoice("Don't load", LoadAction.DoNotLoadCurve, item.Action, ref y);

			var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(44, y + 5) };
			var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(125, y + 5) };
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			ClientSize = new Size(210, y + 38);
		}

		void addChoice(string caption, LoadAction action, LoadAction current, ref int y)
		{
			var rb = new RadioButton { Text = caption, Tag = action, Checked = action == current, Location = new Point(15, y), AutoSize = true };
			choices.Add(rb);
			Controls.Add(rb);
			y += 24;
		}

		/// <summary>The load action chosen for the item; its current action when the user cancels.</summary>
		public static LoadAction Display(LoadItem item)
		{
			using (var form = new frmCurveLoadOptions(item))
			{
				if (form.ShowDialog() == DialogResult.OK)
					foreach (RadioButton rb in form.choices)
						if (rb.Checked)
							return (LoadAction)rb.Tag;
				return item.Action;
			}
		}
	}
}
