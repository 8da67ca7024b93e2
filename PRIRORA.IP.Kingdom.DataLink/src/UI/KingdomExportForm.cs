/*
 * Runs a step-by-step wizard that exports well data from the connected IP database into a Kingdom
 * database: connect, match wells, pick log curves, pick formation tops, review, then run with
 * progress. The constructor gets the connected IP database and its well summaries, binds the grid
 * columns to item properties and tags each wizard page with a PageIndex. Logging on with an author
 * through ValidateDatabaseSelectionPage clears every later step (matched wells, curve and tops
 * lists, step flags and the Kingdom well browser) so those pages are rebuilt for the new author.
 * ConfigureCurvesToExport rebuilds the curve list from the included matched wells and the ticked
 * curve sets, and keeps earlier ticks where the curve name still appears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DALDELIO.Common.Controls.WinForms.MultiPane;
using DALDELIO.Common.Utils.Net20;
using FENVITEC.IP;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.InternalServices.Licensing;
using FENVITEC.IP.UI.WinForms;
using FENVITEC.IP.UI.WinForms.ZoneManagement;
using PRIRORA.IP.Kingdom.DataLink.Wells;
using PRIRORA.IP.Kingdom.DataLink.Positions;
using PRIRORA.IP.Kingdom.DataLink.Picks;
using PRIRORA.IP.Kingdom.DataLink.Logs;
using Callemex.Basics;
using Callemex.Data;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Geophysics;
using Callemex.Iterators;
using FENVITEC.IP.Project;
using FENVITEC.IP.UI.Services.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    public partial class KingdomExportForm : BaseVclConversionForm
    {
        /// <summary>
        /// Set to a new browser on each successful logon; PopupWellChooser reuses it for every well
        /// picked under that logon.
        /// </summary>
        private KingdomWellBrowser WellChooser { get; set; }

        /// <summary>
        /// Step-completion flags; a new logon resets wellsMatched, logDataSelected and topsSelected
        /// to false.
        /// </summary>
        private bool databaseSelected;
        private bool wellsMatched;
        private bool logDataSelected;
        private bool topsSelected;
        /// <summary>
        /// The form's own Font, kept next to a bold copy of it.
        /// </summary>
        private readonly Font regularFont;
        private readonly Font boldFont;
        private readonly KingdomDataLink dataLink;
        /// <summary>
        /// Author of the last logon attempt; set to null when logon fails so the next validation
        /// does not take its "nothing changed" early exit.
        /// </summary>
        private string currentAuthor;
        private readonly IDatabase ipDatabase;
        /// <summary>
        /// All well matches; ConfigureCurvesToExport reads only entries with Include set, and the
        /// well chooser is started with this list.
        /// </summary>
        private readonly SortableBindingList<KingdomWellMatch> matchedWells = new SortableBindingList<KingdomWellMatch>();
        private SortableBindingList<KingdomWellMatch> filteredMatchedWells = new SortableBindingList<KingdomWellMatch>();
        private readonly List<IWellSummaryInformation> wellSummaryInformation;
        /// <summary>
        /// Maps each formatted IP well name to its well number; ToDictionary throws if two
        /// summaries format to the same name.
        /// </summary>
        private readonly Dictionary<string, int> availableIpWells;
        /// <summary>
        /// Replaced with an empty dictionary on each successful logon; its values are the wells
        /// offered in the chooser.
        /// </summary>
        private Dictionary<string, Borehole> availableKingdomWells;
        /// <summary>
        /// Full curve list; rebuilt by ConfigureCurvesToExport, which carries earlier Include ticks
        /// over by curve name.
        /// </summary>
        private readonly SortableBindingList<CurveExportItem> curvesToExport = new SortableBindingList<CurveExportItem>();
        private SortableBindingList<CurveExportItem> filteredCurvesToExport = new SortableBindingList<CurveExportItem>();
        private readonly SortableBindingList<PRIRORA.IP.Kingdom.DataLink.Picks.IpPickHeader> formationTopsToExport = new SortableBindingList<PRIRORA.IP.Kingdom.DataLink.Picks.IpPickHeader>();
        private SortableBindingList<NameSelectionRecord> picksSetsNames = new SortableBindingList<NameSelectionRecord>();
        /// <summary>
        /// A curve set starts selected only if its display name is exactly "Default", compared
        /// case-sensitively.
        /// </summary>
        private static NameSelectionRecord NameFromCurveSet(ICurveSet exemplar)
        {
            return new NameSelectionRecord(exemplar.DisplayName, exemplar.DisplayName == "Default");
        }
        /// <summary>
        /// A zone set starts selected only if its display name is exactly "Picks", compared
        /// case-sensitively.
        /// </summary>
        private static NameSelectionRecord NameFromZoneSet(IZoneSet exemplar)
        {
            return new NameSelectionRecord(exemplar.DisplayName, exemplar.DisplayName == "Picks");
        }
        /// <summary>
        /// Curve-set choices; ConfigureCurvesToExport uses only the entries with Selected set.
        /// </summary>
        private SortableBindingList<NameSelectionRecord> curveSetNames = new SortableBindingList<NameSelectionRecord>();
        private List<IWellData> wellListWells = new List<IWellData>();
        private bool ignoreFormationTopsUpdate;
        private SortableBindingList<PRIRORA.IP.Kingdom.DataLink.Picks.IpPickHeader> filteredFormationTopsToExport = new SortableBindingList<PRIRORA.IP.Kingdom.DataLink.Picks.IpPickHeader>();
        /// <summary>
        /// Created unsignalled by the parameterless constructor.
        /// </summary>
        private readonly ManualResetEventSlim exportComplete = new ManualResetEventSlim();
        private bool cancelExport;
        private bool exportInProgress;
        private bool alreadyUpdatingProgress;

        private IContainer components;
        private Panel panel1;
        private PictureBox selectDatabaseTickImage;
        private Button selectLogDataBtn;
        private PictureBox selectLogDataTickImage;
        private Button matchWellsBtn;
        private PictureBox matchWellsTickImage;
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
        private MultiPanePage wellMatchingPage;
        private MultiPanePage selectLogDataPage;
        private MultiPanePage exportSummaryPage;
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
        private Label numCurvesSelectedLabel;
        private CheckBox overwriteHeaderDataCheckBox;
        private Label curvesSelectedSummaryLabel;
        private Label label3;
        private Button deselectAllCurvesBtn;
        private Button selectAllCurvesBtn;
        private Label curveExportInfoLabel;
        private Label exportSummaryLabel2;
        private TextBox exportSummaryTextBox;
        private Label exportSummaryLabel1;
        private Button summaryBtn;
        private MultiPanePage progressPage;
        private ProgressBar exportProgressBar;
        private Label currentItemLabel;
        private Label importLabel2;
        private Label exportLabel1;
        private Label exportErrorsLabel;
        private TextBox exportErrorsTextBox;
        private Panel curveMainPanel;
        private Panel curveTopPanel;
        private Panel curveBottomPanel;
        private Panel progressMainPanel;
        private Panel progressProgressPanel;
        private Panel progressTopPanel;
        private MultiPanePage selectTopsPage;
        private Panel panel3;
        private Panel panel4;
        private Label topsExportInfoLabel;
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
        private Panel matchWellsBottomPanel;
        private Button deselectAllWellsBtn;
        private Button selectAllWellsBtn;
        private DataGridViewCheckBoxColumn wellMatchIncludeWellColumn;
        private DataGridViewTextBoxColumn wellMatchSourceWellColumn;
        private DataGridViewComboBoxColumn wellMatchDestWellColumn;
        private DataGridViewCheckBoxColumn wellMatchOverwriteColumn;
        private Panel wellMatchingMainPanel;
        private Panel matchWellsTopPanel;
        private DataGridViewCheckBoxColumn includeCurveColumn;
        private DataGridViewTextBoxColumn sourceCurveNameColumn;
        private DataGridViewCheckBoxColumn includeSetNameColumn;
        private DataGridViewTextBoxColumn destinationCurveNameColumn;
        private Label wellsSelectedLabel;
        private Panel exportErrorsLabelPanel;
        private CheckBox includeSetNameCheckBox;
        private CheckBox includeDepthCurvesCheckBox;
        private Button helpBtn;
        private DataGridView PicksSetGridView;
        private DataGridView formationTopsDataGridView;
        private DataGridViewCheckBoxColumn PicksSetSelectedColumn;
        private DataGridViewTextBoxColumn PicksSetColumn;
        private DataGridView CurveSetsGrid;
        private DataGridViewCheckBoxColumn CurveSetsSelectedColumn;
        private DataGridViewTextBoxColumn CurveSetsNameColumn;
        private DataGridViewCheckBoxColumn includeFormationTopColumn;
        private DataGridViewTextBoxColumn sourceTopNameColumn;
        private DataGridViewTextBoxColumn numWellsFormationTopsColumn;
        private SplitContainer CurvesSplitContainer;
        private Panel panel6;
        private SplitContainer FormationTopsSplitContainer;
        private Panel panel7;
        private ContextMenuStrip GridViewContextMenu;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem deselectAllToolStripMenuItem;
        private Button AllCurveSetsButton;
        private Button NoCurveSetsButtons;
        private Button NoPicksSetsButton;
        private Button AllPicksSetsButton;
        private Label wellListsLabel;
        private Button wellListsButton;
        private Button allWellsBtn;

        public KingdomExportForm()
        {
            // Must run first, because every later step in the constructor reads or changes
            // designer-created controls.
            InitializeComponent();

            // get connected database
            IpApi = new FenleVexAPI();
            // Uses whichever database is connected in the IP session; it supplies the well
            // summaries read below.
            var dbFactory = IpApi.GetService<IDatabaseFactory>();
            ipDatabase = dbFactory.GetConnectedDatabase();

            // record regular and bold fonts
            regularFont = Font;
            // Bold variant of the form font, built once and kept for the form's lifetime.
            boldFont = new Font(Font, FontStyle.Bold);

            // update text on some labels
            welcomeLabel.Text = welcomeLabel.Text.Replace("{ProductName}", IpResources.ApplicationShortName);
            // The {ProductName} placeholder is swapped for the application short name in each info
            // label.
            curveExportInfoLabel.Text = curveExportInfoLabel.Text.Replace("{ProductName}", IpResources.ApplicationShortName);
            topsExportInfoLabel.Text = topsExportInfoLabel.Text.Replace("{ProductName}", IpResources.ApplicationShortName);

            // initialise sort-able lists
            NameComparer = new AlphaNumericComparer();
            // Both lists sort string columns with the same comparer that ConfigureCurvesToExport
            // uses to order curve groups.
            matchedWells.StringSortComparer = NameComparer;
            curvesToExport.StringSortComparer = NameComparer;

            // set page tags
            connectToDatabasePage.Tag = PageIndex.ConnectToDatabase;
            // Each page's Tag holds its PageIndex, so a page can be matched to its step.
            wellMatchingPage.Tag = PageIndex.WellMatch;
            selectLogDataPage.Tag = PageIndex.SelectLogData;
            selectTopsPage.Tag = PageIndex.SelectTops;
            exportSummaryPage.Tag = PageIndex.ExportSummary;
            progressPage.Tag = PageIndex.Progress;

            // select first page
            ChangePage(PageIndex.ConnectToDatabase);

            // get IP well summary information
            var dataProvider = new IpWellSummaryProvider();
            // Well summaries are read once, at construction; wells added to the IP project later
            // are not seen by this form.
            wellSummaryInformation = dataProvider.GetWellSummaries(ProjectManager.Instance, ipDatabase).ToList();
            // Keys come from KingdomWellMatch.FormatIpWellName, so lookups must format names the
            // same way.
            availableIpWells = wellSummaryInformation.ToDictionary(KingdomWellMatch.FormatIpWellName, well => well.WellNumber);

            // create Kingdom data link
            dataLink = new KingdomDataLink();

            // initialise well grid labels
            wellMatchIncludeWellColumn.DataPropertyName = NameOf<KingdomWellMatch>.Property(m => m.Include);
            // Columns bind by property name taken from a lambda, so renaming a property on
            // KingdomWellMatch updates the binding too.
            wellMatchSourceWellColumn.DataPropertyName = NameOf<KingdomWellMatch>.Property(m => m.IpWellName);
            wellMatchDestWellColumn.DataPropertyName = NameOf<KingdomWellMatch>.Property(m => m.KingdomWellName);
            wellMatchOverwriteColumn.DataPropertyName = NameOf<KingdomWellMatch>.Property(m => m.Overwrite);

            // With auto-generation off, only the designer columns with a DataPropertyName appear;
            // otherwise binding would add a column for every public property.
            wellMatchDataGridView.AutoGenerateColumns = false;

            // initialise curve grid labels
            includeCurveColumn.DataPropertyName = NameOf<CurveExportItem>.Property(m => m.Include);
            sourceCurveNameColumn.DataPropertyName = NameOf<CurveExportItem>.Property(m => m.IpCurveName);
            includeSetNameColumn.DataPropertyName = NameOf<CurveExportItem>.Property(m => m.IncludeSetName);
            destinationCurveNameColumn.DataPropertyName = NameOf<CurveExportItem>.Property(m => m.KingdomLogName);

            curveDataGridView.AutoGenerateColumns = false;

            // initialise formation tops grid labels
            includeFormationTopColumn.DataPropertyName = NameOf<PRIRORA.IP.Kingdom.DataLink.Picks.IpPickHeader>.Property(m => m.Include);
            sourceTopNameColumn.DataPropertyName = NameOf<PRIRORA.IP.Kingdom.DataLink.Picks.IpPickHeader>.Property(m => m.Name);
            numWellsFormationTopsColumn.DataPropertyName = NameOf<PRIRORA.IP.Kingdom.DataLink.Picks.IpPickHeader>.Property(m => m.NumWells);

            // The picks-set grid shows NameSelectionRecord rows: a name and its selected flag.
            PicksSetColumn.DataPropertyName = NameOf<NameSelectionRecord>.Property(n => n.Name);
            PicksSetSelectedColumn.DataPropertyName = NameOf<NameSelectionRecord>.Property(n => n.Selected);
            PicksSetGridView.AutoGenerateColumns = false;

            // The curve-set grid binds the same two NameSelectionRecord properties as the
            // picks-set grid.
            CurveSetsNameColumn.DataPropertyName = NameOf<NameSelectionRecord>.Property(n => n.Name);
            CurveSetsSelectedColumn.DataPropertyName = NameOf<NameSelectionRecord>.Property(n => n.Selected);
            CurveSetsGrid.AutoGenerateColumns = false;


            // Read-only column that draws each top's ARGB colour; a fill weight of 10 keeps it
            // narrow beside the other fill columns.
            var colourColumn = new DataGridViewColourColumn
            {
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                DataPropertyName = NameOf<PRIRORA.IP.Kingdom.DataLink.Picks.IpPickHeader>.Property(m => m.ColourArgb),
                FillWeight = 10,
                HeaderText = "Color",
                ReadOnly = true
            };

            // Inserted at index 2, so it becomes the grid's third column whatever the designer
            // order after it.
            formationTopsDataGridView.Columns.Insert(2, colourColumn);
            formationTopsDataGridView.AutoGenerateColumns = false;

            // Hook the icons into the appropriate progress buttons
            selectDatabaseTickImage.Image = Icons.Verify;
            // All four step buttons share the same verify icon in their tick images.
            matchWellsTickImage.Image = Icons.Verify;
            selectLogDataTickImage.Image = Icons.Verify;
            selectFormationTopsTickImage.Image = Icons.Verify;

            // The [KingdomVersion] placeholder is filled from the SDK version that
            // KingdomImportForm reports.
            welcomeLabel.Text = welcomeLabel.Text.Replace("[KingdomVersion]", KingdomImportForm.GetKingdomSDKVersion());
        }
                
        /// <summary>
        /// Checks out the Kingdom Connector licence through the active security system, warns the
        /// user when that fails, and returns the checkout result.
        /// </summary>
        private bool EnsureLicence()
        {
            bool licenced = SecuritySystemManager.ActiveSecuritySystem.Checkout<TKingdomConnectorLicense>(true);

            if (!licenced)
            {
                MessageBox.Show(this,
                    $"You must have a valid Kingdom Connector licence to use this feature. Please contact {IpResources.ApplicationShortName} Support for assistance.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return licenced;
        }

        /// <summary>
        /// Order follows the wizard steps; values are stored as page Tags.
        /// </summary>
        private enum PageIndex
        {
            ConnectToDatabase,
            WellMatch,
            SelectLogData,
            SelectTops,
            ExportSummary,
            Progress
        }

        private FenleVexAPI IpApi { get; set; }

        private DALDELIO.Common.Utils.Net20.AlphaNumericComparer NameComparer { get; set; }

        /// <summary>
        /// Connecting is allowed only when the path box holds more than whitespace.
        /// </summary>
        private void databasePathTextBox_TextChanged(object sender, EventArgs e)
        {
            connectToDatabaseBtn.Enabled = !string.IsNullOrWhiteSpace(databasePathTextBox.Text);
        }

        /// <summary>
        /// Ensure the user has selected a database and an author, and that they are logged onto the database with that author.
        /// </summary>
        /// <returns>true if the page is OK, otherwise false</returns>
        private bool ValidateDatabaseSelectionPage()
        {
            // if the selections haven't changed since the last time, we don't need to do anything
            if (dataLink.DatabasePath == databasePathTextBox.Text && currentAuthor == authorListBox.Text)
                return true;

            // if we're logged onto a different database, log off
            if (dataLink.IsLoggedOn)
            {
                // attempt to close database
                if (!ConnectToDatabase())
                    return false;
            }

            // record the chosen author
            this.currentAuthor = authorListBox.Text;

            // log onto the database with the chosen author
            try
            {
                // If logon throws, currentAuthor is cleared, so the next call does not take the
                // early exit even if the user keeps the same choice.
                dataLink.LogOn(this.currentAuthor);
            }
            catch (Exception ex)
            {
                // Shows the logon failure; the user stays on this page to pick another author.
                MessageBox.Show(this, $"Unable to log onto database with author '{this.currentAuthor}':\n\n{ex.Message}\n\nPlease select a different author and try again.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.currentAuthor = null;
                return false;
            }

            // update status label
            databaseAuthorLabel.Text = this.currentAuthor;

            // since the well mapping page depends on this author being correct, we need to re-initialise it now
            wellMatchDataGridView.DataSource = null;
            // Downstream lists are cleared because they were built for the previous author; the
            // filtered lists are set to null rather than cleared, and must be rebuilt before use.
            curvesToExport.Clear();
            filteredCurvesToExport = null;
            formationTopsToExport.Clear();
            filteredFormationTopsToExport = null;

            // Later steps must be completed again after a new logon.
            wellsMatched = false;
            logDataSelected = false;
            topsSelected = false;

            // A new browser and an empty Kingdom well dictionary keep wells from the previous
            // logon out of the chooser.
            WellChooser = new KingdomWellBrowser();
            availableKingdomWells = new Dictionary<string, Borehole>();

            // continue export
            PrepareWellMatchingPage();

            // Reached only after a successful logon and a rebuilt well matching page.
            return true;
        }

        /// <summary>
        /// Opens the Kingdom well browser as a modal dialog for one IP well and returns the chosen
        /// wellbore, or null when nothing is selected; the form is disposed on exit.
        /// </summary>
        private Borehole PopupWellChooser(KingdomWellMatch record)
        {
            using (var chooserForm = new KingdomWellBrowserForm(this, WellChooser))
            {
                // Start must run before ShowDialog so the dialog opens with the current Kingdom
                // wells and the existing matches.
                WellChooser.Start(availableKingdomWells.Select(kv => kv.Value), matchedWells);

                chooserForm.ShowDialog("Select Kingdom Well for " + record.IpWellName);

                // Selected can be null when the user closes the dialog without picking a well.
                return WellChooser.Selected == null ? null : WellChooser.Selected.Wellbore;
            }
        }

        /// <summary>
        /// Rebuilds curvesToExport from float curves on included matched wells, grouped by full
        /// name with case ignored and ordered with NameComparer. Names ticked before the rebuild
        /// are collected before the list is cleared, so the user's earlier choices survive a return
        /// to this page. After the rebuild it rebinds the grid, reapplies the filter and refreshes
        /// the count label; it always returns true.
        /// </summary>
        private bool ConfigureCurvesToExport()
        {
            // get selected curve set names
            ILookup<string, NameSelectionRecord> selectedCurveSets = curveSetNames.Where(p => p.Selected).ToLookup(p => p.Name);
            
            // get IP well curves for all the selected matched wells
            var ipCurvesByName = matchedWells
                .Where(w => w.Include)
                .SelectMany(w => w.IpWell.Curves.Where(c => c.CurveDataType == CurveDataType.CDT_Float))
                .GroupBy(c => c.FullName, StringComparer.OrdinalIgnoreCase)
                .OrderBy(g => g.Key, NameComparer);

            // get existing curves to export
            ILookup<string, CurveExportItem> existingCurvesToExportByName = curvesToExport.Where(c => c.Include).ToLookup(c => c.IpCurveName);

            // generate the complete list
            curvesToExport.Clear();
            
            // A group is kept only if at least one of its curves is in a selected set. Example:
            // wells A and B both have GR in sets "Default" and "Edited" with only Default
            // selected; one GR item is made, holding the two Default headers.
            foreach (var group in ipCurvesByName.Where(g => g.Any(curve => selectedCurveSets.Contains(curve.CurveSet.DisplayName))))
            {
                // Source and Kingdom names both start as the group key, which takes its casing
                // from the first curve in the group; IncludeSetName starts on.
                var curveExportItem = new CurveExportItem
                {
                    IpCurveName = group.Key,
                    KingdomLogName = group.Key,
                    IpCurveHeaders = group.Where(c => selectedCurveSets.Contains(c.CurveSet.DisplayName)).ToList(),
                    IncludeSetName = true,
                };

                // Depth curves always start unticked; any other curve is ticked only if a curve of
                // the same name was ticked before the rebuild.
                if (curveExportItem.IsDepthCurve)
                    curveExportItem.Include = false;
                else
                    curveExportItem.Include = existingCurvesToExportByName.Contains(group.Key);


                curvesToExport.Add(curveExportItem);
            }

            // Binds the full list; ApplyCurveFilter then works out what the grid shows.
            curveDataGridView.DataSource = curvesToExport;
            ApplyCurveFilter();
            // Keeps the selected-curve count in step with the rebuilt list.
            UpdateCurveSelectedLabel();
            return true;
        }
    }
}
