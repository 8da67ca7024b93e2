/*
 * Page code-behind that lets its caller give three named child elements separate data contexts, so
 * each part binds to its own object. A DataContext set on a child overrides the one it would
 * otherwise inherit from the page.
 */
using System.Windows.Controls;

namespace FENVITEC.IP.UI.WPF.UserControls.DatabaseOptions.View
{
    /// <summary>The database options page: the database's path and its two primary well identifier choices.</summary>
    public partial class DatabaseOptionsMainView : UserControl
    {
        public DatabaseOptionsMainView()
        {
            InitializeComponent();
        }

        public void SetMainViewDataContext(object dataContext)
        {
            DatabasePathPanel.DataContext = dataContext;
        }

        public void SetGlobalPwiDataContext(object dataContext)
        {
            GlobalPrimaryWellIdentifierOptionsView.DataContext = dataContext;
        }

        public void SetCurrentDatabasePwiDataContext(object dataContext)
        {
            CurrentDbPrimaryWellIdentifierOptionsView.DataContext = dataContext;
        }
    }
}
