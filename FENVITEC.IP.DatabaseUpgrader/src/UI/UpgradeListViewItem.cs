/*
 * List row for one database's upgrade. It shows the database path, a status text with an icon, and
 * an error count. Setting Action or Database rebuilds the row, but setting Progress or Errors does
 * not. Set those two before Action so they appear. Every rebuild adds exactly two columns, status
 * and error count.
 */
using FENVITEC.IP.DatabaseUpgrader.Upgrade;
using System;
using System.Windows.Forms;

namespace FENVITEC.IP.DatabaseUpgrader.UI {
    class UpgradeListViewItem : DatabaseListViewItemSkeleton {

        #region Constants

        /// <summary>
        /// -1 clears the image. The other values are positions in the list view's image list.
        /// </summary>
        private const int noIconIndex = -1;
        private const int upgradingIconIndex = 0;
        private const int finishedIconIndex = 1;
        private const int finishedWithErrorIconIndex = 2;
        private const int cancelledIconIndex = 3;
        private const int failedIconIndex = 4;

        #endregion

        #region Member Variables

        private DatabaseUpgradeAction action;

        #endregion

        #region Constructors

        /// <summary>
        /// The base constructor triggers Update while Action is at its default, Progress is 0 and
        /// Errors is null.
        /// </summary>
        public UpgradeListViewItem( PackageDatabase database )
            : base( database ) {
        }

        #endregion

        #region Properties

        public DatabaseUpgradeAction Action {
            get { return action; }
            set {
                action = value;
                Update();
            }
        }

        /// <summary>
        /// A fraction scaled by 100 for display, so 0.456 shows as "Upgrading: 46%". The value
        /// double.MinValue means no progress has been reported yet.
        /// </summary>
        public double Progress { get; set; }

        public ProgressDatabaseErrors Errors { get; set; }

        #endregion

        #region Methods

        public override void Update() {

            // Clear state
            SubItems.Clear();

            // Display latest state and progress if updating
            Text = Database.Path;
            if ( Action == DatabaseUpgradeAction.BackingUp ) {
                ImageIndex = upgradingIconIndex;
                SubItems.Add( "Backing up..." );
                EnsureVisible();

            } else if ( Action == DatabaseUpgradeAction.Upgrading ) {
                ImageIndex = upgradingIconIndex;
                
                // If progress reported
                if ( Progress != double.MinValue ) {
                    SubItems.Add( string.Format( "Upgrading: {0:0}%", Progress * 100 ) );
                
                // Otherwise
                } else {
                    SubItems.Add( "Connecting..." );
                }
                
                EnsureVisible();

            } else if ( Action == DatabaseUpgradeAction.Finished ) {
                // A finished row gets the error icon variant only when at least one error was
                // counted.
                if ( ( Errors == null ) || ( Errors.TotalCount == 0 ) ) {
                    ImageIndex = finishedIconIndex;
                } else {
                    ImageIndex = finishedWithErrorIconIndex;
                }
                SubItems.Add( "Finished" );
                EnsureVisible();

            } else if ( Action == DatabaseUpgradeAction.Cancelled ) {
                ImageIndex = cancelledIconIndex;
                
                // Display progress, never below zero
                double progress = Progress * 100;
                // The sentinel double.MinValue times 100 is hugely negative, so a cancel before
                // any progress shows "Stopped at 0%".
                if ( progress < 0 ) {
                    progress = 0;
                }
                SubItems.Add( string.Format( "Stopped at {0:0}%", progress ) );
                EnsureVisible();
            
            } else if ( Action == DatabaseUpgradeAction.BackupCancelled ) {
                ImageIndex = cancelledIconIndex;
                SubItems.Add( "Backup stopped" );
                EnsureVisible();
            
            } else if ( Action == DatabaseUpgradeAction.BackupFailed ) {
                ImageIndex = failedIconIndex;
                SubItems.Add( "Backup failed" );
                EnsureVisible();
            
            } else if ( Action == DatabaseUpgradeAction.UpgradeFailed ) {
                ImageIndex = failedIconIndex;
                SubItems.Add( "Upgrade failed" );
                EnsureVisible();

            } else {
                // Any other action, such as the initial default, shows no icon and a blank status
                // and does not scroll the list.
                ImageIndex = noIconIndex;
                SubItems.Add( "" );
            }

            // If errors then display total error count
            if ( ( Errors == null ) || ( Errors.TotalCount == 0 ) ) {
                SubItems.Add( "" );
            } else {
                // The wording follows the count: 1 gives "1 error" and 3 gives "3 errors".
                SubItems.Add( string.Format( "{0} {1}", Errors.TotalCount, ( Errors.TotalCount == 1 ) ? "error" : "errors" ) );
            }
        }

        #endregion
    }
}
