using System;
using System.Windows.Forms;

namespace FENVITEC.IP.MontageBuilder.UI.Controls
{
	/// <summary>
	/// A tree of names to choose one from, with the chosen name's path shown above it.
	/// </summary>
	public class TComboTreeView : UserControl
	{
		private readonly TextBox FChosen = new TextBox();
		private readonly TreeView FTreeView = new TreeView();

		public event EventHandler SelectedNodeChanged;

		public TComboTreeView()
		{
			FChosen.ReadOnly = true;
			FChosen.Dock = DockStyle.Top;
			FTreeView.Dock = DockStyle.Fill;
			FTreeView.PathSeparator = ".";
			FTreeView.HideSelection = false;
			FTreeView.AfterSelect += TreeView_AfterSelect;
			Controls.Add(FTreeView);
			Controls.Add(FChosen);
		}

		public TreeView TheTreeView
		{
			get { return FTreeView; }
		}

		/// <summary>The path of the chosen node, its names joined by dots.</summary>
		public override string Text
		{
			get { return FChosen.Text; }
			set { FChosen.Text = value; }
		}

		private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			FChosen.Text = e.Node.FullPath;
			if (SelectedNodeChanged != null)
				SelectedNodeChanged(this, EventArgs.Empty);
		}
	}
}
