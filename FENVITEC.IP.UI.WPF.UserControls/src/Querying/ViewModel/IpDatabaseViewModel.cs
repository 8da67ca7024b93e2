/*
 * Tree node for one IpDatabase whose children are its wells. LoadChildren fetches them through the
 * main window model's RunQuery, stores them on the entity and wraps each one as a WellViewModel
 * with this node as parent.
 */
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    public class IpDatabaseViewModel : TreeViewItemViewModel
    {
        readonly IpDatabase _database;

        public IpDatabaseViewModel(IpDatabase database, MainWindowViewModel mainWindowViewModel): base(database, null, true)
        {
            _database = database;
            this.MainWindowViewModel = mainWindowViewModel;
        }

        public IpDatabase IpDatabase
        {
            get { return _database; }
        }

        public MainWindowViewModel MainWindowViewModel { get; set; }

        protected override void LoadChildren()
        {
            try
            {
                IsThinking = true;
                IpDatabase.Wells = MainWindowViewModel.RunQuery<Well, IpDatabase>(IpDatabase);
            }
            finally
            {
                // Runs in finally so the busy flag is cleared even when the query throws. The
                // exception then propagates and no children are added.
                IsThinking = false;
            }

            // A null query result adds no children.
            if (IpDatabase.Wells != null)
                foreach (Well well in IpDatabase.Wells)
                    Children.Add(new WellViewModel(well, this));
        }

    }
}
