/*
 * Checks a remote XML update list against the installed software version and help date and, when
 * asked or when something is newer, shows an update form listing the downloadable patches.
 * RunGetIPUpdates builds a private IPUpdate, captures a synchronization context, then runs the
 * check either on a background delegate (silent mode) or on the calling thread. CheckForUpdates
 * sets up an in-memory data set schema, reads the auto-update flag from ProgDefs.opt, downloads
 * the list through the proxy helper into that data set, and walks its rows to fill an UpdateState
 * with IPUpdatePatchObject items. The form is then created and shown modally through the captured
 * context, taking the state plus the autoUpdatesOn and progDefsFile fields written during the
 * check.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API.Enums;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.GetIPUpdate
{
	/// <summary>
	/// One downloadable patch as listed in the update form; ToString returns DisplayString, so list
	/// controls show the formatted summary.
	/// </summary>
	public class IPUpdatePatchObject
	{
		public string DisplayString;
		public string PatchURL;
		public string InfoText;

        public IPUpdatePatchObject(string displayString, string patchURL, string infoText, string customerID, bool helpFile)
		{
			this.DisplayString = displayString;
            SystemInformation sysInfo = new SystemInformation();
            // Help file URLs are used exactly as given, while software patch URLs are rebuilt by
            // GetSysInfoForIPUpdateURL from the patch URL and customer ID.
            if(helpFile == true)
            {
                this.PatchURL = patchURL;
            }
            else
            {
                this.PatchURL = sysInfo.GetSysInfoForIPUpdateURL(patchURL, customerID);
            }
			this.InfoText = infoText;
		}

		public override string ToString()
		{
			return DisplayString;
		}
	}

    public class IPUpdate
    {
        #region Fields
        const string ProgDefsFileName = "ProgDefs.opt";
        /// <summary>
        /// Marker line in ProgDefs.opt; the line directly after it holds the auto-update flag as
        /// text, read and written by the routines below.
        /// </summary>
        const string AutoUpdateLine = "$ Automatically check for updates";
        // The address of the list: the ApplicationUpdateUri setting where it is set, else the product's.
        static string UpdateUrl => ServiceContainer.Instance.GetService<IConfigSettingsService>().ReadSetting("ApplicationUpdateUri") ?? IpResources.ApplicationUpdateUri;

        bool autoUpdatesOn;
        string progDefsFile;
        DataSet ipUpdatesDataSet;
        SynchronizationContext syncContext;
        /// <summary>
        /// Milliseconds (30000 = 30 seconds) passed to every web request made here, in place of the
        /// proxy helper's 100000 default.
        /// </summary>
        int timeout = 30000;
        #endregion

        private IPUpdate()
        {
        }

        #region Public methods
        /// <summary>
        /// Returns true when a form was shown or an open one was brought forward; in silent mode it
        /// always returns false at once, since the check runs through BeginInvoke with no callback
        /// and its result is discarded.
        /// </summary>
        public static bool RunGetIPUpdates(string ipPath, string programDefsPath, bool silentMode, string customerID)
        {
            IPUpdate ipUpdate = new IPUpdate();
            // Captured on the calling thread before any background work so that the later Send
            // marshals form creation back to it; a WindowsFormsSynchronizationContext is created
            // when the thread has none.
            ipUpdate.syncContext = SynchronizationContext.Current ??
                        new WindowsFormsSynchronizationContext();
            if (silentMode == true)
            {
                RunGetIPUpdatesDel mydel = new RunGetIPUpdatesDel(ipUpdate.RunGetIPUpdatesInternal);
                mydel.BeginInvoke(ipPath, programDefsPath, silentMode, customerID, UpdateUrl, null, null);
                // We need to return here.  If we don't return then we're forced
                // to run the method synchronously again which locks the calling
                // thread.  This will lock the installer which will wait for the first
                // form instance to close.
                return false;
            }
            return ipUpdate.RunGetIPUpdatesInternal(ipPath, programDefsPath, silentMode, customerID, UpdateUrl);
        }

        /// <summary>
        /// Signature matches RunGetIPUpdatesInternal so that method can be started asynchronously
        /// with BeginInvoke.
        /// </summary>
        delegate bool RunGetIPUpdatesDel(string ipPath, string programDefsPath, bool silentMode, string customerID, string updateURL);

        bool RunGetIPUpdatesInternal(string ipPath, string programDefsPath, bool silentMode, string customerID, string updateURL)
        {
            Trace.TraceInformation("Checking for updates");
            // If a form with this name is already open, no new check runs; the existing form is
            // raised and true is returned.
            GetIPUpdateForm form = Application.OpenForms["GetIPUpdateForm"] as GetIPUpdateForm;
            if (form == null)
            {
                if (silentMode == true)
                {
                    // The wait cursor is shown only for interactive runs, where the user is
                    // waiting on the network check.
                    Application.UseWaitCursor = false;
                }
                else
                {
                    Application.UseWaitCursor = true;
                }
                UpdateState state = CheckForUpdates(ipPath, programDefsPath, silentMode, customerID, updateURL);
                if (state != null)
                {
                    // Send blocks until CreateAndShowForm returns, and that method calls
                    // ShowDialog, so this line waits until the dialog is closed.
                    syncContext.Send(CreateAndShowForm, state);

                    return true;
                }
                
                // Only reached when nothing is shown; when the form is shown, CreateAndShowForm
                // clears the wait cursor itself.
                Application.UseWaitCursor = false;
                return false;
            }
            form.InvokeMakeTopMost();
            return true;
        }

        /// <summary>
        /// Runs on the thread behind the captured context, so the form is created and shown there
        /// rather than on the background thread.
        /// </summary>
        private void CreateAndShowForm(object stateObject)
        {
            UpdateState state = (UpdateState)stateObject;
            Application.EnableVisualStyles();
            GetIPUpdateForm updateForm = new GetIPUpdateForm();
            // setup the fields on the form
            updateForm.UpdateState = state;
            updateForm.AutoUpdatesOn = autoUpdatesOn;
            updateForm.ProgDefsFile = progDefsFile;

            Application.UseWaitCursor = false;

            updateForm.ShowDialog();
        }

        /// <summary>
        /// Returns null when no form should appear. The data set must exist before
        /// PopulateUpdateDataSet reads into it, and ProgDefs must be read before the silent-mode
        /// test because autoUpdatesOn comes from it.
        /// </summary>
        UpdateState CheckForUpdates(string ipPath, string programDefsPath, bool silentMode, string customerID, string updateURL)
        {
            // First Initialise the local Ip data set, in case there are no updates available
            InitializeIPDataSet();

            // Second Initialise the ProgDefs settings
            InitialiseProgDefsSettings(programDefsPath);

            // if we are in silent mode and not performing automatic updates, then just exit
            if(silentMode == true && autoUpdatesOn == false)
            {
                return null;
            }

            // Set up the proxy settings and populate the local ipUpdatesDataSet with update entries
            FENVITECConfigProxySettings webRequestWithProxy = new FENVITECConfigProxySettings();            
            // One proxy settings object is shared by the list download and every later size check,
            // so the proxy configuration is read once per check.
            if (PopulateUpdateDataSet(webRequestWithProxy, updateURL, silentMode) == false)
            {
                // Exit since an internet connection to update file can not be found
                return null;
            }

            try
            {
                // A FileNotFoundException from building or checking the state is reported as a
                // missing installation and ends the check with null.
                UpdateState state = new UpdateState(ipPath);
                CheckVersions(webRequestWithProxy, state, customerID);
                // Interactive runs return the state even with no updates, so the form still opens;
                // only silent runs suppress it.
                if (state.UpdatesAvailable == false)
                {
                    if (silentMode == true)
                    {
                        return null;
                    }
                }
                return state;
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show(IpResources.ApplicationShortName + " installation not found.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns true only when the downloaded list yields at least one row; any exception, from
        /// the network or from parsing, returns false and is shown to the user only outside silent
        /// mode.
        /// </summary>
        private bool PopulateUpdateDataSet(FENVITECConfigProxySettings webRequestWithProxy, string URL, bool silentMode)
        {
            try
            {
                Trace.TraceInformation("Gathering update information");
                WebRequest webRequest = webRequestWithProxy.CreateWebRequest(URL, timeout);
                webRequest.ContentType = "text/xml;charset=\"utf-8\"";
                WebResponse webResponse = webRequest.GetResponse();
                using (Stream webStream = webResponse.GetResponseStream())
                {
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs are prohibited and the resolver is null, so the reader never fetches
                    // external entities while parsing the list.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    using (XmlReader xmlReader = XmlReader.Create(webStream, readerSettings))
                    {
                        // Rows go into the IPUpdate table defined by InitializeIPDataSet; a column
                        // missing from an incoming row takes that column's DefaultValue.
                        ipUpdatesDataSet.ReadXml(xmlReader);
                    }
                    webStream.Close();
                }
                // Table 0 is the IPUpdate table, the only one the data set holds before ReadXml;
                // an empty list counts as failure.
                if (ipUpdatesDataSet.Tables[0].Rows.Count > 0)
                {
                    Trace.TraceInformation("Update information gathered");
                    return true;
                }
                Trace.TraceInformation("Failed to gather update information");
                return false;
            }
            catch (Exception exception)
            {
                Trace.TraceInformation("Failed to gather update information :  " + exception.Message);
                if (!silentMode) 
                {
                    MessageBox.Show("Error : "+exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
        }

		private void CheckVersions(FENVITECConfigProxySettings webRequestWithProxy, UpdateState state, string customerID)
		{                        
            string versionName;        
			// Each row is tested against both IDs, so a row matching both is handled twice, and a
			// later matching row overwrites the latest version or date set by an earlier one and
			// may add a further item.
			foreach(DataRow ipUpdateRow in ipUpdatesDataSet.Tables[0].Rows)
			{
				versionName = ipUpdateRow["SoftwareVersion"].ToString();
                if (versionName == state.HelpID)
                {
                    CheckHelpUpdate(state, customerID, webRequestWithProxy, ipUpdateRow);
                }
                if (versionName == state.SoftwareID)
                {
                    CheckSoftwareUpdate(state, customerID, webRequestWithProxy, ipUpdateRow);
                }
			}

            Trace.TraceInformation(string.Format("Updates available: {0}", state.Items.Count));
		}
            
        private void CheckSoftwareUpdate(UpdateState state, string customerID, FENVITECConfigProxySettings webRequestWithProxy, DataRow row)
        {
            // Stored before the version is parsed, so the fixes link is kept even when
            // PatchVersion is unreadable.
            state.UpdateHistoryURL = row["FixesURL"].ToString();
            try
            {
                state.LatestSoftwareVersion = new System.Version(row["PatchVersion"].ToString());
                Trace.TraceInformation(string.Format("Update " + IpResources.ApplicationShortName + " version: {0}", state.LatestSoftwareVersion));
                if(state.SoftwareVersionState == VersionState.OutOfDate)
                {
                    // Placeholders are {0} size in MB, {1} patch date and {2} latest software
                    // version, matching the argument order in AddUpdateItem.
                    if(!AddUpdateItem(state, webRequestWithProxy, row, IpResources.ApplicationShortName + " {2} is available ({0}MB) - {1}", customerID, false))
                    {
                        // When the size check fails, the latest version is set back to the current
                        // one so that no update is offered without a listed item.
                        state.LatestSoftwareVersion = state.CurrentSoftwareVersion;
                    }
                }
            }
            catch(System.ArgumentException)
            {
            }
            catch(System.FormatException)
            {
            }
            catch(System.OverflowException)
            {
            }
            Trace.TraceInformation(string.Format(IpResources.ApplicationShortName + " state: {0}", state.SoftwareVersionState));
        }

        private void CheckHelpUpdate(UpdateState state, string customerID, FENVITECConfigProxySettings webRequestWithProxy, DataRow row)
        {
            long latestHelpDate;
            // An unreadable PatchVersion falls back to the installed help date, so a bad row
            // offers no help update.
            if (!Int64.TryParse(Convert.ToString(row["PatchVersion"]), out latestHelpDate))
            {
                latestHelpDate = state.CurrentHelpDate;
            }
            state.LatestHelpDate = latestHelpDate;
            Trace.TraceInformation(string.Format("Update help date: {0}", state.LatestHelpDate));
            if (state.HelpVersionState == VersionState.OutOfDate)
            {
                if (!AddUpdateItem(state, webRequestWithProxy, row, "Help update is available ({0}MB) - {1}", customerID, true))
                {
                    // A failed size check resets the latest date, just as the software path resets
                    // the version.
                    state.LatestHelpDate = state.CurrentHelpDate;
                }
            }
            Trace.TraceInformation(string.Format("Help state: {0}", state.HelpVersionState));
        }
        
		/// <summary>
		/// Find actual download size and add an update item to the state
		/// </summary>
		/// <param name="row">version row</param>
		/// <param name="text">update summary format</param>
		/// <returns></returns>
        bool AddUpdateItem(UpdateState state, FENVITECConfigProxySettings webRequestWithProxy, DataRow row, string text, string customerID, bool isHelpFile)
        {
            try
            {
                // DataRow lookup by name ignores case when only one column matches, so "patchUrl"
                // finds the PatchUrl column.
                string sourceFile = row["patchUrl"].ToString();
                int megabytes = GetDownloadSize(webRequestWithProxy, sourceFile);

                string patchDate = row["Date"].ToString();
                string info = row["Msg"].ToString();
                // The latest software version is always passed as the third format argument; the
                // help summary has no {2}, so it is ignored there.
                state.Items.Add(new IPUpdatePatchObject(
                    string.Format(text, megabytes.ToString(), patchDate, state.LatestSoftwareVersion), sourceFile, info, customerID, isHelpFile));
                return true;
            }
            catch (WebException)
            {
                // Only web errors are caught; returning false lets the caller roll back the latest
                // version or date.
                return false;
            }
        }

        /// <summary>
        /// If no filename is include in the URL a WebException with "Not Found" error
        /// message will be thrown.
        /// </summary>
        /// <param name="downloadURL"></param>
        /// <returns></returns>
        private int GetDownloadSize(FENVITECConfigProxySettings webRequestWithProxy, string downloadURL)
        {            
            WebRequest webRequest = webRequestWithProxy.CreateWebRequest(downloadURL, timeout);
            // HEAD fetches headers only, giving the size without downloading the patch.
            webRequest.Method = "HEAD";
            using (WebResponse webResponse = webRequest.GetResponse())
            {
                int fileSize = Convert.ToInt32(webResponse.ContentLength);
                // Integer division truncates, so 5,500,000 bytes gives 5371 KB and then 5 MB, and
                // any file under 1 MB shows as 0; an unknown length of -1 also gives 0.
                return Convert.ToInt32(fileSize / 1024 / 1024);
            }
        }
        #endregion
        #region Progdefs file routines

        /// <summary>
        /// A null or empty path leaves progDefsFile null and autoUpdatesOn false, which in silent
        /// mode ends the check before any download.
        /// </summary>
        private void InitialiseProgDefsSettings(string programDefsPath)
        {
            if (programDefsPath != null)
            {
                if (programDefsPath.Length > 0)
                {
                    progDefsFile = Path.Combine(programDefsPath, ProgDefsFileName);
                    if (File.Exists(progDefsFile))
                    {
                        using (StreamReader reader = new StreamReader(progDefsFile))
                        {
                            while (!reader.EndOfStream)
                            {
                                string line = reader.ReadLine();
                                if (line == AutoUpdateLine)
                                {
                                    // Reads the line after the marker; Convert.ToBoolean accepts
                                    // "True" or "False" in any case, and if the marker appears
                                    // more than once the last value wins.
                                    autoUpdatesOn = Convert.ToBoolean(reader.ReadLine());
                                }
                            }
                        }
                    }
                }
            }
        }
      
        /// <summary>
        /// Writes the flag back by replacing the line after each marker and rewriting the whole
        /// file; any exception, such as a marker on the last line with no line after it, is
        /// swallowed before WriteAllLines runs, so the file is left unchanged.
        /// </summary>
        public static void UpdateProgDefsFile(bool autoUpdatesOn, string progDefsFile)
        {
            try
            {
                if (progDefsFile != null && File.Exists(progDefsFile))
                {
                    string[] contents = File.ReadAllLines(progDefsFile);
                    for (int i = 0; i < contents.Length; i++)
                    {
                        if (contents[i] == AutoUpdateLine)
                        {
                            contents[i + 1] = Convert.ToString(autoUpdatesOn);
                        }
                    }
                    File.WriteAllLines(progDefsFile, contents);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Local data set

        /// <summary>
        /// This method will create the ipUpdatesDataSet and populate it with default values.
        /// </summary>
        void InitializeIPDataSet()
        {
            // The DataSet name IPDS, table name IPUpdate and column names must match the element
            // names in the downloaded XML for ReadXml to place rows in this table; the default
            // values fill fields a row omits.
            ipUpdatesDataSet = new DataSet();
            DataTable ipUpdatesTable = new DataTable();
            DataColumn softwareVersionColumn = new DataColumn();
            DataColumn patchVersionColumn = new DataColumn();
            DataColumn patchUrlColumn = new DataColumn();
            DataColumn dateColumn = new DataColumn();
            DataColumn msgColumn = new DataColumn();
            DataColumn fixesURLColumn = new DataColumn();

            ipUpdatesDataSet.DataSetName = "IPDS";
            ipUpdatesDataSet.Tables.AddRange(new DataTable[] { ipUpdatesTable });
            ipUpdatesTable.Columns.AddRange(new DataColumn[]
			              {softwareVersionColumn
							  ,patchVersionColumn
							  ,patchUrlColumn
							  ,dateColumn
							  ,msgColumn
                              ,fixesURLColumn});
            ipUpdatesTable.TableName = "IPUpdate";

            softwareVersionColumn.ColumnName = "SoftwareVersion";
            softwareVersionColumn.DefaultValue = "IP30";
            patchVersionColumn.ColumnName = "PatchVersion";
            patchVersionColumn.DefaultValue = "3.0.1.13";
            patchUrlColumn.ColumnName = "PatchUrl";
            patchUrlColumn.DefaultValue = IpResources.SoftwareCompanyWebsite;
            dateColumn.ColumnName = "Date";
            dateColumn.DefaultValue = "19.08.2008";
            msgColumn.ColumnName = "Msg";
            msgColumn.DefaultValue = "Testing";
            fixesURLColumn.ColumnName = "FixesURL";
            fixesURLColumn.DefaultValue = IpResources.SoftwareCompanyWebsite;
        }
        #endregion Local data set
    }
}
