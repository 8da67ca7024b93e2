/*
 * Keeps the list a database browser binds to. Init wraps each IpDatabase in an IpDatabaseViewModel
 * that shares the MainWindowViewModel given to the constructor. SelectedEntity holds whatever item
 * the view reports as selected, and both properties raise change notifications.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using FENVITEC.IP.Database.Entities.Model;
using Microsoft.Practices.Prism.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    public class BrowserViewModel : NotificationObject
    {
        private ObservableCollection<IpDatabaseViewModel> _databaseViewModelCollection;
        private object _selectedEntity;
        /// <summary>
        /// Passed to every IpDatabaseViewModel that Init builds, so all nodes run their queries
        /// through this one main window model.
        /// </summary>
        private MainWindowViewModel _mainWindowViewModel;

        public BrowserViewModel(MainWindowViewModel mainWindowViewModel)
        {
            _mainWindowViewModel = mainWindowViewModel;
        }

        public ObservableCollection<IpDatabaseViewModel> DatabaseViewModelCollection
        {
            get
            {
                // Created on first read so Init and bindings never see null. Clear and Add notify
                // through the collection itself, and only replacing the whole collection through
                // the setter raises PropertyChanged.
                if (_databaseViewModelCollection == null)
                    _databaseViewModelCollection = new ObservableCollection<IpDatabaseViewModel>();
                return _databaseViewModelCollection;
            }
            set
            {
                _databaseViewModelCollection = value;
                RaisePropertyChanged(() => DatabaseViewModelCollection);
            }
        }

        public object SelectedEntity
        {
            get { return _selectedEntity; }
            set
            {
                _selectedEntity = value;
                RaisePropertyChanged(() => SelectedEntity);
            }
        }

        public void Init(ICollection<IpDatabase> databaseCollection)
        {
            DatabaseViewModelCollection.Clear();
            // Clear has already run, so a null input leaves an empty list instead of throwing.
            if (databaseCollection == null)
                return;
            foreach (IpDatabase database in databaseCollection)
                DatabaseViewModelCollection.Add(new IpDatabaseViewModel(database, _mainWindowViewModel));
        }

    }
}
