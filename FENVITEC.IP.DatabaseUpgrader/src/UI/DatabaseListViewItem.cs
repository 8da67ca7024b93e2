/*
 * Shows one PackageDatabase as a checkable list view row. Update rebuilds the row from the
 * database each time it is called: the check box follows IsEnabled, the item text is the path, and
 * two Yes/No columns show the backup and up-to-date-wells flags. A status column and icon come
 * last, in that order.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP.DatabaseUpgrader.Upgrade;
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'UserPreferenceCategory.Color' is unsupported on: 'ios', 'maccatalyst', 'tvos'

namespace FENVITEC.IP.DatabaseUpgrader.UI
{
    class DatabaseListViewItem : DatabaseListViewItemSkeleton
    {
        /// <summary>
        /// Positions in the owning list view's image list. The valid icon is expected first and the
        /// invalid icon second.
        /// </summary>
        private const int validIconIndex = 0;
        private const int invalidIconIndex = 1;

        public DatabaseListViewItem(PackageDatabase database) : base(database) { }

        public override void Update()
        {
            // Update appends its columns, so clearing first keeps repeated calls from stacking
            // duplicate columns.
            this.SubItems.Clear();
            this.Checked = this.Database.IsEnabled;
            this.Text = this.Database.Path;
            if (this.Database.BackupFiles)
                this.SubItems.Add("Yes");
            else
                this.SubItems.Add("No");
            if (this.Database.SaveUpToDateWells)
                this.SubItems.Add("Yes");
            else
                this.SubItems.Add("No");
            // Only these three states are marked invalid. Any other state, including one added to
            // the enum later, shows as "Valid" with icon 0.
            switch (this.Database.Status)
            {
                case PackageDatabaseState.NotFound:
                    this.SubItems.Add("Path not found");
                    this.ImageIndex = invalidIconIndex;
                    break;
                case PackageDatabaseState.NoWells:
                    this.SubItems.Add("No well files");
                    this.ImageIndex = invalidIconIndex;
                    break;
                case PackageDatabaseState.IsBackup:
                    this.SubItems.Add("Is a backup");
                    this.ImageIndex = invalidIconIndex;
                    break;
                default:
                    this.SubItems.Add("Valid");
                    this.ImageIndex = validIconIndex;
                    break;
            }
        }
    }
}
