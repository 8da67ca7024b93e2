/*
 * Runs a multi-page form that brings wells, log curves and formation tops from a Kingdom database
 * into the connected IP database; this part of the partial class holds its state, constructor and
 * early-page logic. The constructor opens the IP database, binds every grid column to an item
 * property, tags each page with its PageIndex and starts on the connect page.
 * ValidateDatabaseSelectionPage logs onto Kingdom as the chosen author, clears every later-page
 * list and flag, and reloads the well subsets. Subset and well selection act on the filtered lists
 * the grids show, while destination wells come from IP well summaries that fill a combo column and
 * a browser dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FENVITEC.IP;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.InternalServices.Licensing;
using FENVITEC.IP.Project;
using FENVITEC.IP.Resources;
using FENVITEC.IP.Services.Interfaces.WellLoader;
using FENVITEC.IP.UI;
using FENVITEC.IP.UI.WinForms;
using FENVITEC.IP.UI.WinForms.ZoneManagement;
using Callemex;
using DALDELIO.Common.Controls.WinForms.MultiPane;
using DALDELIO.Common.Utils.Net20;
using PRIRORA.IP.Kingdom.DataLink.Picks;
using PRIRORA.IP.Kingdom.DataLink.UI;
using PRIRORA.IP.Kingdom.DataLink.Wells;
using IpResources = FENVITEC.IP.Resources.IpResources;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    public partial class KingdomImportForm : BaseVclConversionForm
    {
        private const int wellCountWarningThreshold = 1000;
        /// <summary>
        /// Obtained once in the constructor from the database factory; UpdateAvailableIpWells reads
        /// well summaries from it.
        /// </summary>
        private readonly IDatabase ipDatabase;
        /// <summary>
        /// Every well subset from the logged-on Kingdom database; ValidateDatabaseSelectionPage
        /// rebuilds it with a synthetic "(all wells)" group first. SelectWellSubsets changes only
        /// the filtered view but counts this list's selected entries too.
        /// </summary>
        private readonly SortableBindingList<ILoadableWellGroup> wellSubsetsList = new SortableBindingList<ILoadableWellGroup>();

        private readonly Dictionary<int, KingdomWell> cachedLoadableWells = new Dictionary<int, KingdomWell>();
        /// <summary>
        /// Full match list, which is also handed to the well browser so it can see the current
        /// matches; the filtered copy below is not readonly because it gets replaced rather than
        /// edited.
        /// </summary>
        private readonly SortableBindingList<KingdomWellMatch> matchedWells = new SortableBindingList<KingdomWellMatch>();
        private SortableBindingList<KingdomWellMatch> filteredMatchedWells = new SortableBindingList<KingdomWellMatch>();

        /// <summary>
        /// Cleared on every new log-on, while its filtered counterpart is set to null at the same
        /// point, so code that reads the filtered list must allow for null.
        /// </summary>
        private readonly SortableBindingList<CurveImportItem> curvesToImport = new SortableBindingList<CurveImportItem>();
        private SortableBindingList<CurveImportItem> filteredCurvesToImport = new SortableBindingList<CurveImportItem>();

        /// <summary>
        /// Treated like the curve lists: cleared on a new log-on, with the filtered copy set to
        /// null.
        /// </summary>
        private readonly SortableBindingList<FormationTopHeader> formationTopsToImport = new SortableBindingList<FormationTopHeader>();
        private SortableBindingList<FormationTopHeader> filteredFormationTopsToImport = new SortableBindingList<FormationTopHeader>();

        /// <summary>
        /// regularFont holds the form's own Font object, not a copy; boldFont is a new bold Font
        /// built from it in the constructor.
        /// </summary>
        private readonly Font regularFont;
        private readonly Font boldFont;
        private readonly KingdomDataLink dataLink;

        /// <summary>
        /// databaseSelected is not set here; ValidateDatabaseSelectionPage resets the other four to
        /// false whenever it logs on afresh.
        /// </summary>
        private bool databaseSelected;
        private bool wellsSelected;
        private bool wellsMatched;
        private bool logDataSelected;
        private bool topsSelected;

        /// <summary>
        /// The author of the last successful log-on, or null after a failed one; compared with the
        /// list box so an unchanged selection skips reconnecting.
        /// </summary>
        private string currentAuthor;

        private SortableBindingList<ILoadableWellGroup> filteredWellSubsetList;
        private SortableBindingList<ILoadableWell> sortedWells;
        private SortableBindingList<ILoadableWell> filteredWells;

        private bool wellWarningShown;
        /// <summary>
        /// Refreshed by UpdateAvailableIpWells; PopupWellChooser shows a name-sorted view of it.
        /// </summary>
        private List<IWellSummaryInformation> wellSummaryInformation;
        /// <summary>
        /// Keys are IP well names formatted by KingdomWellMatch.FormatIpWellName, values are well
        /// numbers. ToDictionary throws if two wells format to the same key.
        /// </summary>
        private Dictionary<string, int> availableIpWells;
        private string destinationPickSet;
        private FormationTopAliasMode currentFormationTopAliasMode;
        private string currentStratColumn;
        private List<string> stratColumnNames;
        private bool ignoreFormationTopsUpdate;
        private bool cancelImport;
        private readonly ManualResetEventSlim importComplete = new ManualResetEventSlim();
        private bool importInProgress;
        private bool alreadyUpdatingProgress;

        private IContainer components;
        private Panel panel1;
        private PictureBox selectDatabaseTickImage;
        private Button selectLogDataBtn;
        private PictureBox selectLogDataTickImage;
        private Button matchWellsBtn;
        private PictureBox matchWellsTickImage;
        private Button selectWellsBtn;
        private PictureBox selectWellsTickImage;
        private Button selectDatabaseBtn;
        private GroupBox groupBox1;
        private Label wellsSelectedSummaryLabel;
        private Label label6;
        private Label databaseAuthorLabel;
        private Label label4;
        private Label databasePathLabel;
        private Label label1;
        private MultiPaneControl multiPaneControl1;
        private MultiPanePage connectToDatabasePage;
        private MultiPanePage selectWellsPage;
        private MultiPanePage wellMatchingPage;
        private MultiPanePage selectLogDataPage;
        private MultiPanePage importSummaryPage;
        private Button browseBtn;
        private TextBox databasePathTextBox;
        private Label label8;
        private Label welcomeLabel;
        private ListBox authorListBox;
        private Label label12;
        private Label databaseStatusLabel;
        private Button connectToDatabaseBtn;
        private TextBox databasePasswordTextBox;
        private Label label10;
        private TextBox databaseUsernameTextBox;
        private Label label9;
        private Panel panel2;
        private Button cancelBtn;
        private Button nextBtn;
        private Button backBtn;
        private SplitContainer mainSplitContainer;
        private DataGridView groupDataGridView;
        private Panel groupButtonPanel;
        private Button groupDeselectAllBtn;
        private Button groupSelectAllBtn;
        private Panel groupHeaderPanel;
        private Label groupLabel;
        private DataGridView wellsDataGridView;
        private DataGridViewCheckBoxColumn wellSelectedColumn;
        private DataGridViewTextBoxColumn wellNameColumn;
        private DataGridViewTextBoxColumn wellUwiColumn;
        private Panel wellsButtonPanel;
        private Button wellsDeselectAllBtn;
        private Button wellsSelectAllBtn;
        private Panel wellsHeaderPanel;
        private Label wellsLabel;
        private DataGridViewCheckBoxColumn groupSelectedColumn;
        private DataGridViewTextBoxColumn groupNameColumn;
        private TextBox wellSubsetFilterTextBox;
        private TextBox wellFilterTextBox;
        private Label wellsSelectedLabel;
        private Label stepLabel;
        private CheckBox showUnmatchedWellsCheckBox;
        private DataGridView wellMatchDataGridView;
        private TextBox matchWellsFilterTextBox;
        private Label label14;
        private Label label15;
        private CheckBox showMatchedWellsCheckBox;
        private Label label16;
        private CheckBox showMatchedCurvesCheckBox;
        private CheckBox showUnmatchedCurvesCheckBox;
        private DataGridView curveDataGridView;
        private TextBox filterCurvesTextBox;
        private Label label17;
        private Button selectDestinationSetBtn;
        private Label numCurvesSelectedLabel;
        private DataGridViewTextBoxColumn wellMatchSourceWellColumn;
        private DataGridViewComboBoxColumn wellMatchDestWellColumn;
        private DataGridViewCheckBoxColumn wellMatchOverwriteColumn;
        private CheckBox overwriteHeaderDataCheckBox;
        private DataGridViewCheckBoxColumn importCurveColumn;
        private DataGridViewTextBoxColumn sourceCurveNameColumn;
        private DataGridViewTextBoxColumn destinationSetColumn;
        private DataGridViewTextBoxColumn destinationCurveNameColumn;
        private Label curvesSelectedSummaryLabel;
        private Label label3;
        private Button deselectAllCurvesBtn;
        private Button selectAllCurvesBtn;
        private Label curveImportInfoLabel;
        private Label importSummaryLabel2;
        private TextBox importSummaryTextBox;
        private Label importSummaryLabel1;
        private Button summaryBtn;
        private MultiPanePage progressPage;
        private ProgressBar importProgressBar;
        private Label currentItemLabel;
        private Label importLabel2;
        private Label importLabel1;
        private Label importErrorsLabel;
        private TextBox importErrorsTextBox;
        private Panel curveMainPanel;
        private Panel curveTopPanel;
        private Panel curveBottomPanel;
        private Panel progressMainPanel;
        private Panel progressProgressPanel;
        private Panel progressTopPanel;
        private MultiPanePage selectTopsPage;
        private Panel panel3;
        private DataGridView formationTopsDataGridView;
        private Panel panel4;
        private Label topsImportInfoLabel;
        private Label label5;
        private TextBox filterFormationTopsTextBox;
        private Panel panel5;
        private Label numTopsSelectedLabel;
        private Button deselectAllTopsBtn;
        private Button selectAllTopsBtn;
        private Button selectFormationTopsBtn;
        private PictureBox selectFormationTopsTickImage;
        private Label formationTopsSelectedSummaryLabel;
        private Label label18;
        private ComboBox stratColumnComboBox;
        private Label label13;
        private RadioButton aliasModePrimaryTopRadioButton;
        private RadioButton aliasModeAuthorPriorityRadioButton;
        private RadioButton aliasModeNoneRadioButton;
        private Label label7;
        private TextBox destinationPickSetTextBox;
        private Label label2;
        private DataGridViewCheckBoxColumn importFormationTopColumn;
        private DataGridViewTextBoxColumn sourceTopNameColumn;
        private DataGridViewTextBoxColumn numWellsFormationTopsColumn;
        private Button helpBtn;

        public KingdomImportForm()
        {
            InitializeComponent();
            // The factory comes through the API service lookup; the connected database it returns
            // is kept for the form's lifetime.
            var factory = new FenleVexAPI().GetService<IDatabaseFactory>();
            ipDatabase = factory.GetConnectedDatabase();

            regularFont = Font;
            boldFont = new Font(Font, FontStyle.Bold);

            // Each label's designer text contains "{ProductName}", which is filled with the
            // application short name.
            welcomeLabel.Text = welcomeLabel.Text.Replace("{ProductName}", IpResources.ApplicationShortName);
            curveImportInfoLabel.Text = curveImportInfoLabel.Text.Replace("{ProductName}", IpResources.ApplicationShortName);
            topsImportInfoLabel.Text = topsImportInfoLabel.Text.Replace("{ProductName}", IpResources.ApplicationShortName);

            connectToDatabasePage.Tag = PageIndex.ConnectToDatabase;
            selectWellsPage.Tag = PageIndex.SelectWells;
            wellMatchingPage.Tag = PageIndex.WellMatch;
            selectLogDataPage.Tag = PageIndex.SelectLogData;
            selectTopsPage.Tag = PageIndex.SelectTops;
            importSummaryPage.Tag = PageIndex.ImportSummary;
            progressPage.Tag = PageIndex.Progress;

            // UpdateAvailableIpWells must run after InitializeComponent and the database line
            // above, since it fills a designer column from ipDatabase.
            ChangePage(PageIndex.ConnectToDatabase);
            UpdateAvailableIpWells();

            dataLink = new KingdomDataLink();

            // Each column is bound to the property named by the lambda, so renaming a property
            // keeps the binding in step. Turning AutoGenerateColumns off stops the grid adding a
            // column for every public property once a DataSource is set.
            groupSelectedColumn.DataPropertyName = NameOf<ILoadableWellGroup>.Property(w => w.Selected);
            groupNameColumn.DataPropertyName = NameOf<ILoadableWellGroup>.Property(w => w.Name);
            groupDataGridView.AutoGenerateColumns = false;

            wellSelectedColumn.DataPropertyName = NameOf<ILoadableWell>.Property(w => w.Selected);
            wellNameColumn.DataPropertyName = NameOf<ILoadableWell>.Property(w => w.Name);
            wellUwiColumn.DataPropertyName = NameOf<ILoadableWell>.Property(w => w.Uwi);
            wellsDataGridView.AutoGenerateColumns = false;

            wellMatchSourceWellColumn.DataPropertyName = NameOf<KingdomWellMatch>.Property(m => m.KingdomWellName);
            wellMatchDestWellColumn.DataPropertyName = NameOf<KingdomWellMatch>.Property(m => m.IpWellName);
            wellMatchOverwriteColumn.DataPropertyName = NameOf<KingdomWellMatch>.Property(m => m.Overwrite);
            wellMatchDataGridView.AutoGenerateColumns = false;

            importCurveColumn.DataPropertyName = NameOf<CurveImportItem>.Property(m => m.Include);
            sourceCurveNameColumn.DataPropertyName = NameOf<CurveImportItem>.Property(m => m.KingdomLogName);
            destinationSetColumn.DataPropertyName = NameOf<CurveImportItem>.Property(m => m.IpCurveSetName);
            destinationCurveNameColumn.DataPropertyName = NameOf<CurveImportItem>.Property(m => m.IpCurveName);
            curveDataGridView.AutoGenerateColumns = false;

            importFormationTopColumn.DataPropertyName = NameOf<FormationTopHeader>.Property(m => m.Include);
            sourceTopNameColumn.DataPropertyName = NameOf<FormationTopHeader>.Property(m => m.Name);
            numWellsFormationTopsColumn.DataPropertyName = NameOf<FormationTopHeader>.Property(m => m.NumWells);

            // The colour column is built in code rather than in the designer and reads ColourArgb;
            // read-only because the colour comes from the source data.
            var colourColumn = new DataGridViewColourColumn
            {
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                DataPropertyName = NameOf<FormationTopHeader>.Property(m => m.ColourArgb),
                FillWeight = 10.0f,
                HeaderText = "Colour",
                ReadOnly = true
            };
            // Inserted at index 2, so it becomes the third column, after the first two designer
            // columns.
            formationTopsDataGridView.Columns.Insert(2, colourColumn);
            formationTopsDataGridView.AutoGenerateColumns = false;

            // set icons
            selectDatabaseTickImage.Image = Icons.Verify;
            selectWellsTickImage.Image = Icons.Verify;
            matchWellsTickImage.Image = Icons.Verify;
            selectLogDataTickImage.Image = Icons.Verify;
            selectFormationTopsTickImage.Image = Icons.Verify;

            // Replace text with Kingdom version
            welcomeLabel.Text = welcomeLabel.Text.Replace("[KingdomVersion]", GetKingdomSDKVersion());
        }

        internal static string GetKingdomSDKVersion()
        {
            // Works from the assembly version of the Kingdom library in use. A major below 2000 is
            // offset by 2006, so a major of 8 gives "Kingdom 2014"; a major of 2000 or more is
            // shown as is, so 2022 gives "Kingdom 2022".
            var version = new Version(Callemex.Kingdom.AssemblyVersion);
            if (version.Major < 2000)
            {
                return "Kingdom " + (version.Major + 2006);
            }
            return "Kingdom " + version.Major;
        }

        /// <summary>
        /// Returns true when the licence checkout succeeds; otherwise the user gets a warning
        /// naming the application's support team and the caller receives false.
        /// </summary>
        private bool EnsureLicence()
        {
            if (!SecuritySystemManager.ActiveSecuritySystem.Checkout<TKingdomConnectorLicense>(true))
            {
                MessageBox.Show(this, $"You must have a valid Kingdom Connector licence to use this feature. Please contact {IpResources.ApplicationShortName} Support for assistance.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reloads the IP well summaries and rebuilds the name-to-number map and the destination
        /// combo items from them, so it can be called again after wells change.
        /// </summary>
        private void UpdateAvailableIpWells()
        {
            wellSummaryInformation = new IpWellSummaryProvider().GetWellSummaries(ProjectManager.Instance, ipDatabase).ToList();
            availableIpWells = wellSummaryInformation.ToDictionary(KingdomWellMatch.FormatIpWellName, well => well.WellNumber);

            // The combo items are always two fixed entries, "(create new well)" at index 0 and
            // "..." at index 1, followed by every IP well name in dictionary order.
            wellMatchDestWellColumn.Items.Clear();
            wellMatchDestWellColumn.Items.Add("(create new well)");
            wellMatchDestWellColumn.Items.Add("...");
            // AddRange takes an object array, hence the cast of the string keys.
            wellMatchDestWellColumn.Items.AddRange(availableIpWells.Keys.Cast<object>().ToArray());
        }

        /// <summary>
        /// Must be set before PopupWellChooser runs, which calls Start and reads Selected on it
        /// without a null check.
        /// </summary>
        private KingdomWellBrowser WellChooser { get; set; }

        /// <summary>
        /// Shows the well browser modally over this form and returns the IP well the user picked,
        /// or null when the browser ends with nothing selected.
        /// </summary>
        private IWellSummaryInformation PopupWellChooser(KingdomWellMatch record)
        {
            using (var wellBrowserForm = new KingdomWellBrowserForm(this, WellChooser))
            {
                // AlphaNumericComparer orders names such as "Well 2" before "Well 10", unlike a
                // plain string sort.
                var sortedWellSummaryInformation = wellSummaryInformation.OrderBy(wsi => wsi.Name, new AlphaNumericComparer());
                WellChooser.Start(sortedWellSummaryInformation, matchedWells);

                // The record is used only for the dialog title; recording the choice against the
                // match is left to the caller.
                wellBrowserForm.ShowDialog($"Select {IpResources.ApplicationShortName} Well for {record.KingdomWellName}");

                return WellChooser.Selected != null ? WellChooser.Selected.IpWell : null;
            }
        }

        /// <summary>
        /// Sets or clears every subset in the filtered view and then rebuilds the well list.
        /// Subsets hidden by the filter keep their current state.
        /// </summary>
        private void SelectWellSubsets(bool selected)
        {
            // The warning check covers the visible subsets plus any already selected, with
            // Distinct removing duplicates; if DisplayWellCountWarning returns false, nothing is
            // changed.
            if (!DisplayWellCountWarning(filteredWellSubsetList.Concat(wellSubsetsList.Where(g => g.Selected)).Distinct()))
            {
                return;
            }
            foreach (var wellSubset in filteredWellSubsetList)
            {
                wellSubset.Selected = selected;
            }
            // The items change in place, so the grid is refreshed to redraw their check boxes
            // before the well list is rebuilt from the new selection.
            groupDataGridView.Refresh();
            UpdateWellListDataSource();
        }

        /// <summary>
        /// Same pattern for wells, without a count warning: only filteredWells changes, so it must
        /// not be null, and the selection label is updated afterwards.
        /// </summary>
        private void SelectWells(bool selected)
        {
            foreach (var well in filteredWells)
            {
                well.Selected = selected;
            }
            wellsDataGridView.Refresh();
            UpdateWellSelectedLabel();
        }

        private void databasePathTextBox_TextChanged(object sender, EventArgs e)
        {
            // Connecting is possible only when the path holds a non-whitespace character.
            connectToDatabaseBtn.Enabled = !string.IsNullOrWhiteSpace(databasePathTextBox.Text);
        }

        /// <summary>
        /// Returns true when the page may be left. A path and author matching the current
        /// connection skip everything; otherwise it logs on, discards all later-page data and
        /// reloads subsets from the database.
        /// </summary>
        private bool ValidateDatabaseSelectionPage()
        {
            // No need to do anything if already connected..
            if (dataLink.DatabasePath == databasePathTextBox.Text && currentAuthor == authorListBox.Text)
            {
                return true;
            }

            // The group grid is unbound before its list is rebuilt, so it does not draw a list
            // that is being cleared and refilled.
            groupDataGridView.DataSource = null;
            // When a session is already open, ConnectToDatabase runs first; if it returns false
            // the page stays put and no log-on is attempted.
            if (dataLink.IsLoggedOn)
            {
                if (!ConnectToDatabase())
                {
                    return false;
                }
            }

            // The author is recorded before the log-on attempt. If LogOn throws, the field is
            // cleared so that the next check does not match and the log-on is retried.
            currentAuthor = authorListBox.Text;

            try
            {
                dataLink.LogOn(currentAuthor);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, $"Unable to log onto database with author '{currentAuthor}':\n\n{ex.Message}\n\nPlease select a different author and try again.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                currentAuthor = null;
                return false;
            }

            databaseAuthorLabel.Text = currentAuthor;

            // Wells, matches, curves and tops belong to the previous database or author, so they
            // are all dropped and the four later-step flags reset; nothing picked under the
            // earlier log-on carries over.
            wellSubsetsList.Clear();
            wellsDataGridView.DataSource = null;
            wellMatchDataGridView.DataSource = null;
            sortedWells = null;
            filteredWells = null;

            curvesToImport.Clear();
            filteredCurvesToImport = null;

            formationTopsToImport.Clear();
            filteredFormationTopsToImport = null;

            wellsMatched = false;
            wellsSelected = false;
            logDataSelected = false;
            topsSelected = false;

            // The synthetic "(all wells)" group comes first and holds every borehole id, followed
            // by the subsets defined in the database.
            wellSubsetsList.Add(new KingdomLoadableWellGroup("(all wells)", dataLink.GetAllBoreholeIds()));
            foreach (var wellGroup in dataLink.GetWellSubsets())
            {                
                wellSubsetsList.Add(wellGroup);
            }

            // Rebuilds the filtered subset view from the new list, so the group grid shows the new
            // database's subsets.
            ApplyWellSubsetFilter();

            return true;
        }
    }
}
