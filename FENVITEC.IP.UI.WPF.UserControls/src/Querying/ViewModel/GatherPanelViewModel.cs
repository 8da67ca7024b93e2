/*
 * Backs a panel where the user lists source database folders, ticks the ones to gather from, and
 * starts a gather into the output location set in the settings panel. The folder list is an
 * ObservableCollection. It is first seeded with the loaded project database, then replaced by the
 * entries in QuerySettings.ini when that file exists, and Apply writes it back. Gather asks before
 * overwriting, makes sure the consumer service host is running, calls the GatherData service
 * client on a worker task, and reports the outcome through MainWindowViewModel.QueryException on
 * the UI thread. Folders found off the UI thread are posted through a task factory bound to the
 * constructing thread, and IsGathering keeps Gather disabled while a run is underway.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.WinForms.Components.Forms;
using FENVITEC.IP.UI.WPF.UserControls.GatherDataServiceReference;
using FENVITEC.IP.Utils;
using Application = System.Windows.Forms.Application;


namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    public class GatherPanelViewModel : NotificationObject
    {
        /// <summary>
        /// Taken by both AddSource overloads; it only serializes the scheduling of adds, since the
        /// Add itself runs later on the UI context.
        /// </summary>
        private object _sourceLocationItemsLock = new object();
        private const string _queryIniFileName = "QuerySettings.ini";
        private ObservableCollection<SourceLocationItem> _sourceLocationItems;
        private MainWindowViewModel _mainWindowViewModel;
        private IpProjectFinder _ipProjectFinder;
        /// <summary>
        /// Task factory bound to the synchronization context of the thread that builds this object,
        /// used to move collection changes and command refreshes onto that thread.
        /// </summary>
        private readonly TaskFactory _dispatcher;
        readonly IIniFileHelper iniFileHelper;
        private bool _isGathering;

        public GatherPanelViewModel(MainWindowViewModel mainWindowViewModel)
        {
            iniFileHelper = new IniFileHelper();
            _mainWindowViewModel = mainWindowViewModel;
            InitializeCommands();
            // Must come after InitializeCommands and before LoadSettings, because LoadSettings
            // adds items, and each add fires the CollectionChanged handler, which uses both
            // _dispatcher and GatherCommand. FromCurrentSynchronizationContext throws if the
            // constructing thread has no synchronization context.
            _dispatcher = new TaskFactory(TaskScheduler.FromCurrentSynchronizationContext());
            LoadSettings();
            _ipProjectFinder = new IpProjectFinder();
            _ipProjectFinder.FoundIpProjectEvent += finder_FoundIpProjectEvent;
        }

        #region Commands

        public DelegateCommand ApplyCommand { get; private set; }
        public DelegateCommand GatherCommand { get; private set; }
        public DelegateCommand FindIpProjectsCommand { get; private set; }
        public DelegateCommand SelectAllProjectsCommand { get; private set; }
        public DelegateCommand ClearAllProjectsCommand { get; private set; }
        public DelegateCommand RemoveAllProjectsCommand { get; private set; }
        public DelegateCommand<SourceLocationItem> BrowseSourceCommand { get; private set; }
        public DelegateCommand AddSourceCommand { get; private set; }
        public DelegateCommand<SourceLocationItem> RemoveSourceCommand { get; private set; }

        #endregion

        /// <summary>
        /// Folder the browse dialog opens in. It is read from and saved to the Misc section of the
        /// ini file.
        /// </summary>
        private string BrowseSourcePath { get; set; }

        #region  ObservableCollection

        public ObservableCollection<SourceLocationItem> SourceLocationItems
        {
            get
            {
                // Lazy creation: the field is assigned before InitSourceLocationItems reads the
                // property again, so that nested read returns the new collection instead of
                // recursing. The handler is attached afterwards, so the seeded database entry does
                // not trigger a refresh.
                if (_sourceLocationItems == null)
                {
                    _sourceLocationItems = new ObservableCollection<SourceLocationItem>();

                    InitSourceLocationItems();

                    _sourceLocationItems.CollectionChanged += SourceLocationItems_CollectionChanged;
                }

                return _sourceLocationItems;
            }
            // Only the collection created lazily in the getter has
            // SourceLocationItems_CollectionChanged attached.
            set
            {
                _sourceLocationItems = value;
                RaisePropertyChanged(() => SourceLocationItems);
            }
        }

        public bool IsGathering
        {
            get { return _isGathering; }
            set
            {
                _isGathering = value;
                RaisePropertyChanged(() => IsGathering);
                // Refreshes CanGather so the Gather button disables as a run starts and enables
                // again when the UI continuation clears the flag.
                GatherCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Source Location Listview handling

        private void InitializeCommands()
        {
            ApplyCommand = new DelegateCommand(Apply, () => { return true; });
            GatherCommand = new DelegateCommand(Gather, CanGather);
            FindIpProjectsCommand = new DelegateCommand(FindIpProjects, () => { return true; });
            SelectAllProjectsCommand = new DelegateCommand(SelectAllProjects, () => { return true; });
            ClearAllProjectsCommand = new DelegateCommand(ClearAllProjects, () => { return true; });
            RemoveAllProjectsCommand = new DelegateCommand(RemoveAllProjects, () => { return true; });
            AddSourceCommand = new DelegateCommand(AddSource, () => { return true; });
            RemoveSourceCommand = new DelegateCommand<SourceLocationItem>(RemoveSource, CanRemoveSourcee);
            BrowseSourceCommand = new DelegateCommand<SourceLocationItem>(BrowseSource, CanBrowseSource);
        }

        private void RemoveSource(SourceLocationItem item)
        {
            SourceLocationItems.Remove(item);
        }

        private bool CanRemoveSourcee(SourceLocationItem arg)
        {
            return true;
        }

        public void BrowseSource(SourceLocationItem item)
        {
            // Opens at the last folder chosen. On OK the item takes the new path and is ticked,
            // and the path is remembered for the next browse and for SaveSettings.
            using (WinForms.Components.Forms.FolderBrowserDialog folderBrowserDialog = new WinForms.Components.Forms.FolderBrowserDialog())
            {
                folderBrowserDialog.SelectedPath = BrowseSourcePath;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    item.Path = folderBrowserDialog.SelectedPath;
                    item.IsChecked = true;
                    BrowseSourcePath = folderBrowserDialog.SelectedPath;
                }
            }
        }


        private bool CanBrowseSource(SourceLocationItem arg)
        {
            return true;
        }

        private void SourceLocationItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // A change in item count can flip CanGather, for example from 0 to 1 items, so the
            // refresh is posted to the UI context.
            _dispatcher.StartNew(() => GatherCommand.RaiseCanExecuteChanged());
        }

        public void InitSourceLocationItems()
        {
            SourceLocationItem item = new SourceLocationItem();

            // Adds the loaded database as a ticked entry only when the list is empty and a
            // database is loaded; otherwise the list is left as it is.
            if (SourceLocationItems.Count == 0)
            {
                var database = ProjectManager.Instance.LoadedDatabase;
                if (database != null)
                {
                    item.Path = database.DatabasePath;
                    item.IsChecked = true;
                    SourceLocationItems.Add(item);
                }
            }
            RaisePropertyChanged(() => SourceLocationItems);
        }
        #endregion

        #region Gather Panel functions

        public void Apply()
        {
            SaveSettings();
        }

        public void Gather()
        {
            bool started = false;
            try
            {
                // Setting the flag at once disables the command and blocks re-entry while the
                // overwrite prompt is open.
                if (IsGathering) return;
                IsGathering = true;

                // see if the output file already exists. If so, prompt for confirmation
                if (_mainWindowViewModel.SettingsPanelViewModel.ConnectionSettings.DoesLocationExist())
                {
                    // Find the parent window
                    Form parentWindow = null;
                    // Uses the first open WinForms form as the owner of the message box when there
                    // is one, otherwise null.
                    if (Application.OpenForms.Count > 0)
                    {
                        parentWindow = Application.OpenForms[0];
                    }

                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(parentWindow, "Shall I overwrite the existing database at " + _mainWindowViewModel.SettingsPanelViewModel.ConnectionSettings.Location, "IP Query: Overwrite warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dialogResult != DialogResult.OK)
                        return; // user cancelled
                }

                // Start the consumer service if it is not running
                ConsumerServiceHelper consumerServiceHelper = new ConsumerServiceHelper();
                bool isRunning = consumerServiceHelper.IsServiceRunning();
                if (!isRunning)
                {
                    consumerServiceHelper.StartServiceHost();
                    // Checks again after the start attempt. If the host still is not running, the
                    // user is told and the return still passes through finally, which clears
                    // IsGathering.
                    if (!consumerServiceHelper.IsServiceRunning())
                    {
                        System.Windows.Forms.MessageBox.Show("Failed to start GatherData service");
                        return;
                    }
                }

                GatherDataServiceClient service = new GatherDataServiceClient();

                // Adjust the timeout values to be long enough for this operation
                service.Endpoint.Binding.SendTimeout = new TimeSpan(24, 0, 0);
                service.Endpoint.Binding.ReceiveTimeout = new TimeSpan(24, 0, 0);

                // Only ticked entries are sent. With entries A (ticked) and B (unticked), the
                // array is just A's path.
                String[] selectedDatabasePaths = (from i in SourceLocationItems where i.IsChecked select i.Path).ToArray();

                // The blocking service call runs on a thread-pool task, so the UI stays responsive
                // for the 24-hour timeout window set above.
                Task<bool> gatherTask = Task.Factory.StartNew<bool>(() => service.GatherData(_mainWindowViewModel.SettingsPanelViewModel.ConnectionSettings, selectedDatabasePaths));
                gatherTask
                    .ContinueWith(antecedent => SyncTaskCleanup(consumerServiceHelper))
                    .ContinueWith<bool>(antecedent =>
                    {
                        // Reads gatherTask rather than antecedent, because the antecedent here is
                        // the cleanup continuation. This step runs on the UI context whatever the
                        // cleanup's outcome, so IsGathering is always cleared once the call ends.
                        // A fault reports the inner exception when there is one, and a false
                        // result becomes a generic exception.
                        if (gatherTask.IsFaulted)
                            _mainWindowViewModel.QueryException = gatherTask.Exception.InnerException ?? gatherTask.Exception;
                        else if (!gatherTask.Result)
                            _mainWindowViewModel.QueryException = new Exception("The GatherData service did not complete the gather.");
                        return IsGathering = false;
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                // Once the continuations are scheduled they own resetting IsGathering. Up to here,
                // finally resets it for a cancel at the overwrite prompt, a failed service start,
                // or an exception.
                started = true;
            }
            catch (Exception exception)
            {
                _mainWindowViewModel.QueryException = exception;
            }
            finally
            {
                if (!started) IsGathering = false;
            }
        }

        public bool CanGather()
        {
            // Gather needs an output location, at least one list entry (ticked or not) and no run
            // in progress.
            if (string.IsNullOrWhiteSpace(_mainWindowViewModel.SettingsPanelViewModel.Location)) return false;
            if (this.SourceLocationItems.Count == 0) return false;
            if (IsGathering) return false;
            return true;
        }

        public void SyncTaskCleanup(ConsumerServiceHelper consumerServiceHelper)
        {
            // Closes the service host only when IsServiceRunning reports false after the gather.
            if (!consumerServiceHelper.IsServiceRunning())
            {
                consumerServiceHelper.CloseServiceHost();
            }
        }

        private void LoadSettings()
        {
            FENVITEC.IP.API.Services.IFilePath filePath = ServiceContainer.Instance.GetServiceThrowIfMissing<FENVITEC.IP.API.Services.IFilePath>();
            string iniFile = System.IO.Path.Combine(filePath.ResolveApplicationFilePath("", false), _queryIniFileName);
            // With no ini file the constructor leaves the list as InitSourceLocationItems seeded
            // it. An existing file replaces that seed entirely.
            if (!System.IO.File.Exists(iniFile)) return;

            SourceLocationItems.Clear();
            string section = "SourceIpDatabases";
            string key = "";

            int i = 1;
            // Reads keys "1", "2", … in order with "end" passed as the fourth argument, and stops
            // at the first blank value or a value equal to "end".
            while (!string.IsNullOrWhiteSpace(key = iniFileHelper.GetValue(iniFile, section, System.Convert.ToString(i++), "end")) && key != "end")
            {
                string[] result = key.Split(new char[] { ';' });
                // Each entry is path;flag. "C:\Db;True" gives Path "C:\Db" and IsChecked true. Any
                // entry that does not split into exactly two parts ends reading, and
                // Convert.ToBoolean throws on a flag that is not True or False.
                if (result.Length != 2) break; // something wrong with this entry
                SourceLocationItems.Add(new SourceLocationItem { Path = result[0], IsChecked = System.Convert.ToBoolean(result[1]) });
            }

            BrowseSourcePath = iniFileHelper.GetValue(iniFile, "Misc", "BrowseSourcePath", "");
        }

        public void SaveSettings()
        {
            FENVITEC.IP.API.Services.IFilePath filePath = ServiceContainer.Instance.GetServiceThrowIfMissing<FENVITEC.IP.API.Services.IFilePath>();
            string iniFile = System.IO.Path.Combine(filePath.ResolveApplicationFilePath("", false), _queryIniFileName);
            string section = "SourceIpDatabases";
            // Called with a null key and null value before the numbered entries are rewritten.
            iniFileHelper.SetValue(iniFile, section, null, null);

            int i = 1;
            foreach (SourceLocationItem item in SourceLocationItems)
            {
                // Numbers from 1 in list order, matching how LoadSettings reads entries back. A
                // bool renders as True or False, which Convert.ToBoolean parses.
                iniFileHelper.SetValue(iniFile, section, Convert.ToString(i++), item.Path + ";" + item.IsChecked);
            }

            iniFileHelper.SetValue(iniFile, "Misc", "BrowseSourcePath", BrowseSourcePath);
        }

        /// <summary>
        /// For callers outside this class. CanGather depends on the settings panel's Location,
        /// which this class does not observe, so that panel must trigger a refresh.
        /// </summary>
        public void KickCommands()
        {
            GatherCommand.RaiseCanExecuteChanged();
            ApplyCommand.RaiseCanExecuteChanged();  
        }

        private void FindIpProjects()
        {
            WinForms.Components.Forms.FolderBrowserDialog folderBrowserDialog = new WinForms.Components.Forms.FolderBrowserDialog();
            DialogResult dialogResult = folderBrowserDialog.ShowDialog();  
        
            if (dialogResult != DialogResult.OK)
                return;

            string path = folderBrowserDialog.SelectedPath;

            ConcurrentBag<string> projects = new ConcurrentBag<string>();

            BackgroundWorker bw = new BackgroundWorker();

            // The search runs on a worker thread. Each project found comes back through
            // FoundIpProjectEvent, so results appear in the list one by one as they are posted to
            // the UI.
            bw.DoWork += (object s, DoWorkEventArgs args) =>
            {
                _ipProjectFinder.FindIpProjects(path, projects);
            };

            bw.RunWorkerAsync();
        }

        /// <summary>
        /// May be raised on the finder's worker thread, so it goes through AddSource, which posts
        /// the add to the UI context.
        /// </summary>
        private void finder_FoundIpProjectEvent(string path)
        {
            SourceLocationItem item = new SourceLocationItem { Path = path };
            AddSource(item);
        }

        private void SelectAllProjects()
        {
            foreach (var item in this.SourceLocationItems)
            {
                item.IsChecked = true;
            }
        }

        private void ClearAllProjects()
        {
            foreach (var item in this.SourceLocationItems)
            {
                item.IsChecked = false;
            }
        }

        private void RemoveAllProjects()
        {
            SourceLocationItems.Clear();
        }

        public void AddSource()
        {
            lock (_sourceLocationItemsLock)
            {
                // Adds an empty entry for the user to fill in with BrowseSource. The add runs on
                // the UI context, so it may happen after this method returns.
                _dispatcher.StartNew(() => SourceLocationItems.Add(new SourceLocationItem()));
            }
        }

        public void AddSource(SourceLocationItem item)
        {
            lock (_sourceLocationItemsLock)
            {
                // The ObservableCollection is bound to the UI, so even adds from the finder's
                // worker thread are carried out on the UI context.
                _dispatcher.StartNew(() => SourceLocationItems.Add(item));
            }
        }
        

        #endregion
    }
}
