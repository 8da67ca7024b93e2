/*
 * Runs the query screen. The user builds a list of filter terms, and this view model runs them
 * against the database chosen in the settings panel, then passes the matching top-level database
 * entities to the browser panel. The browser, gather and settings view models and the term list
 * are created when first read, and each is given this instance so it can call back into it. The
 * term list is never left empty after a load or clear. It is saved to an XML file whose path is
 * kept in application settings and reloaded from that path at construction. Init must run after
 * the settings panel view model exists, because it reads the backing field directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Win32;
using FENVITEC.IP.Database.Entities;
using FENVITEC.IP.Database.Entities.Model;
using FENVITEC.IP.Database.Entities.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.WPF.UserControls.Properties;
using FENVITEC.IP.UI.WPF.UserControls.Querying.View;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    /// <summary>
    /// Base class supplies RaisePropertyChanged, which every settable property calls so WPF
    /// bindings refresh.
    /// </summary>
    public class MainWindowViewModel : NotificationObject
    {
        #region Fields
        /// <summary>
        /// Backing fields are null until the matching property getter first creates a default
        /// instance.
        /// </summary>
        private EntityFrameworkStructure _structure = null;
        private QueryTerms _queryTerms = null;
        private ObservableCollection<string> _sqlQueries = null;
        private string _sql = null;
        private BrowserViewModel _browserViewModel = null;
        private GatherPanelViewModel _gatherPanelViewModel = null;
        private SettingsPanelViewModel _settingsPanelViewModel = null;
        private Exception _queryException = null;

        #endregion

        #region Constructors

        public MainWindowViewModel()
        {
            // Exceptions from command setup or filter loading are swallowed here, so construction
            // itself does not throw.
            try
            {

            InitializeCommands();

            //open filters
            if (!string.IsNullOrWhiteSpace(Settings.Default.Query_CurrentFiltersFile))
            {
                // Reloads the filter file remembered from an earlier save or open. That overload
                // also guarantees at least one term.
                OpenQueryTerms(Settings.Default.Query_CurrentFiltersFile);
            }

            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Command properties are bound by the view and assigned once, in InitializeCommands.
        /// </summary>
        public DelegateCommand RunQueryCommand { get; private set; }

        public DelegateCommand ShowSqlCommand { get; private set; }

        public DelegateCommand ShowErrorsCommand { get; private set; }

        public DelegateCommand ClearFiltersCommand { get; private set; }

        public DelegateCommand SaveDatabaseCommand { get; private set; }

        public DelegateCommand SaveWellListCommand { get; private set; }

        public DelegateCommand ShowWellMapCommand { get; private set; }

        public DelegateCommand ShowHelpCommand { get; private set; }

        public DelegateCommand GatherCommand { get; private set; }

        public DelegateCommand SaveSettingsCommand { get; private set; }

        public DelegateCommand SaveQueryTermsCommand { get; private set; }

        public DelegateCommand SaveAsQueryTermsCommand { get; private set; }

        public DelegateCommand OpenQueryTermsCommand { get; private set; }

        #endregion

        #region Public Properties

        public QueryTerms QueryTerms
        {
            get
            {
                // The first read seeds one blank term so the filter grid always has an editable
                // row. The term receives this instance so its row commands can call AddRow and
                // RemoveRow.
                if (_queryTerms == null)
                {
                    _queryTerms = new QueryTerms();

                    QueryTerm term = new QueryTerm(this);
                    _queryTerms.Add(term);

                }
                return _queryTerms;
            }

            set
            {
                _queryTerms = value;
                this.RaisePropertyChanged(() => this.QueryTerms);
            }
        }

        public EntityFrameworkStructure EntityFrameworkStructure
        {
            get
            {
                if (_structure == null)
                {
                    // The structure is built from the IpDatabase entity type on first use.
                    _structure = new EntityFrameworkStructure(typeof(IpDatabase));
                }
                return _structure;
            }

            set
            {
                _structure = value;
                this.RaisePropertyChanged(() => this.EntityFrameworkStructure);
            }
        }

        public ObservableCollection<string> SqlQueries
        {
            get
            {
                if (_sqlQueries == null)
                {
                    _sqlQueries = new ObservableCollection<string>();
                }
                return _sqlQueries;
            }
            set
            {
                _sqlQueries = value;
                RaisePropertyChanged(() => SqlQueries);
            }
        }

        public string Sql
        {
            get { return _sql; }
            set { _sql = value;
                RaisePropertyChanged(() => Sql);
            }
        }

        public BrowserViewModel BrowserViewModel
        {
            get
            {
                if (_browserViewModel == null)
                {
                    _browserViewModel = new BrowserViewModel(this);
                }
                return _browserViewModel;
            }

            set
            {
                _browserViewModel = value;
                RaisePropertyChanged(() => BrowserViewModel);
            }
        }

        public GatherPanelViewModel GatherPanelViewModel
        {
            get
            {
                if (_gatherPanelViewModel == null)
                {
                    _gatherPanelViewModel = new GatherPanelViewModel(this);
                }

                return _gatherPanelViewModel;
            }

            set
            {
                _gatherPanelViewModel = value;
                RaisePropertyChanged(() => GatherPanelViewModel);
            }
        }

        public SettingsPanelViewModel SettingsPanelViewModel
        {
            get
            {
                if (_settingsPanelViewModel == null)
                {
                    _settingsPanelViewModel = new SettingsPanelViewModel(this);
                }
                return _settingsPanelViewModel;
            }

            set
            {
                _settingsPanelViewModel = value;
                RaisePropertyChanged(() => SettingsPanelViewModel);
            }
        }

        public Exception QueryException
        {
            get { return _queryException; }
            // Raises both notifications because QueryExceptionMessage is derived from this value.
            set
            {
                _queryException = value;
                RaisePropertyChanged(() => QueryException);
                RaisePropertyChanged(() => QueryExceptionMessage);
            }
        }

        public string QueryExceptionMessage
        {
            // Exception.ToString gives the type, message and stack trace, not just the message.
            get { return QueryException == null ? null : QueryException.ToString(); }
        }

        public int InitialTabIndex
        {
            // Returns tab index 2 when no connection settings exist yet, otherwise index 0.
            get
            {
                if (SettingsPanelViewModel.ConnectionSettings == null)
                {
                    return 2;
                }
                return 0;
            }
        }

        #endregion

        #region Private Methods

        #region Commands

        private void SettingsPanelViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only connection changes trigger the encryption check and reload. Other settings
            // property changes are ignored.
            if (e.PropertyName == "ConnectionSettings")
            {
                CheckDatabaseIsEncrypted();
            }
        }

        /// <summary>
        /// Prism re-evaluates each can-execute predicate only when RaiseCanExecuteChanged is
        /// called. KickCommands does that for the run command and the row commands.
        /// </summary>
        private void InitializeCommands()
        {
            RunQueryCommand = new DelegateCommand(RunQuery, CanRunQuery);
            ShowSqlCommand = new DelegateCommand(ShowSql, CanShowSql);
            ShowErrorsCommand = new DelegateCommand(ShowErrors, CanShowErrors);
            ClearFiltersCommand = new DelegateCommand(ClearFilters, CanClearFilters);
            SaveDatabaseCommand = new DelegateCommand(SaveDatabase, CanSaveDatabase);
            SaveWellListCommand = new DelegateCommand(SaveWellList, CanSaveWellList);
            ShowWellMapCommand = new DelegateCommand(ShowWellMap, () => true);
            ShowHelpCommand = new DelegateCommand(ShowHelp, () => true);
            
            SaveSettingsCommand = new DelegateCommand(SaveSettings, () => true);
            SaveQueryTermsCommand = new DelegateCommand(SaveQueryTerms, () => true);
            SaveAsQueryTermsCommand = new DelegateCommand(SaveAsQueryTerms, () => true);
            OpenQueryTermsCommand = new DelegateCommand(OpenQueryTerms, () => true);
            
            
        }

        /// <summary>
        /// Execute queries
        /// </summary>
        public void RunQuery()
        {
            // A null parent asks for the top-level IpDatabase entities. The browser is then
            // rebuilt from them.
            var iPDatabases = RunQuery<IpDatabase, object>(null);
            this.BrowserViewModel.Init(iPDatabases);
        }

        /// <summary>
        /// Execute queries
        /// </summary>
        public ICollection<T> RunQuery<T, P>(P parentEntity) where T : class
        {
            // A fresh QueryService is bound to the current connection settings on every call, so a
            // changed connection takes effect at once.
            SqlQueryHelper helper = new SqlQueryHelper();

            QueryService service = new QueryService();
            service.ConnectionSettings = this.SettingsPanelViewModel.ConnectionSettings;

            System.Exception queryException;
            List<string> newQueries = new List<string>();

            // The helper receives the current terms, typeof(Well), and a new list to fill with the
            // SQL it generates.
            var result = helper.PerformQuery<T>(service, parentEntity, typeof(Well), QueryTerms, newQueries, false, out queryException);

            // Errors are reported through this property rather than thrown. A null out value
            // clears the previous error display.
            this.QueryException = queryException;

            // Replaces the shown SQL with this call's queries. Sql ends as the last one. For
            // example, three generated queries leave three list entries with Sql set to the third.
            // If no query is generated, Sql keeps its old value.
            SqlQueries.Clear();

            foreach (var query in newQueries)
            {
                SqlQueries.Add(query);
                Sql = query;
            }

            // The result can be null, so callers such as SaveWellList check for it.
            return result;
        }

        /// <summary>
        /// Performs initial UI load.
        /// Should be run after INotifyPropertyChanged bindings have been attached.
        /// </summary>
        public void Init()
        {
            // Each call adds another handler, so Init should run once. Otherwise every connection
            // change would repeat the check and reload.
            _settingsPanelViewModel.PropertyChanged += SettingsPanelViewModel_PropertyChanged;

            CheckDatabaseIsEncrypted();
        }

        /// <summary>
        /// Loading is skipped only when the file exists, is SQL Server Compact, is unencrypted, and
        /// the upgrade is declined or fails. Missing files and other connection types go straight
        /// to loading. Because of short-circuit evaluation, the upgrade prompt appears only when
        /// the first three conditions hold.
        /// </summary>
        private void CheckDatabaseIsEncrypted()
        {
            if (SettingsPanelViewModel.ConnectionSettings == null)
            {
                return;
            }

            QueryService service = new QueryService();
            service.ConnectionSettings = this.SettingsPanelViewModel.ConnectionSettings;
            if (System.IO.File.Exists(service.ConnectionSettings.Location)
                && service.ConnectionSettings.GetConnectionType() == MetadataConnectionType.MicrosoftSqlCompactEdition
                && !service.ConnectionSettings.IsDatabaseEncrypted() && !UpgradeDatabase(service))
                return;

            LoadTopLevelEntities();
        }

        /// <summary>
        /// Unlike RunQuery, this passes SqlQueries itself to the helper without clearing it first.
        /// The browser is reinitialised only on a non-null result, so a failed load leaves its
        /// previous contents.
        /// </summary>
        private void LoadTopLevelEntities()
        {
            QueryService service = new QueryService();
            service.ConnectionSettings = this.SettingsPanelViewModel.ConnectionSettings;

            SqlQueryHelper helper = new SqlQueryHelper();

            Exception queryException;
            ICollection<IpDatabase> result = helper.PerformQuery<IpDatabase>(service, null, typeof(Well), QueryTerms, SqlQueries, false, out queryException);
            this.QueryException = queryException;

            if (result != null)
            {
                this.BrowserViewModel.Init(result);
            }
        }

        /// <summary>
        /// Returns true only when the user picks OK and the password is applied. Cancel or failure
        /// returns false, which stops the caller's load.
        /// </summary>
        private bool UpgradeDatabase(QueryService service)
        {
            MessageBoxResult result = System.Windows.MessageBox.Show("The database needs to be upgraded. Shall we do this now? (Please ensure no other users are using the database)", "Upgrade Database", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);

            if (result == MessageBoxResult.Cancel)
            {
                return false;
            }

            bool success = service.ApplyPasswordToExistingDatabase();

            if (!success)
            {
                System.Windows.MessageBox.Show("Failed to upgrade the database", "Upgrade Database", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            System.Windows.MessageBox.Show("Successfully upgraded the database", "Upgrade Database", MessageBoxButton.OK, MessageBoxImage.Information);

            return true;
        }

        public void ShowSql()
        {
        }

        public void ShowErrors()
        {
        }

        /// <summary>
        /// Re-adds one blank term after clearing, keeping the grid non-empty.
        /// </summary>
        public void ClearFilters()
        {
            QueryTerms.Clear();
            QueryTerms.Add(new QueryTerm(this));
        }

        public void SaveDatabase()
        {
        }

        /// <summary>
        /// Save the list of wells from the current well query
        /// </summary>
        public void SaveWellList()
        {
            // Runs the top-level query, then one well query per database with that database as
            // parent. Each RunQuery call replaces SqlQueries, Sql and QueryException. For example,
            // two databases mean three queries, and the display afterwards shows the second well
            // query.
            List<IWellData> wellDataList = new List<IWellData>();

            var iPDatabase = RunQuery<IpDatabase, object>(null);
            if (iPDatabase == null)
            {
                return;
            }

            foreach (var database in iPDatabase)
            {
                var wells = RunQuery<Well, IpDatabase>(database);
                // Each well becomes WellMapData and is cast to IWellData to match the list the
                // mapping service takes.
                wellDataList.AddRange(
                    wells.Select(w => new WellMapData(w.WellNumber, w.Name, true)).Cast<IWellData>());
            }

            ServiceContainer.Instance.GetService<IMappingUIService>().SaveWellList(wellDataList);
        }

        /// <summary>
        /// Show the wells from the current well query on a map
        /// </summary>
        public void ShowWellMap()
        {
            // Uses the same two-level query as SaveWellList, but each entry also carries the UTM
            // zone and X/Y position so the wells can be plotted.
            List<IWellMapData> wellMapDataList = new List<IWellMapData>();

            var iPDatabase = RunQuery<IpDatabase, object>(null);
            if (iPDatabase == null)
            {
                return;
            }

            foreach (var database in iPDatabase)
            {
                var wells = RunQuery<Well, IpDatabase>(database);
                foreach (var w in wells)
                {
                    var wellMapData = new WellMapData(
                        w.WellNumber,
                        w.Name,
                        true,
                        w.UTMZone,
                        w.PositionX,
                        w.PositionY);
                    wellMapDataList.Add(wellMapData);
                }
            }

            ServiceContainer.Instance.GetService<IMappingUIService>().ShowWellMap(wellMapDataList);
        }

        private void ShowHelp()
        {
            var helpService = ServiceContainer.Instance.GetService<IShowHelp>();
            helpService.Display(2901);
        }

        public void SaveSettings()
        {
            // Reading these properties creates either panel first if it has not been shown yet.
            GatherPanelViewModel.SaveSettings();
            SettingsPanelViewModel.SaveSettings();
        }

        public void SaveQueryTerms()
        {
            // With no remembered file, falls back to the Save As dialog so the user picks a
            // location.
            if (string.IsNullOrWhiteSpace(Settings.Default.Query_CurrentFiltersFile))
            {
                SaveAsQueryTerms();
                return;
            }
            SaveQueryTerms(Settings.Default.Query_CurrentFiltersFile);

        }

        public void SaveAsQueryTerms()
        {
            SaveFileDialog dialog = new SaveFileDialog();

            // Without a remembered file, the dialog suggests QueryTerms.xml in the directory the
            // file-path service resolves for an empty relative path.
            if (string.IsNullOrWhiteSpace(Settings.Default.Query_CurrentFiltersFile))
            {
                //default filename
                dialog.FileName = System.IO.Path.Combine(ServiceContainer.Instance.GetServiceThrowIfMissing<FENVITEC.IP.API.Services.IFilePath>().ResolveApplicationFilePath("", false), "QueryTerms.xml");
            }
            else
            {
                dialog.FileName = Settings.Default.Query_CurrentFiltersFile;
            }
            
            dialog.DefaultExt = ".xml";
            dialog.Filter = "XML documents (.xml)|*.xml";

            // ShowDialog returns a nullable bool. Only true means the user confirmed.
            bool? result = dialog.ShowDialog();

            // Process save file dialog box results 
            if (result == true)
            {
                SaveQueryTerms(dialog.FileName);
            }
        }

        public void SaveQueryTerms(String path)
        {
            // Only terms passing IsValid are written. Incomplete rows are left out of the file but
            // stay in the grid.
            QueryTerms qts = new QueryTerms();
            foreach (QueryTerm qt in QueryTerms)
            {
                if (qt.IsValid())
                {
                    qts.Add(qt);
                }
            }

            //lock to prevent multiple concurrent saves to the same location, as this causes exceptions
            lock (_saveQueryTermsLock)
            {
                System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(QueryTerms));

                System.IO.StreamWriter wtr = new System.IO.StreamWriter(path);

                x.Serialize(wtr, qts);
                wtr.Close();

                // The path is remembered only after serialisation succeeds. If writing throws, the
                // exception propagates and the previous path stays current.
                Settings.Default.Query_CurrentFiltersFile = path;
            }
        }

        public void OpenQueryTerms()
        {
            OpenFileDialog dialog = new OpenFileDialog();

            if (string.IsNullOrWhiteSpace(Settings.Default.Query_CurrentFiltersFile))
            {
                //default filename
                dialog.FileName = System.IO.Path.Combine(ServiceContainer.Instance.GetServiceThrowIfMissing<FENVITEC.IP.API.Services.IFilePath>().ResolveApplicationFilePath("", false), "QueryTerms.xml");
            }
            else
            {
                dialog.FileName = Settings.Default.Query_CurrentFiltersFile;
            }

            dialog.DefaultExt = ".xml";
            dialog.Filter = "XML documents (.xml)|*.xml";

            bool? result = dialog.ShowDialog();

            // Process open file dialog box results 
            if (result != true)
            {
                return;
            }

            // The chosen path is stored before loading, so it stays current even if the file then
            // fails to parse.
            Settings.Default.Query_CurrentFiltersFile = dialog.FileName;
            OpenQueryTerms(Settings.Default.Query_CurrentFiltersFile);
        }

        public void OpenQueryTerms(String path)
        {
            try
            {
                // A missing file returns early, leaving the current terms untouched. The finally
                // block still ensures at least one term.
                if (!System.IO.File.Exists(path))
                {
                    return;
                }

                System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(QueryTerms));
                System.IO.StreamReader rdr = new System.IO.StreamReader(path);

                // The list is cleared only after deserialisation succeeds, so an unreadable file
                // leaves the existing terms in place. Parse errors are swallowed by the catch
                // below.
                QueryTerms qts = (QueryTerms)x.Deserialize(rdr);
                rdr.Close();

                QueryTerms.Clear();
                foreach (QueryTerm qt in qts)
                {
                    // Sets each loaded term's back-reference to this view model so its row
                    // commands can reach AddRow, RemoveRow and KickCommands.
                    qt.MainWindowViewModel = this;
                    QueryTerms.Add(qt);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (QueryTerms.Count == 0)
                {
                    QueryTerms.Add(new QueryTerm(this));
                }
            }
        }

        #endregion

        #region Can execute methods

        public bool CanRunQuery()
        {
            // Running is allowed only when the settings panel has a non-blank location. This is
            // re-checked when KickCommands raises RunQueryCommand.
            if (string.IsNullOrWhiteSpace(SettingsPanelViewModel.Location))
            {
                return false;
            }

            return true;
        }

        public bool CanShowSql()
        {
            return true;
        }

        public bool CanShowErrors()
        {
            return true;
        }

        public bool CanClearFilters()
        {
            return true;
        }

        public bool CanSaveDatabase()
        {
            // Always false, so the save-database command stays disabled.
            return false;
        }

        public bool CanSaveWellList()
        {
            return true;
        }

        /// <summary>
        /// Called with the QueryTerm that holds the row context menu
        /// </summary>
        /// <param name="insertAfterRow">the QueryTerm that holds the row context menu</param>
        public void AddRow(QueryTerm insertAfterRow)
        {

            QueryTerm term = new QueryTerm(this);

            // A null row appends at the end. Otherwise the new term goes right after the given
            // row: with [A, B, C] and B, IndexOf gives 1, and inserting at 2 gives [A, B, new, C].
            // A row not in the list gives IndexOf -1, so the term is inserted at the front.
            if (insertAfterRow == null)
            {
                QueryTerms.Add(term);
            }
            else
            {
                QueryTerms.Insert(QueryTerms.IndexOf(insertAfterRow) + 1, term);
            }
            KickCommands();

        }

        public void RemoveRow(QueryTerm row)
        {
            // Removing a term that is not in the list changes nothing.
            QueryTerms.Remove(row);
            KickCommands();
        }

        /// <summary>
        /// Makes the run command, every row's add and remove commands, and the gather panel's
        /// commands re-evaluate their can-execute state after rows change.
        /// </summary>
        public void KickCommands()
        {
            RunQueryCommand.RaiseCanExecuteChanged();

            foreach (QueryTerm term in QueryTerms)
            {
                term.AddRowCommand.RaiseCanExecuteChanged();
                term.RemoveRowCommand.RaiseCanExecuteChanged();
            }

            GatherPanelViewModel.KickCommands();
        }
        #endregion

        #endregion
        #region Private variables

        /// <summary>
        /// Guards SaveQueryTerms so concurrent saves from this instance write to a file one at a
        /// time.
        /// </summary>
        private readonly object _saveQueryTermsLock = new object();
        #endregion
    }
}
