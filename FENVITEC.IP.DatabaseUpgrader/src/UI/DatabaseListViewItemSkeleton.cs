/*
 * List view row bound to a package database. Setting Database stores it and calls the abstract
 * Update, which derived rows implement. The base constructor calls Update before any derived
 * constructor body runs, so Update must cope with derived fields still at their defaults.
 */
using System.Windows.Forms;

using FENVITEC.IP.DatabaseUpgrader.Upgrade;

namespace FENVITEC.IP.DatabaseUpgrader.UI {
    abstract class DatabaseListViewItemSkeleton : ListViewItem {
        
        #region Member Variables

        private PackageDatabase database;

        #endregion

        #region Constructors

        public DatabaseListViewItemSkeleton( PackageDatabase database ) {
            Database = database;
        }

        #endregion

        #region Properties

        public PackageDatabase Database {
            get { return database; }
            set {
                database = value;
                Update();
            }
        }

        #endregion

        #region Methods

        public abstract void Update();

        #endregion
    }
}
