using System;
using System.Windows.Forms;
using FENVITEC.ExternalDB.DLIS.Reader.Controls;

namespace FENVITEC.ExternalDB.DLIS.Reader.Forms
{
    /// <summary>
    /// Browses one logical file: its objects in a tree (DlisViewTree) and the node picked there in
    /// a grid (DlisViewGrid): a list of objects, a frame's channels or one object's attributes.
    /// </summary>
    public class frmDlisBrowser : Form
    {
        private readonly DlisViewTree tree = new DlisViewTree();
        private readonly DlisViewGrid grid = new DlisViewGrid();

        public frmDlisBrowser(LogicalFile file)
        {
            Text = "DLIS Browser - " + ((FENVITEC.IP.ExternalDB.DLIS.Reader.ILogicalFile)file).ID;
            Width = 900;
            Height = 600;
            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            tree.Dock = DockStyle.Fill;
            grid.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(tree);
            split.Panel2.Controls.Add(grid);
            Controls.Add(split);

            tree.ViewMode = TreeViewOptions.SingleFile;
            tree.AddLogicalFile(null, file);
            tree.AfterSelect += delegate(object sender, TreeViewEventArgs e) { grid.Root = e.Node.Tag; };
        }

        public DlisViewTree Tree
        {
            get { return tree; }
        }

        public DlisViewGrid Grid
        {
            get { return grid; }
        }

        /// <summary>Shows the logical file in a browser window until the user closes it.</summary>
        public static void BrowsLogicalFile(LogicalFile file)
        {
            using (frmDlisBrowser browser = new frmDlisBrowser(file))
            {
                browser.ShowDialog();
            }
        }
    }
}
