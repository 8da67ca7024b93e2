/*
 * Display opens the viewer as a modal dialog and disposes it when it closes. The constructor fills
 * the list in a fixed order: backup errors, then database errors, then well errors. It then
 * selects the first row, which fires the selection handler, so the grid shows that error's details
 * at once.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.DatabaseUpgrader.Upgrade;

namespace FENVITEC.IP.DatabaseUpgrader.UI.Errors
{
    /// <summary>
    /// Lists the backup, database and well errors of one database; the details of the selected
    /// error show in the grid below the list.
    /// </summary>
    class ErrorViewer : Form
    {
        /// <summary>
        /// Allows a single selection only; the handler also clears the grid whenever the selected
        /// count is not exactly one.
        /// </summary>
        private readonly ListView errorList = new ListView { Name = "errorList", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
        private readonly PropertyGrid detailGrid = new PropertyGrid { Name = "detailGrid", Dock = DockStyle.Bottom, Height = 220, HelpVisible = false, ToolbarVisible = false };

        private ErrorViewer(string path, ProgressDatabaseErrors errors)
        {
            Text = "Errors - " + path;
            Font = new Font("Segoe UI", 9F);
            ClientSize = new Size(640, 480);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            var images = new ImageList();
            images.Images.Add(Properties.Resources.Error);
            errorList.SmallImageList = images;
            errorList.Columns.Add("Item", 160);
            errorList.Columns.Add("Error", 460);
            // Attached before any rows are added, so that selecting the first row below fills the
            // detail grid.
            errorList.SelectedIndexChanged += errorList_SelectedIndexChanged;
            Controls.Add(errorList);
            Controls.Add(detailGrid);

            foreach (Exception exception in errors.BackupErrors)
            {
                errorList.Items.Add(new ErrorListViewItem(ErrorType.Backup, exception));
            }
            foreach (Exception exception in errors.DatabaseErrors)
            {
                errorList.Items.Add(new ErrorListViewItem(ErrorType.Database, exception));
            }
            // Wells with a null error are left out, and the rest are ordered by key, so keys 7 and
            // 3 list as 3 then 7.
            foreach (var wellError in errors.WellErrors.Where(w => w.Value != null).OrderBy(w => w.Key))
            {
                string wellName;
                // A key missing from WellNames leaves wellName null.
                errors.WellNames.TryGetValue(wellError.Key, out wellName);
                errorList.Items.Add(new ErrorListViewItem(wellName, wellError.Value));
            }

            // An empty list has no first row to select.
            if (errorList.Items.Count > 0)
            {
                errorList.Items[0].Selected = true;
            }
        }

        public static void Display(string path, ProgressDatabaseErrors errors)
        {
            using (var form = new ErrorViewer(path, errors))
            {
                form.ShowDialog();
            }
        }

        private void errorList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection, or a row that is not an ErrorListViewItem, gives null and empties the
            // grid.
            var item = errorList.SelectedItems.Count == 1 ? errorList.SelectedItems[0] as ErrorListViewItem : null;
            detailGrid.SelectedObject = item == null ? null : new ErrorWrapper(item.Exception);
        }
    }
}
