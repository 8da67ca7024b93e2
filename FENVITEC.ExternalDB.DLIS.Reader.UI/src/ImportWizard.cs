/*
 * Runs a three-page import wizard for DLIS files: on page 1 the user adds files, picks a well, a
 * unit, a filter mask and per-file options for each logical file; Next then plans the load on page
 * 2, and a second Next executes it on page 3. Page 1 edits the shared `currentFile` and
 * `currentOptions` state, which `storeData` and `getOptions` write back whenever another logical
 * file is selected. `generateSteps` fills `session.LoadQueue` from every file control and lists
 * the planned items. `processQueue` runs that queue with the `beginAction`, `endAction` and
 * `onProgress` callbacks, which move to the UI thread when needed. Almost every handler ends by
 * calling `validatePage`, which recomputes button text, tooltips and enabled states from the
 * active page and the shared flags.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Database;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using FENVITEC.IP.Events;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.Importing;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.InternalServices.Licensing;
using FENVITEC.IP.LargeArrays;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
using FENVITEC.ExternalDB.DLIS.Reader.UI.Classes;
using FENVITEC.IP.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LoadHeaderParameters = AppConstants.DataLoading.LoadHeaderParameters;
using WaitmesDLL = Waitmes.Units.Waitmes;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI;

// The image tool, not the DLIS file's TOOL object of the enclosing namespace.
using Tool = FENVITEC.IP.ImageAnalysis.Tools.Tool;

public partial class ImportWizard : UserControl, IDlisImportWizard
{
    /// <summary>
    /// Progress bar position set by `UpdateProgress` whenever a new total is announced (sender
    /// null, value of 1 or more), so a fresh run starts with one step already shown.
    /// </summary>
    private const int DefaultProgressValue = 1;

    /// <summary>
    /// Persistent key/value store: `init` reads the global options from it, `LoadSettings` and
    /// `logicalFileSelected` read splitter and column widths, and `StoreSettings` writes them all
    /// back.
    /// </summary>
    private readonly IDlisImportSettings settings = new ImportSettings();
    /// <summary>
    /// Session that owns the database connection, the current well and the load queue; `init` hands
    /// the same instance to `filePanel`, so both work on one session.
    /// </summary>
    private ImportSession session = new();
    /// <summary>
    /// Set after the first `logicalFileSelected` call, so saved grid column widths are applied once
    /// and later user resizing is not overwritten.
    /// </summary>
    private bool columnsSet;
    /// <summary>
    /// Logical file whose curves the grid shows; null when nothing is selected, and then most
    /// handlers return early and `validatePage` disables the well, unit, filter and depth-curve
    /// controls.
    /// </summary>
    private LogicalFileData currentFile;
    /// <summary>
    /// Options of the selected logical file, shown on the File Options tab; `setOptions` copies
    /// them into the controls and `getOptions` copies the controls back.
    /// </summary>
    private SequenceOptions currentOptions;
    /// <summary>
    /// Backing field of `ActivePage`; `init` assigns it directly, so the property's page switching
    /// and validation do not run during construction.
    /// </summary>
    private WizardActivePage activePage;
    /// <summary>
    /// True only while `processQueue` runs; `validatePage` then disables Back, Next and Cancel, and
    /// `btnCancel_Click` asks to stop instead of closing.
    /// </summary>
    private bool processing;
    /// <summary>
    /// Files handed to the constructor; they are added to the file panel only in `OnHandleCreated`,
    /// once the control has a window handle.
    /// </summary>
    private List<string> fileList;
    /// <summary>
    /// Row index from the last `CellMouseEnter`; -1 means the header row, and a right click there
    /// selects every row in `vgCurves_MouseDown`.
    /// </summary>
    private int lastMouseOverRow;
    /// <summary>
    /// Cursor loaded from an embedded resource in `init` and shown while the mouse is over row
    /// headers.
    /// </summary>
    private Cursor rightArrow;
    /// <summary>
    /// Set by adding or removing a step/load-set pair and cleared when the options tab is opened;
    /// `setOptionsChanged` uses it to detect edits of the pair list.
    /// </summary>
    private bool setListChanged;
    /// <summary>
    /// Set once `processQueue` has run, whatever the outcome, so closing with Done first runs
    /// `autoCreateImageToolsData`.
    /// </summary>
    private bool dataProcessed;
    /// <summary>
    /// DPI scale gathered in `ScaleControl`; persisted widths are stored at 100% and converted with
    /// it when read or written.
    /// </summary>
    private ScaleFactor _scaleFactor = new();
    /// <summary>
    /// Chooses between the timed "Completed in ..." line and a plain "Done!" line at the end of a
    /// successful run.
    /// </summary>
    private bool showDuration = true;

    /// <summary>
    /// Last file added; it seeds the open dialog's file name and folder and is saved under
    /// "LastFile".
    /// </summary>
    private string lastFileName = "";
    /// <summary>
    /// Program directory reported by the session after `InitializeIP`; passed to the filter combo
    /// and to `ImportUtils`.
    /// </summary>
    private string dirProg = "";
    /// <summary>
    /// `endAction` returns `success || ignoreErrors`; a failed CreateWell action sets this false,
    /// and nothing in this class sets it back, so later failures then return false.
    /// </summary>
    private bool ignoreErrors = true;
    /// <summary>
    /// Unit symbol added to start and end values in the grid and copied to `LoadQueue.WellUnit`
    /// when steps are generated; empty for date-time wells.
    /// </summary>
    private string currentWellUnit = "";

    /// <summary>
    /// Raised by Cancel or Done when no processing is running.
    /// </summary>
    public event EventHandler OnCancel;

    /// <summary>
    /// Raised by the Help button, by F1 on any control, and with a topic number that depends on the
    /// selected tab.
    /// </summary>
    public event HelpEvent OnHelp;

    /// <summary>
    /// The three delegate types let callbacks invoked off the UI thread re-post themselves through
    /// `BeginInvoke`.
    /// </summary>
    private delegate void beginActionDelegate(LoadItem item);

    private delegate bool endActionDelegate(LoadItem item, bool success, string errorMessage);

    private delegate void onProgressDelegate(object sender, double value, bool doEvents);

    /// <summary>
    /// Creates the wizard with no files; `LoadFiles` can add some later, and `OnHandleCreated` with
    /// a null list only starts the timer.
    /// </summary>
    public ImportWizard()
    {
        InitializeComponent();
        init();
    }

    /// <summary>
    /// Stores the list after `init`; the files are added when the handle is created, not here.
    /// </summary>
    public ImportWizard(List<string> dlisFiles)
    {
        InitializeComponent();
        init();
        fileList = dlisFiles;
    }

#pragma warning disable ClassInitializeOrderCheck_

    /// <summary>
    /// Switching pages brings the matching panel to the front; all three panels fill the same area,
    /// so z-order alone decides which one is visible.
    /// </summary>
    public WizardActivePage ActivePage
    {
        get => activePage;
        set
        {
            if (activePage != value)
            {
                activePage = value;
                switch (activePage)
                {
                    case WizardActivePage.Page1:
                        page1.BringToFront();
                        break;
                    case WizardActivePage.Page2:
                        page2.BringToFront();
                        break;
                    case WizardActivePage.Page3:
                        page3.BringToFront();
                        break;
                }
            }

            // Validation runs even when the page did not change, so setting the same page again
            // still refreshes the buttons.
            validatePage(null, null);
        }
    }

    /// <summary>
    /// Copies the well, depth-reference curve and mask choices from the controls back into the
    /// current file; `logicalFileSelected` calls it before switching, so the previous file keeps
    /// its settings.
    /// </summary>
    private void storeData()
    {
        if (DesignMode || currentFile == null)
        {
            return;
        }

        // The session's well is cast to `IWell` because `LogicalFileData.Well` takes that type.
        currentFile.Well = (IWell)session.CurrentWell;
        currentFile.DepthReferenceCurve = cbRefDepthCurve.Text;
        currentFile.CurrentMask = cbFilter.Text;
    }

    /// <summary>
    /// Recomputes which option controls are usable: most need a selected file's options; frames and
    /// prefix are also locked when frames-per-sequence is on globally; manual step/set pairing is
    /// allowed only when neither automatic frames nor automatic source is checked.
    /// </summary>
    private void validateOptions(object sender, EventArgs e)
    {
        cbUseFrames.Enabled = currentOptions != null && !GlobalOptions.FramePerSequence;
        edtPrefix.Enabled = currentOptions != null && !GlobalOptions.FramePerSequence;
        cbUseSource.Enabled = currentOptions != null;
        cbExtendWell.Enabled = currentOptions != null;
        cbExtendSet.Enabled = currentOptions != null;
        cbLoadHiResAsArray.Enabled = currentOptions != null;
        rbOverwriteMatching.Enabled = currentOptions != null;
        rbAddSuffix.Enabled = currentOptions != null;
        rbIgnore.Enabled = currentOptions != null;
        cbLoadParams.Enabled = currentOptions != null;

        // When options exist, prefix enablement is re-derived from the frames checkbox alone,
        // replacing the value set a few lines above.
        if (currentOptions != null)
        {
            edtPrefix.Enabled = cbUseFrames.Checked;
            lblPrefix.Enabled = cbUseFrames.Checked;
        }

        cbCurveStep.Enabled = !cbUseFrames.Checked && !cbUseSource.Checked;
        cbLoadSet.Enabled = !cbUseFrames.Checked && !cbUseSource.Checked;
        lvSteps.Enabled = !cbUseFrames.Checked && !cbUseSource.Checked;
        // Add needs a step and a load set chosen; for example, step selected but load set at -1
        // leaves Add disabled.
        btnAddPair.Enabled = !cbUseFrames.Checked && !cbUseSource.Checked && cbCurveStep.SelectedIndex > -1 &&
                             cbLoadSet.SelectedIndex > -1;
        // Remove needs a selected row of the pair list, which holds one selection at most
        // (MultiSelect is false).
        btnRemove.Enabled = !cbUseFrames.Checked && !cbUseSource.Checked && lvSteps.SelectedItems.Count > 0;
        // Run-number choices and the header-parameter mode only matter when parameters are loaded,
        // so they follow the Load Parameters box.
        rbRun.Enabled = cbLoadParams.Checked;
        rbRunFromFile.Enabled = cbLoadParams.Checked;
        nudRun.Enabled = cbLoadParams.Checked && rbRun.Checked;
        comboBoxLoadHeaderParameters.Enabled = cbLoadParams.Checked;
    }

    /// <summary>
    /// Writes every option control into `currentOptions`; does nothing when no file's options are
    /// shown.
    /// </summary>
    private void getOptions()
    {
        if (currentOptions == null)
        {
            return;
        }

        currentOptions.AutoCreateFrames = cbUseFrames.Checked;
        currentOptions.FramePrefix = edtPrefix.Text;
        currentOptions.AutoCreateSource = cbUseSource.Checked;
        currentOptions.ExtendSet = cbExtendSet.Checked;
        currentOptions.ExtendWell = cbExtendWell.Checked;
        currentOptions.LoadAsArray = cbLoadHiResAsArray.Checked;
        currentOptions.LoadParameters = cbLoadParams.Checked;

        //Default is to Underwrite header parameters.
        currentOptions.LoadHeaderParameters = comboBoxLoadHeaderParameters.SelectedIndex == 0
            ? LoadHeaderParameters.LoadParams
            : LoadHeaderParameters.OverwriteParams;

        currentOptions.OverwriteCurve = rbOverwriteMatching.Checked;
        currentOptions.RenameCurve = rbAddSuffix.Checked;
        currentOptions.RunNumberFromFile = rbRunFromFile.Checked;
        currentOptions.RunNumberStart = (int)nudRun.Value;

        // The step/set dictionary is rebuilt from the list view, so the rows shown are the source
        // of truth for the pairs.
        currentOptions.StepSets.Clear();
        foreach (ListViewItem lvItem in lvSteps.Items)
        {
            // The step is read from the row's Tag as a double, and the set name from sub-item 2,
            // because `populateSteps` puts ">" at index 1.
            currentOptions.StepSets.Add((double)lvItem.Tag, lvItem.SubItems[2].Text);
        }
    }

    /// <summary>
    /// Reports whether options that decide how curve sets are created differ from the controls;
    /// `tcData_SelectedIndexChanged` reapplies the preprocessor only then. Expects `currentOptions`
    /// to be non-null.
    /// </summary>
    private bool setOptionsChanged()
    {
        var hasSetOptionsChanged = false;

        if (currentOptions.AutoCreateFrames != cbUseFrames.Checked)
        {
            hasSetOptionsChanged = true;
        }
        else if (currentOptions.FramePrefix != edtPrefix.Text)
        {
            hasSetOptionsChanged = true;
        }
        else if (currentOptions.AutoCreateSource != cbUseSource.Checked)
        {
            hasSetOptionsChanged = true;
        }
        else
        {
            // With the checkboxes and prefix unchanged, only edits to the step/set list count.
            hasSetOptionsChanged = setListChanged;
        }

        return hasSetOptionsChanged;
    }

    /// <summary>
    /// Reports whether any option control differs from `currentOptions`, checking each in turn and
    /// stopping at the first difference; returns false when no file's options are shown.
    /// </summary>
    private bool anyOptionsChanged()
    {
        var hasAnyOptionsChanged = false;

        if (currentOptions != null)
        {
            var oldHeaderParamValue = LoadHeaderParameters.LoadParams;

            // With the combo at index 1 this sets the stored mode to overwrite, and the comparison
            // further down then reports a change whenever the stored mode is not `LoadParams`.
            if (comboBoxLoadHeaderParameters.SelectedIndex == 1)
            {
                currentOptions.LoadHeaderParameters = LoadHeaderParameters.OverwriteParams;
            }

            if (currentOptions.ExtendSet != cbExtendSet.Checked)
            {
                hasAnyOptionsChanged = true;
            }
            else if (currentOptions.ExtendWell != cbExtendWell.Checked)
            {
                hasAnyOptionsChanged = true;
            }
            else if (currentOptions.LoadAsArray != cbLoadHiResAsArray.Checked)
            {
                hasAnyOptionsChanged = true;
            }
            else if (currentOptions.LoadParameters != cbLoadParams.Checked)
            {
                hasAnyOptionsChanged = true;
            }
            else if (currentOptions.LoadHeaderParameters != oldHeaderParamValue)
            {
                hasAnyOptionsChanged = true;
            }
            else if (currentOptions.OverwriteCurve != rbOverwriteMatching.Checked)
            {
                hasAnyOptionsChanged = true;
            }
            else if (currentOptions.RenameCurve != rbAddSuffix.Checked)
            {
                hasAnyOptionsChanged = true;
            }
            else if (currentOptions.RunNumberFromFile != rbRunFromFile.Checked)
            {
                hasAnyOptionsChanged = true;
            }
            else if (currentOptions.RunNumberStart != (int)nudRun.Value)
            {
                hasAnyOptionsChanged = true;
            }
            else
            {
                // Set-creation options are checked last, after all the plain options match.
                hasAnyOptionsChanged = setOptionsChanged();
            }
        }

        return hasAnyOptionsChanged;
    }

    /// <summary>
    /// Rebuilds the pair list: each row shows the step in G8 format, "&gt;" and the set name, and
    /// keeps the exact double in Tag; for example step 0.1524 with set "DLIS1" gives "0.1524 | &gt;
    /// | DLIS1".
    /// </summary>
    private void populateSteps(Dictionary<double, string> stepSets)
    {
        // `BeginUpdate` stops redraws during the rebuild, and the `finally` block makes sure
        // `EndUpdate` runs even if adding a row throws.
        lvSteps.BeginUpdate();
        try
        {
            lvSteps.Items.Clear();
            foreach (var key in stepSets.Keys)
            {
                var val = key;
                var newItem = new ListViewItem(val.ToString("G8"));
                newItem.Tag = val;
                newItem.SubItems.Add(">");
                newItem.SubItems.Add(stepSets[val]);
                lvSteps.Items.Add(newItem);
            }
        }
        finally
        {
            lvSteps.EndUpdate();
        }
    }

    /// <summary>
    /// Fills the step combo from the current file's distinct steps and the load-set combo from the
    /// grid's sets, then clears both selections so Add stays disabled until the user picks again.
    /// </summary>
    private void populateCombos()
    {
        cbCurveStep.Items.Clear();
        if (currentFile != null)
        {
            foreach (var step in currentFile.Steps)
            {
                var val = step;
                cbCurveStep.Items.Add(val);
            }
        }

        cbLoadSet.Items.Clear();
        foreach (var item in vgCurves.LoadSets)
        {
            cbLoadSet.Items.Add(item);
        }

        cbCurveStep.SelectedIndex = -1;
        cbLoadSet.SelectedIndex = -1;
    }

    /// <summary>
    /// Copies `currentOptions` into the controls, the reverse of `getOptions`, then rebuilds the
    /// combos and pair list and recomputes enablement.
    /// </summary>
    private void setOptions()
    {
        if (currentOptions != null)
        {
            cbUseFrames.Checked = currentOptions.AutoCreateFrames;
            edtPrefix.Text = currentOptions.FramePrefix;
            cbUseSource.Checked = currentOptions.AutoCreateSource;
            cbExtendWell.Checked = currentOptions.ExtendWell;
            cbExtendSet.Checked = currentOptions.ExtendSet;
            cbLoadHiResAsArray.Checked = currentOptions.LoadAsArray;
            rbOverwriteMatching.Checked = currentOptions.OverwriteCurve;
            rbAddSuffix.Checked = currentOptions.RenameCurve;
            // Ignore has no stored flag of its own; it is checked when neither overwrite nor
            // rename is set.
            rbIgnore.Checked = !rbAddSuffix.Checked && !rbOverwriteMatching.Checked;
            cbLoadParams.Checked = currentOptions.LoadParameters;

            if (currentOptions.LoadHeaderParameters == LoadHeaderParameters.LoadParams)
            {
                //Param load method - i.e 'Underwrite'
                comboBoxLoadHeaderParameters.SelectedIndex = 0;
            }
            else
            {
                //Param load method - i.e 'OverWrite'
                comboBoxLoadHeaderParameters.SelectedIndex = 1;
            }

            // Both run radio buttons are set explicitly, because setting one false does not check
            // the other.
            rbRunFromFile.Checked = currentOptions.RunNumberFromFile;
            rbRun.Checked = !currentOptions.RunNumberFromFile;
            nudRun.Value = currentOptions.RunNumberStart;

            populateCombos();
            populateSteps(currentOptions.StepSets);

            validateOptions(null, null);
        }
    }

    /// <summary>
    /// Handles selection of another logical file. The order matters: the old file's well, mask and
    /// depth curve, and then its options, are saved before `currentFile` and `currentOptions` are
    /// replaced; `vgCurves.Busy` keeps the filter and depth-curve handlers from running on the
    /// half-loaded state.
    /// </summary>
    private void logicalFileSelected(object sender, FileSelectedEventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        // While Busy is true, `cbFilter_SelectedIndexChanged` and
        // `cbRefDepthCurve_SelectedIndexChanged` leave the file untouched.
        vgCurves.Busy = true;
        try
        {
            storeData();

            if (e.FileData != null)
            {
                // Info panel shows the file's HTML summary.
                infoPanel.Html = e.FileData.Information;

                if (currentOptions != null)
                {
                    getOptions();
                }

                currentOptions = e.Options;
                currentFile = e.FileData;

                // `IndexOf` gives -1 when the file's mask is not in the list, which clears the
                // selection.
                cbFilter.SelectedIndex = cbFilter.Items.IndexOf(e.FileData.CurrentMask);
                if (e.FileData.Well != null)
                {
                    cbWell.SelectedIndex = cbWell.Items.IndexOf(e.FileData.Well);
                }
                else
                {
                    // Index 0 is the blank entry added because `AddBlankWell` is set in `init`;
                    // the well handler treats it as no well.
                    cbWell.SelectedIndex = 0;
                }

                if (e.FileData.DepthReferenceCurve != "")
                {
                    cbRefDepthCurve.SelectedIndex = cbRefDepthCurve.Items.IndexOf(e.FileData.DepthReferenceCurve);
                }
                else
                {
                    // A file with no stored depth-reference curve shows no selection.
                    cbRefDepthCurve.SelectedIndex = -1;
                }

                // The session's current well must be set before `displayWellInfo`, which reads
                // units and curves from it.
                session.SetCurrentWell(currentFile.Well);

                setOptions();
            }
            else
            {
                // No file selected: clear the shared state and reset the well, filter and depth
                // controls to empty.
                currentFile = null;
                currentOptions = null;

                session.SetCurrentWell(null);

                cbWell.SelectedIndex = 0;
                infoPanel.Html = "";
                cbFilter.SelectedIndex = -1;
                cbRefDepthCurve.SelectedIndex = -1;
                vgCurves.Curves = null;
            }

            // Refreshes the unit combo and rebuilds the depth-curve list; rebuilding can change
            // the selection, so the file's stored curve is selected again just below.
            displayWellInfo();
            cbFilter_SelectedIndexChanged(null, null);
            if (currentFile != null)
            {
                cbRefDepthCurve.SelectedIndex = cbRefDepthCurve.Items.IndexOf(currentFile.DepthReferenceCurve);
            }

            validatePage(null, null);
        }
        finally
        {
            vgCurves.Busy = false;
        }

        // Busy is now cleared, so this call applies the mask filter to the grid for the new file.
        cbFilter_SelectedIndexChanged(null, null);
        // Saved column widths are used only when a width for "Col1" has been stored and the grid
        // has more than 12 columns; each stored width is at 100% scale and converted to the
        // current DPI.
        if (!columnsSet)
        {
            if (settings.SettingAsInt("Col1", 0) > 0 && vgCurves.Columns.Count > 12)
            {
                vgCurves.Columns[0].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col1", vgCurves.Columns[0].Width));
                vgCurves.Columns[1].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col2", vgCurves.Columns[1].Width));
                vgCurves.Columns[2].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col3", vgCurves.Columns[2].Width));
                vgCurves.Columns[3].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col4", vgCurves.Columns[3].Width));
                vgCurves.Columns[4].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col5", vgCurves.Columns[4].Width));
                vgCurves.Columns[5].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col6", vgCurves.Columns[5].Width));
                vgCurves.Columns[6].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col7", vgCurves.Columns[6].Width));
                vgCurves.Columns[7].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col8", vgCurves.Columns[7].Width));
                vgCurves.Columns[8].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col9", vgCurves.Columns[8].Width));
                vgCurves.Columns[9].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col10", vgCurves.Columns[9].Width));
                vgCurves.Columns[10].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col11", vgCurves.Columns[10].Width));
                vgCurves.Columns[11].Width =
                    _scaleFactor.GetScaleWidth(settings.SettingAsInt("Col12", vgCurves.Columns[12].Width));
            }

            columnsSet = true;
        }
    }

    /// <summary>
    /// Rebuilds the depth-reference list from the current well's curves whose type is depth, time
    /// or date-time, ignoring case, and then restores the previous choice, or picks the first
    /// entry, or none when the list is empty.
    /// </summary>
    private void loadDepthRefCurveData()
    {
        if (DesignMode)
        {
            return;
        }

        string depthRefCurve = null;

        if (cbRefDepthCurve.SelectedIndex > -1)
        {
            depthRefCurve = (string)cbRefDepthCurve.SelectedItem;
        }

        cbRefDepthCurve.Items.Clear();

        if (session.CurrentWell != null)
        {
            // The allowed types are lowercased here and each curve type is lowercased before
            // comparing, so "DEPTH" and "Depth" both match.
            var timeZDepthTypes = new[]
                {
                    "Depth".ToLower(),
                    "Time".ToLower(),
                    "DateTime".ToLower()
                };

            foreach (var curve in session.CurrentWell.Logcurve)
            {
                if (timeZDepthTypes.Contains(curve.Ctype.ToLower()))
                {
                    cbRefDepthCurve.Items.Add(curve.Name);
                }
            }
        }

        if (depthRefCurve != null)
        {
            cbRefDepthCurve.SelectedItem = depthRefCurve;
        }
        else if (cbRefDepthCurve.Items.Count > 0)
        {
            cbRefDepthCurve.SelectedIndex = 0;
        }
        else
        {
            cbRefDepthCurve.SelectedIndex = -1;
        }
    }

    // Cascades the base unit that, if selected, restricts the user from inserting a different sort of unit
    // eg, depth-dated unit and time-based unit
    private void PopulateUnitsCombo(string oldUnits, string newUnits)
    {
        // The list is rebuilt only when nothing was selected or the old and new units fall on
        // different sides of length versus non-length; for example old "m" and new "ft" leaves the
        // list as it is, while old "m" and new "s" rebuilds it.
        if (oldUnits == null || ImportSession.IsLengthUnit(oldUnits) != ImportSession.IsLengthUnit(newUnits))
        {
            cbUnit.Items.Clear();
            // A date-time well offers the single "DateTime" entry, whatever the unit.
            if (currentFile.Data.WellType == WellType.DateTimeWell)
            {
                cbUnit.Items.Add("DateTime");
            }
            else if (ImportSession.IsLengthUnit(newUnits))
            {
                cbUnit.Items.Add(ImportSession.UnitFromString("f"));
                cbUnit.Items.Add(ImportSession.UnitFromString("m"));
            }
            else
            {
                cbUnit.Items.Add(ImportSession.UnitFromString("day"));
                cbUnit.Items.Add(ImportSession.UnitFromString("s"));
                cbUnit.Items.Add(ImportSession.UnitFromString("ms"));
            }
        }
    }

    /// <summary>
    /// Chooses the unit shown for the import: a time-of-day well uses days; otherwise the session's
    /// well unit when a well is selected and that unit is set; otherwise the file's index unit. It
    /// then fills and selects the combo and refreshes the depth-reference list.
    /// </summary>
    private void displayWellInfo()
    {
        if (DesignMode)
        {
            return;
        }

        // With neither a well nor a file there is nothing to show, so the selection and cached
        // symbol are cleared.
        if (session.CurrentWell == null && currentFile == null)
        {
            cbUnit.SelectedIndex = -1;
            currentWellUnit = "";
        }
        else
        {
            string newWellUnit;

            if (session.CurrentWell != null && session.CurrentWell.IsTODWell)
            {
                newWellUnit = UnitCatalogue.UnitTypes.uday.ToString().ToLower();
            }
            else
            {
                newWellUnit = session.CurrentWell == null || string.IsNullOrEmpty(session.WellUnit)
                    ? currentFile.IndexUnit
                    : session.WellUnit;
            }

            // The previous selection is read before the list may be rebuilt, so
            // `PopulateUnitsCombo` can compare unit categories.
            string selectedUnit = (string)cbUnit.SelectedItem;
            PopulateUnitsCombo(selectedUnit, newWellUnit);

            // When the database allows only one depth unit, this replaces the combo contents and
            // the chosen unit with the database unit.
            CheckForFixedDBunits(ref newWellUnit);

            if (currentFile.Data.WellType == WellType.DateTimeWell)
            {
                cbUnit.SelectedIndex = 0;
            }
            else
            {
                // A unit missing from the list leaves the index at -1, which keeps Next disabled
                // on page 1 until a unit is chosen.
                cbUnit.SelectedIndex = cbUnit.Items.IndexOf(newWellUnit);
            }

            // Caches the symbol form of the unit for grid labels and the load queue.
            currentWellUnit = ImportSession.SymbolFromString(newWellUnit);
        }

        loadDepthRefCurveData();
    }

    /// <summary>
    /// Refreshes the well list while keeping the chosen well; index 0 is the blank entry, so only
    /// higher indexes count as a real selection.
    /// </summary>
    private void loadWellInfo()
    {
        if (DesignMode)
        {
            return;
        }

        IWell currentWell = null;

        if (cbWell.SelectedIndex > 0)
        {
            currentWell = (IWell)cbWell.SelectedItem;
        }

        cbWell.Items.Clear();

        // The first time, the combo is given the database; after that it is asked to repopulate.
        if (cbWell.Database == null)
        {
            cbWell.Database = session.Database;
        }
        else
        {
            cbWell.Populate();
        }

        if (currentWell != null)
        {
            cbWell.SelectedItem = currentWell;
        }
        else
        {
            cbWell.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Passes well changes to every loaded file; a closing well is removed from the combo (falling
    /// back to the blank entry if it was selected), and any other change reloads the whole list.
    /// </summary>
    private void onWellUpdated(object sender, WellAction action, IWell well)
    {
        if (DesignMode)
        {
            return;
        }

        foreach (var item in filePanel.Files)
        {
            item.WellUpdated(action, well);
        }

        if (action == WellAction.WellClosing)
        {
            var selected = false;

            if (well == cbWell.SelectedItem)
            {
                selected = true;
            }

            cbWell.Items.Remove(well);

            if (selected)
            {
                cbWell.SelectedIndex = 0;
            }
        }
        else
        {
            loadWellInfo();
        }
    }

    /// <summary>
    /// Passes curve-set changes to every loaded file and refreshes the grid's set choices.
    /// </summary>
    private void onCurveSetUpdated(object sender, CurveSetAction action, ICurveSet curveSet)
    {
        if (DesignMode)
        {
            return;
        }

        foreach (var item in filePanel.Files)
        {
            item.CurveSetUpdated(action, curveSet);
        }

        vgCurves.UpdateCurveSets();
    }

    /// <summary>
    /// True when at least one curve in any loaded file is marked to load; stops at the first one
    /// found and gives false in the designer or with no files.
    /// </summary>
    private bool anythingSelected()
    {
        var anythingSelected = false;

        if (DesignMode)
        {
            return anythingSelected;
        }

        foreach (var item in filePanel.Files)
        {
            foreach (var curveData in item.Curves)
            {
                if (curveData.Load)
                {
                    anythingSelected = true;
                    break;
                }
            }

            if (anythingSelected)
            {
                break;
            }
        }

        return anythingSelected;
    }

    /// <summary>
    /// True when every loaded file has finished scanning; with no files it is true.
    /// </summary>
    private bool allFilesComplete()
    {
        var allFilesComplete = true;

        if (DesignMode)
        {
            return allFilesComplete;
        }

        foreach (var item in filePanel.Files)
        {
            if (!item.Complete)
            {
                allFilesComplete = false;
                break;
            }
        }

        return allFilesComplete;
    }

    /// <summary>
    /// False when any queued item is invalid and is not a skip, or has already been executed, so
    /// Load Data cannot run twice on the same queue; an empty queue gives true.
    /// </summary>
    private bool canProcess()
    {
        var canProcess = true;

        if (DesignMode)
        {
            return canProcess;
        }

        foreach (var item in session.LoadQueue.Items)
        {
            if ((!item.Valid && item.Action != LoadAction.DoNotLoadCurve) || item.Executed)
            {
                canProcess = false;
                break;
            }
        }

        return canProcess;
    }

    /// <summary>
    /// Adds the Info and Status sub-items for a planned item; per-sub-item styling needs
    /// `UseItemStyleForSubItems` false, so clickable items show blue underlined info text. Tag
    /// keeps the `LoadItem` for the mouse handlers.
    /// </summary>
    private void updateItem(ListViewItem lvItem, LoadItem item)
    {
        lvItem.UseItemStyleForSubItems = false;
        if (item.Clickable)
        {
            lvItem.SubItems.Add(new ListViewItem.ListViewSubItem(lvItem, item.AdditionalInfo, Color.Blue, lvItem.BackColor,
                new Font(lvItem.Font, FontStyle.Underline)));
        }
        else
        {
            lvItem.SubItems.Add(item.AdditionalInfo);
        }

        // Valid items show "Valid"; others show the reason the queue gave.
        if (item.Valid)
        {
            lvItem.SubItems.Add("Valid");
        }
        else
        {
            lvItem.SubItems.Add(item.ReasonInvalid);
        }

        lvItem.Tag = item;
    }

    /// <summary>
    /// Rebuilds the load plan from scratch: clears and resets the queue, enqueues the curves of
    /// every file control, lists each planned item, and scrolls to the first item that needs
    /// attention.
    /// </summary>
    private void generateSteps()
    {
        if (DesignMode)
        {
            return;
        }

        //Clear out the current list from any runs.
        session.LoadQueue.Clear();
        // The well unit is set after `Clear` so the planned items use the unit chosen on page 1.
        session.LoadQueue.WellUnit = currentWellUnit;

        lvInfo.BeginUpdate();
        try
        {
            lvInfo.Items.Clear();

            //Reset the Load Queue so all actions can be re-planned.
            session.LoadQueue.Reset();

            //Work through each File to establish actions required
            foreach (var control in filePanel.FileControls)
            {
                GenerateStepsFromLogicalFileData(session, control.File, control.Options);
            }

            //List the planned actions.
            foreach (var item in session.LoadQueue.Items)
            {
                var lvItem = new ListViewItem(item.Description);
                updateItem(lvItem, item);
                lvInfo.Items.Add(lvItem);
            }

            //Bring first invalid item into view
            foreach (ListViewItem lvItem in lvInfo.Items)
            {
                if (lvItem.Tag is not LoadItem item)
                {
                    continue;
                }

                // Rows that are valid and will load are skipped; the first row that is invalid or
                // a skip is brought into view.
                if (item.Valid && item.Action != LoadAction.DoNotLoadCurve)
                {
                    continue;
                }

                lvItem.EnsureVisible();
                break;
            }
        }
        finally
        {
            lvInfo.EndUpdate();
        }

        validatePage(null, null);
    }

    /// <summary>
    /// Plans the load for one logical file: resets its state, computes one best step over all its
    /// curves, enqueues each curve marked to load (only the first with the `first` flag), and then
    /// enqueues the file itself once. A file with no curves to load adds nothing.
    /// </summary>
    public static void GenerateStepsFromLogicalFileData(ImportSession session, LogicalFileData logicalFileData, SequenceOptions options)
    {
        var first = true;
        CurveData firstCurve = null;

        logicalFileData.Reset();

        var bestStep = ImportUtils.GetBestStep(logicalFileData.Curves);

        foreach (var curve in logicalFileData.Curves)
        {
            if (curve.Load)
            {
                session.LoadQueue.Enqueue(curve, options, bestStep, first);
                first = false;
                if (firstCurve == null)
                {
                    firstCurve = curve;
                }
            }
        }

        if (firstCurve != null)
        {
            var recallItems = new CurveData(logicalFileData);
            // The whole-file item goes after the file's curve items, and only when at least one
            // curve was queued.
            session.LoadQueue.Enqueue(logicalFileData);
        }
    }

    /// <summary>
    /// This method is used to signal to the UI that we are starting an action.
    /// </summary>
    /// <param name="item"></param>
    private void beginAction(LoadItem item)
    {
        // Called by the queue when an item starts; from another thread it re-posts itself,
        // otherwise it adds a progress row, keeps the row in `item.Data` for `endAction`, and
        // repaints at once.
        if (InvokeRequired)
        {
            BeginInvoke(new beginActionDelegate(beginAction), item);
        }
        else
        {
            ListViewItem lvItem = null;

            // Skipped curves get an indented "Ignoring -" label; items that load get a trailing
            // "....." until they finish.
            if (item.Action == LoadAction.DoNotLoadCurve)
            {
                lvItem = new ListViewItem(@"        Ignoring -" + item.Description.Trim());
            }
            else
            {
                lvItem = new ListViewItem(item.Description + ".....");
            }

            item.Data = lvItem;
            // Tag 0 means pending: `lvProgress_DrawSubItem` draws an icon only for 1 and 2.
            lvItem.Tag = 0;
            lvProgress.Items.Add(lvItem);
            lvItem.EnsureVisible();
            lvProgress.Update();
        }
    }

    /// <summary>
    /// This method is used to signal to the UI that an action has finished.
    /// Will return false if the current action has failed.
    /// </summary>
    /// <param name="item"></param>
    /// <param name="success"></param>
    /// <param name="errorMessage"></param>
    /// <returns></returns>
    private bool endAction(LoadItem item, bool success, string errorMessage)
    {
        // Records the result of an item and marks its row. From another thread it posts the update
        // and returns true at once without waiting for it.
        if (InvokeRequired)
        {
            BeginInvoke(new endActionDelegate(endAction), item, success, errorMessage);
            return true;
        }

        var lvItem = (ListViewItem)item.Data;
        lvItem.Tag = null;
        item.Successful = success;
        item.ReasonForFailure = errorMessage;
        if (success)
        {
            // Tag 1 makes `lvProgress_DrawSubItem` draw image 0 (the tick); Tag 2 below draws
            // image 1 (the stop sign).
            lvItem.Tag = 1;
            if (item.Action == LoadAction.DoNotLoadCurve)
            {
                lvItem.Text = @"        Ignoring - " + item.Description.Trim();
            }
            else
            {
                lvItem.Text = item.Description;
            }

            // Two empty sub-items fill the Result and Reason columns.
            lvItem.SubItems.Add("");
            lvItem.SubItems.Add("");
        }
        else
        {
            lvItem.Tag = 2;
            lvItem.Text = item.Description;
            lvItem.SubItems.Add("");
            lvItem.SubItems.Add(item.Description);
            lvItem.SubItems.Add("ERROR: " + errorMessage);

            // A failed well creation turns error ignoring off for the rest of the run.
            if (item.Action == LoadAction.CreateWell)
            {
                ignoreErrors = false;
            }
        }

        // For example, a failure with `ignoreErrors` still true returns true and the queue
        // continues; after a failed CreateWell the same failure returns false.
        return success || ignoreErrors;
    }

    private void waitForCompletion(LoadItem item)
    {
        while (!item.CurveData.FileData.Complete)
        {
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Progress callback: from another thread it posts `UpdateProgress` without message pumping; on
    /// the UI thread it updates directly and pumps messages so the window stays responsive.
    /// </summary>
    private void onProgress(object sender, double value)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new onProgressDelegate(UpdateProgress), sender, value, false);
        }
        else
        {
            UpdateProgress(sender, value, true);
        }
    }

    /// <summary>
    /// A null sender announces a new total: a value of 1 or more becomes the maximum (truncated)
    /// and the position resets to 1. Otherwise the value becomes the position when it lies within
    /// range; for example with maximum 40 a value of 41 is ignored.
    /// </summary>
    private void UpdateProgress(object sender, double value, bool doEvents)
    {
        if (sender == null)
        {
            if (value >= 1)
            {
                progressBar.Maximum = (int)value;
                progressBar.Value = DefaultProgressValue;
            }
        }
        else if (value <= progressBar.Maximum && value >= progressBar.Minimum)
        {
            progressBar.Value = (int)value;
        }

        if (doEvents)
        {
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Detect and autocreates usable ImageTool objects from Files for later saving
    /// </summary>
    private void autoCreateImageToolsData()
    {
        uint globIndex = 0;
        uint fileIndex = 1;

        var wells = new List<IWell>();

        if (GlobalOptions.AutoCreateImageTools)
        {
            // Without the file-path service nothing is created.
            var pathing = new FenleVexAPI().GetService<IFilePath>();
            if (pathing == null)
            {
                return;
            }

            var imgToolRecognizerService = ServiceContainer.Instance.GetService<IImageToolRecognizer>();

            string rootPath = pathing.ApplicationProfilePath;

            // Per-file mode, chosen when the all-files check is off.
            if (!GlobalOptions.CheckAllLogicalFilesForImageTools)
            {
                foreach (var file in filePanel.Files)
                {
                    if (GlobalOptions.UseRecallLogKeys)
                    {
                        // Header parameters are read by name from the file; they are reused for
                        // tool matching and copied to the depth curve below.
                        var lnamParam = file.Data.ParameterValueAsString("LNAM", globIndex);
                        var lvsnParam = file.Data.ParameterValueAsString("LVSN", globIndex);
                        var slogParam = file.Data.ParameterValueAsString("SLOG", globIndex);

                        var fhisHistory =
                            file.Data.ParameterValueAsString("FHIS", globIndex); //for a new file based - view Scan Report

                        var ltypParam = file.Data.ParameterValueAsString("LTYP", globIndex);
                        var lsrvParam = file.Data.ParameterValueAsString("LSRV", globIndex);
                        var lactParam = file.Data.ParameterValueAsString("LACT", globIndex);

                        // A service value containing one particular producer name, or equal to
                        // ".", is replaced with a fixed short code.
                        if (lsrvParam.ToUpper().Contains("ANADRILL") || lsrvParam.Equals("."))
                        {
                            lsrvParam = "RAB";
                        }

                        var lsrvShort = lsrvParam;

                        // Short service code is the text before the first '+', or, if there is
                        // none, before the first '-'; for example "ABC+X" and "ABC-2" both give
                        // "ABC", while "ABC" stays unchanged.
                        var idx = lsrvParam.IndexOf("+");

                        if (idx < 0)
                        {
                            idx = lsrvParam.IndexOf("-");
                            if (idx >= 0)
                            {
                                lsrvShort = lsrvParam.Substring(0, idx);
                            }
                        }
                        else
                        {
                            lsrvShort = lsrvParam.Substring(0, idx);
                        }

                        // Tools and pick sets are built on the curve set of the file's first
                        // curve.
                        var curveSet = file.Curves[0].CurveSet;
                        var well = file.Well;

                        // For an image log type, the first template whose name contains "Recall"
                        // and, in upper case, the short service code is cloned, bound to the set,
                        // renamed after it and added when its check returns any value other than
                        // the enum's default.
                        if (string.Equals(ltypParam, "IMAG"))
                        {
                            var toolsManager = new ImageToolManager(well);
                            var allTools = toolsManager.Templates;
                            Tool clonedTool = null;
                            foreach (var tool in allTools)
                            {
                                if (tool.Name.Contains("Recall") && tool.Name.ToUpper().Contains(lsrvShort))
                                {
                                    clonedTool = tool.Clone(well, true);
                                    break;
                                }
                            }

                            if (clonedTool != null)
                            {
                                clonedTool.Fixup(well, true, curveSet);
                                clonedTool.Name = curveSet.ShortName;
                                clonedTool.Description = @"Curve Set Used = " + curveSet.ShortName;
                                clonedTool.SpeedCorrected = true;

                                var error = "";
                                var valid = clonedTool.Check(well, ref error);
                                if (valid != default(ToolValidity))
                                {
                                    well.Get<IImageAnalysisCollections>().ImageTools.Add(clonedTool);
                                }
                            }
                        }
                        else if (string.Equals(ltypParam, "CORR"))
                        {
                            // For a correlation log type, a pick set named after the curve set is
                            // imported from that set's DEPTH, DIP, AZIM, DIPTYPE and QUAL curves
                            // and kept only when the import returns a positive count.
                            if (curveSet != null)
                            {
                                var pickSetName = curveSet.ShortName;
                                var pickSet = new ImagePickSet(well, pickSetName, rootPath)
                                {
                                    TrueDipsNewLogic = true
                                };

                                var infoBlock = new ImportPicksFromCurvesInfo();

                                infoBlock.TargetPickSet = pickSet;
                                infoBlock.DepthCurve = curveSet.ShortName + ":DEPTH";
                                infoBlock.AngleCurve = curveSet.ShortName + ":DIP";
                                infoBlock.AzimuthCurve = curveSet.ShortName + ":AZIM";
                                infoBlock.TypeCurve = curveSet.ShortName + ":DIPTYPE";
                                infoBlock.GradeCurve = curveSet.ShortName + ":QUAL";

                                // Pick-type codes are mapped through the CSV read by
                                // `InitializeMappings`; codes without a mapping fall back to point
                                // picks.
                                infoBlock.DataTypeMappings = InitializeMappings(pickSet, rootPath);
                                infoBlock.DefaultDataType = DataTypes.Point;

                                var rc = ImportPicksFromCurves.Import(well, infoBlock, false);

                                if (rc > 0)
                                {
                                    well
                                        .Get<IImageAnalysisCollections>()
                                        .ImagePickSets.Add(pickSet);
                                }
                            }

                            // Wells that held correlation data are remembered so zones can be
                            // generated for them after all files are done.
                            if (!wells.Contains(well))
                            {
                                wells.Add(well);
                            }
                        }

                        // The log-key values are stored as attributes on the set's depth curve; a
                        // file without a curve set is skipped.
                        if (curveSet == null) continue;
                        var curve = curveSet.DepthCurve;

                        curve.Attribute["RECALLLogName"] = lnamParam;
                        curve.Attribute["RECALLLogService"] = lsrvParam;
                        curve.Attribute["RECALLLogType"] = ltypParam;
                        curve.Attribute["RECALLLogSource"] = slogParam;
                        curve.Attribute["RECALLLogActivity"] = lactParam;
                        curve.Attribute["RECALLLogVersion"] = lvsnParam;
                        curve.Attribute["RECALLFullHistory"] = fhisHistory;
                    }
                    else if (file.Data.GeneratedByValidCompany)
                    {
                        // A second rule applies to files from two specific producers when the
                        // log-key option is off.
                        if (file.Data.ProducerName.ToLower().Contains("nabors") ||
                            file.Data.ProducerName.ToLower().Contains("petromar"))
                        {
                            var toolName = file.Data.ParameterValueAsString("TNM", fileIndex);
                            var orefParam = file.Data.ParameterValueAsString("OREF", fileIndex);

                            // Only a tool-name parameter matching one specific value triggers this
                            // rule; the first template naming one of those producers and that tool
                            // is cloned.
                            if (string.Equals(toolName, "FracView"))
                            {
                                var curveSet = file.Curves[0].CurveSet;
                                var well = file.Well;

                                var toolTemplateMgr = new ImageToolManager(well);
                                var allToolTemplates = toolTemplateMgr.Templates;

                                Tool clonedTool = null;
                                foreach (var tool in allToolTemplates)
                                {
                                    if (!tool.Name.Contains("PetroMar") && !tool.Name.Contains("Nabors")) continue;
                                    if (!tool.Name.ToUpper().Contains("FRACVIEW A")) continue;
                                    clonedTool = tool.Clone(well, true);
                                    break;
                                }

                                if (clonedTool != null)
                                {
                                    clonedTool.Fixup(well, true, curveSet);
                                    // Both orientation curves are cleared before
                                    // `GenerateP1AZandRB` derives them for the chosen orientation;
                                    // the tool is kept only when that succeeds and its check
                                    // passes.
                                    clonedTool.Pad1Azimuth.Curve = null;
                                    clonedTool.RelativeBearing.Curve = null;

                                    // An orientation reference of "MAG_NORTH" selects
                                    // relative-bearing orientation drawn from ID; any other value
                                    // selects pad azimuth drawn from the pad.
                                    if (string.Equals(orefParam, "MAG_NORTH"))
                                    {
                                        clonedTool.Orientation = Tool.ToolOrientation.RelativeBearing;
                                        clonedTool.DrawFromType = DrawFrom.ID;
                                    }
                                    else
                                    {
                                        clonedTool.Orientation = Tool.ToolOrientation.PadAzimuth;
                                        clonedTool.DrawFromType = DrawFrom.Pad;
                                    }

                                    if (clonedTool.GenerateP1AZandRB(well, clonedTool.Orientation))
                                    {
                                        clonedTool.Name = curveSet.ShortName;
                                        clonedTool.Description = @"Curve Set Used = " + curveSet.ShortName;
                                        clonedTool.SpeedCorrected = true;

                                        var error = "";
                                        var valid = clonedTool.Check(well, ref error);
                                        if (valid != default(ToolValidity))
                                        {
                                            well.Get<IImageAnalysisCollections>().ImageTools.Add(clonedTool);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the recognizer is asked for tools built from the set's curves;
                        // when exactly one is found its naming and corrections are updated.
                        var maskName = file.CurrentMask;
                        var well = file.Well;
                        var curveSet = file.Curves[0].CurveSet;

                        var foundTools = false;

                        if (well != null && curveSet != null && imgToolRecognizerService != null)
                        {
                            var checker = imgToolRecognizerService.CreateImageToolsFromCurves(well, curveSet,
                                curveSet.Curves.ToArray(), null);
                            if (checker != null && checker.Count() > 0)
                            {
                                foundTools = true;
                                if (checker.Count() == 1)
                                {
                                    var tool = checker.ElementAt(0);
                                    UpdateImageToolCorrections(file, tool);
                                }
                            }
                        }

                        // When no tool was recognised and the selected mask is valid, a tool is
                        // created from the template named after the mask.
                        if (!foundTools && GlobalOptions.AutoCreateImageToolsValid)
                        {
                            CreateImageToolUsingMask(well, rootPath, maskName, curveSet);
                        }
                    }
                }
            }
            else if (GlobalOptions.CheckAllLogicalFilesForImageTools)
            {
                // All-files mode: the first file supplies the mask and well, and the recognizer
                // gets the distinct curves of every file's first curve set.
                var maskName = filePanel.Files[0].CurrentMask;
                var well = filePanel.Files[0].Well;

                var allCurves = new List<ICurve>();
                var foundTools = false;

                if (well != null)
                {
                    foreach (var file in filePanel.Files)
                    {
                        var curveSet = file.Curves[0].CurveSet;
                        foreach (var c in curveSet.Curves)
                        {
                            if (!allCurves.Contains(c))
                            {
                                allCurves.Add(c);
                            }
                        }
                    }

                    if (imgToolRecognizerService != null)
                    {
                        var checker = imgToolRecognizerService.CreateImageToolsFromCurves(well, null, allCurves, null);

                        if (checker != null && checker.Count() > 0)
                        {
                            foundTools = true;
                            if (checker.Count() == 1)
                            {
                                var tool = checker.ElementAt(0);
                                UpdateImageToolCorrections(filePanel.Files[0], tool);
                            }
                        }
                    }
                }

                if (!foundTools && GlobalOptions.AutoCreateImageToolsValid)
                {
                    CreateImageToolUsingMask(well, rootPath, maskName, null);
                }
            }

            // Zones are generated only for sets whose short name contains "_Z1_", "_Z2_" or "_F_",
            // in wells that had correlation data.
            if (wells.Count > 0)
            {
                foreach (var well in wells)
                {
                    foreach (var curveSet in well.CurveSets)
                    {
                        if (curveSet.ShortName.Contains("_Z1_") ||
                            curveSet.ShortName.Contains("_Z2_") ||
                            curveSet.ShortName.Contains("_F_"))
                        {
                            RecallCurvesToZones.GenerateZones(well, curveSet);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Once a tool has been detected this method will apply any corrections based on the Logical file corrections
    /// This method also ensures the correct NAME is applied to the curve for the tool
    /// mainly called by autoCreateImageToolsData()
    /// </summary>
    /// <param name="file"></param>
    /// <param name="tool"></param>
    private void UpdateImageToolCorrections(LogicalFileData file, ITool tool)
    {
        if (file != null && tool != null)
        {
            var correctionItems = ImportSession.GetIACorrectionsApplied(file);
            if (correctionItems.Count > 0)
            {
                var imgToolNameService = ServiceContainer.Instance.GetService<IImagingConfig>();
                if (imgToolNameService != null)
                {
                    foreach (var gcorrectionID in correctionItems)
                    {
                        var longCurveName = "";
                        var shortCurveName = "";

                        if (imgToolNameService.GetOutputNamesForTool(file.Well, gcorrectionID, tool, out longCurveName,
                                out shortCurveName))
                        {
                            tool.Name = longCurveName;
                        }
                    }
                }

                // `AppliedCorrectionIDs` is set through the concrete `Tool` type.
                var t1 = tool as Tool;
                t1.AppliedCorrectionIDs = correctionItems;
            }
        }
    }

    /// <summary>
    /// Typically called if no tools found with a logical file - as a tool may use a very different set of names
    /// This results in maybe a number of possible new tools to be persisted for use by a user later
    /// </summary>
    /// <param name="well"></param>
    /// <param name="rootPath"></param>
    /// <param name="toolName"></param>
    private void CreateImageToolUsingMask(IWell well, string rootPath, string toolName, ICurveSet curveSet)
    {
        // Delegates to the tool manager, which builds a tool from the template whose name is the
        // mask name, bound to the given set (null in all-files mode).
        var toolsManager = new ImageToolManager(well);
        toolsManager.CreateToolFromTemplateName(toolName, curveSet);
    }

    /// <summary>
    /// Reads "RECALL2IPDataTypes.csv" from the profile folder: the first line is a header; each
    /// later line maps its first column to the palette data type named exactly as its second
    /// column, after trimming. Unknown names are dropped; a missing file gives an empty mapping,
    /// and an exception ends reading with what was read so far.
    /// </summary>
    private ImportMappings InitializeMappings(ImagePickSet pickSet, string rootPath)
    {
        var mappings = new ImportMappings();

        var addToFlags = "RECALL2IPDataTypes.csv";
        var fileCombined = Path.Combine(rootPath, addToFlags);

        var headerParsingComplete = false;
        var paletteDataHelper = new PaletteDataTypeHelper();
        List<DataTypeInfo> possible = paletteDataHelper.GetPaletteDataTypes(pickSet.PaletteTemplate);

        if (File.Exists(fileCombined))
        {
            try
            {
                using (var reader = new StreamReader(fileCombined))
                {
                    var line = "";
                    while (line != null)
                    {
                        line = reader.ReadLine();
                        if (line != null)
                        {
                            if (headerParsingComplete)
                            {
                                var detail = line.Split(',');
                                // Lines with fewer than two columns are skipped; for example " A ,
                                // Fracture " maps "A" to the type named "Fracture" if the palette
                                // has one.
                                if (detail.Length > 1)
                                {
                                    DataTypeInfo rad_dt = null;
                                    foreach (var dt in possible)
                                    {
                                        if (string.Equals(dt.Name, detail[1].Trim()))
                                        {
                                            rad_dt = dt;
                                            break;
                                        }
                                    }

                                    if (rad_dt != null)
                                    {
                                        mappings.Add(detail[0].Trim(), rad_dt);
                                    }
                                }
                            }

                            // Set after every line, so only the first line is treated as a header.
                            headerParsingComplete = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        return mappings;
    }

    private ImportMappings InitializeMappings(IWell well, string typeCurveName)
    {
        //create a new import maping based on the curve values found in the type curve
        //with a null maping to pick type ... but this then creates duplicates

        var mappings = new ImportMappings();

        var typeCurve = well.FindCurve(typeCurveName.Trim());
        if (typeCurve != null)
        {
            var iterator = well.GetCurveDataIterator();
            iterator.Add(typeCurve);
            iterator.SetReferenceCurveSet(typeCurve);

            iterator.Reset();
            while (iterator.MoveNext())
            {
                var value = "";

                if (typeCurve.CurveDataType == CurveDataType.Alpha)
                {
                    value = iterator.ValueByCurveAsString[typeCurve];
                }
                else
                {
                    var d_value = iterator.ValueByCurve[typeCurve];
                    if (d_value != -999d)
                    {
                        value = d_value.ToString();
                    }
                }

                if (!mappings.ContainsKey(value))
                {
                    mappings.Add(value, null);
                }
            }
        }

        return mappings;
    }

    /// <summary>
    /// Runs the planned queue on page 3: clears the progress list, sizes the bar to the item count,
    /// marks processing, runs the queue with the UI callbacks, and adds a final line with the
    /// outcome and elapsed time.
    /// </summary>
    private void processQueue()
    {
        if (DesignMode)
        {
            return;
        }

        lvProgress.Items.Clear();
        progressBar.Maximum = session.LoadQueue.Items.Count;
        progressBar.Value = 0;

        processing = true;
        validatePage(null, null);

        // When the load queue's wait-message option is on, a modal wait message is shown for the
        // run and always closed in the `finally` block.
        if (LoadQueue.UseCrappyWaitMesDialog)
        {
            WaitmesDLL.DispWaitMessage("Loading DLIS Data...", 0, true, true);
        }

        try
        {
            Enabled = true;
            // The earlier `validatePage` call disabled Cancel because processing is true; it is
            // re-enabled so the user can ask to stop.
            btnCancel.Enabled = true;
            var start = DateTime.Now;
            if (session.LoadQueue.ProcessQueue(filePanel.Files, beginAction, endAction, onProgress))
            {
                var duration = DateTime.Now - start;

                ListViewItem endItem = null;
                if (showDuration)
                {
                    endItem = new ListViewItem($"Completed in {GetDurationString(duration)}");
                }
                else
                {
                    endItem = new ListViewItem("Done!");
                }

                lvProgress.Items.Add(endItem);
                endItem.EnsureVisible();
            }
            else
            {
                var duration = DateTime.Now - start;

                ListViewItem endItem = null;
                // A false result is reported as a user cancellation when `session.Cancelled` was
                // set from `btnCancel_Click`, otherwise as an error.
                if (session.Cancelled)
                {
                    endItem = new ListViewItem(
                        $"Processing Cancelled by User. Cancelled after {GetDurationString(duration)}");
                }
                else
                {
                    endItem = new ListViewItem($"Error processing data! Failed after {GetDurationString(duration)}");
                }

                lvProgress.Items.Add(endItem);
                endItem.EnsureVisible();
            }
        }
        finally
        {
            if (LoadQueue.UseCrappyWaitMesDialog)
            {
                WaitmesDLL.KillWaitMessage(true);
            }

            processing = false;
            // Marked processed even after a failure or a cancellation, so Done still triggers
            // `autoCreateImageToolsData`.
            dataProcessed = true;
        }

        validatePage(null, null);
    }

    /// <summary>
    /// Returns a human readable string for the specified time/duration span
    /// </summary>
    /// <param name="duration">the duration</param>
    /// <returns></returns>
    private string GetDurationString(TimeSpan duration)
    {
        // Uses the largest unit whose whole count is above zero; for example 90 s gives "1 minutes
        // and 30 seconds", 26 h gives "1 days, 2 hours and 0 minutes", 1 s gives "1 second" and
        // 0.4 s gives "0 seconds".
        var durationString = string.Empty;

        if (Math.Floor(duration.TotalDays) > 0)
        {
            durationString = string.Format("{0} days, {1} hours and {2} minutes", Math.Floor(duration.TotalDays),
                duration.Hours, duration.Minutes);
        }
        else if (Math.Floor(duration.TotalHours) > 0)
        {
            durationString = string.Format("{0} hours and {1} minutes", Math.Floor(duration.TotalHours), duration.Minutes);
        }
        else if (Math.Floor(duration.TotalMinutes) > 0)
        {
            durationString = string.Format("{0} minutes and {1} seconds", Math.Floor(duration.TotalMinutes),
                duration.Seconds);
        }
        else
        {
            var seconds = Math.Floor(duration.TotalSeconds);
            durationString = string.Format("{0} second{1}", seconds, seconds == 1 ? "" : "s");
        }

        return durationString;
    }

    /// <summary>
    /// The grid is repainted only when the changed file is the one on display; validation always
    /// runs, since Next depends on scanning being complete.
    /// </summary>
    private void logicalFileUpdated(object sender, EventArgs e)
    {
        if (sender is LogicalFileData && sender == currentFile)
        {
            vgCurves.Invalidate();
        }

        validatePage(null, null);
    }

    /// <summary>
    /// Handles a load-set menu item: its Tag is the set name and its parent's Tag the step; curves
    /// whose spacing equals that step, or every curve when the step is negative, are moved to the
    /// set.
    /// </summary>
    private void stepHandler(object sender, EventArgs e)
    {
        if (sender is ToolStripMenuItem menuItem)
        {
            var loadSet = menuItem.Tag as string;
            // Unboxing needs the parent's Tag to hold a double, which `generateStepSubmenu`
            // provides.
            var step = (double)menuItem.OwnerItem.Tag;

            foreach (var curve in currentFile.Curves)
            {
                //A negative step applies the set to all curve steps
                if (curve.Spacing == step || step < 0)
                {
                    curve.LoadSet = loadSet;
                }
            }

            vgCurves.Invalidate();
        }
    }

    /// <summary>
    /// One item per load set of the grid, each wired to `stepHandler`.
    /// </summary>
    private void generateCurveSetSubmenu(ToolStripMenuItem root)
    {
        root.DropDownItems.Clear();

        foreach (var loadSet in vgCurves.LoadSets)
        {
            var setItem = new ToolStripMenuItem(loadSet, null, stepHandler);
            setItem.Tag = loadSet;
            root.DropDownItems.Add(setItem);
        }
    }

    /// <summary>
    /// Builds the step menu: "All Curve Steps" with Tag -1 first, a separator, then one entry per
    /// distinct step of the current file labelled in G5 format, e.g. 0.0833333 shows as "0.083333
    /// Curve Step".
    /// </summary>
    private void generateStepSubmenu(ToolStripMenuItem root)
    {
        root.DropDownItems.Clear();

        if (currentFile == null)
        {
            return;
        }

        var stepItem = new ToolStripMenuItem("All Curve Steps");
        // Must be a double literal: `stepHandler` unboxes it as double, and a boxed int would
        // throw.
        stepItem.Tag = -1d;
        generateCurveSetSubmenu(stepItem);
        root.DropDownItems.Add(stepItem);

        var count = 0;
        foreach (var step in currentFile.Steps)
        {
            var val = step;
            if (count == 0)
            {
                root.DropDownItems.Add(new ToolStripSeparator());
            }

            stepItem = new ToolStripMenuItem(string.Format("{0:G5}  Curve Step", val));
            stepItem.Tag = val;
            generateCurveSetSubmenu(stepItem);
            root.DropDownItems.Add(stepItem);
            count++;
        }
    }

    /// <summary>
    /// Sets the check state of every `FileControl` in the panel; other child controls are skipped.
    /// </summary>
    private void SetAllFileControlsChecked(bool checkAllControls)
    {
        foreach (Control control in filePanel.Controls)
        {
            if (control is FileControl fileControl)
            {
                fileControl.Checked = checkAllControls;
            }
        }
    }

    /// <summary>
    /// Flips the check state of every `FileControl` in the panel.
    /// </summary>
    private void InvertFileControlsChecked()
    {
        foreach (Control control in filePanel.Controls)
        {
            if (control is FileControl fileControl)
            {
                fileControl.Checked = !fileControl.Checked;
            }
        }
    }

    /// <summary>
    /// Rebuilds the grid from the curves of the current file that the mask admits. With a new real
    /// mask (index above 0) admitted curves are marked to load; curves not admitted are always
    /// unmarked. Each admitted curve gets its import name from the mask, wrapped in the prefix and
    /// suffix boxes unless it is an invariant name.
    /// </summary>
    private void ApplyFilter(bool isNew)
    {
        var filteredCurves = new List<CurveData>();

        foreach (var curve in currentFile.Curves)
        {
            if (cbFilter.CanDisplay(curve.Name, curve.Load))
            {
                if (cbFilter.SelectedIndex > 0 && isNew)
                {
                    curve.Load = true;
                }

                curve.IPName = cbFilter.GetIPName(curve.Name);
                var formattedName = curve.IPName.Trim().ToUpper();
                // Invariant names keep the name the mask returned; other names are trimmed,
                // uppercased and wrapped, e.g. mask name "gr" with prefix "X_" and suffix "_1"
                // gives "X_GR_1".
                if (!Array.Exists(CurveNaming.InvariantCurveNames, name => name == formattedName))
                {
                    curve.IPName = textPrefixName.Text.Trim() + formattedName + textSuffixName.Text.Trim();
                }

                filteredCurves.Add(curve);
            }
            else
            {
                curve.Load = false;
            }
        }

        vgCurves.Curves = filteredCurves;

        if (cbFilter.CurrentMaskCount > 0)
        {
            // 278 is the right edge of the Create Mask button (203 + 75), so the status text sits
            // next to it.
            label_Status.Left = 278;
            label_Status.Text = string.Format("Selected {0} curves from {1} curve definitions in mask",
                filteredCurves.Count, cbFilter.CurrentMaskCount);
        }
        else
        {
            label_Status.Text = string.Empty;
        }
    }

    /// <summary>
    /// Saves the selected file's parameters as CSV; the dialog starts in the DLIS_CNX folder under
    /// the database path, with the source name given a .cnx extension, e.g. "run1.dlis" becomes
    /// "run1.cnx".
    /// </summary>
    private void saveParameters(CSVFormat format)
    {
        if (filePanel.Selected == null)
        {
            return;
        }

        saveDialog.InitialDirectory = ServiceContainer.Instance.GetService<IFilePath>().DatabasePath + "\\DLIS_CNX\\";

        var fileName = Path.GetFileName(filePanel.Selected.File.Data.FileName);
        fileName = Path.ChangeExtension(fileName, "cnx");
        saveDialog.FileName = fileName;

        if (saveDialog.ShowDialog() == DialogResult.OK)
        {
            using (var writer = new StreamWriter(saveDialog.FileName))
            {
                writer.Write(filePanel.Selected.File.Data.ParametersAsCSV(format));
            }
        }
    }

    /// <summary>
    /// Prepares the control at construction: shares the session with the file panel, loads the
    /// global options from settings (each current value as default), loads the cursor, wires
    /// file-panel and session events, fills the unit list and applies licence-based visibility.
    /// </summary>
    private void init()
    {
        filePanel.session = session;

        if (!DesignMode)
        {
            GlobalOptions.FramePerSequence = settings.SettingAsBool("FramePerSequence", GlobalOptions.FramePerSequence);
            GlobalOptions.FramePrefix = settings.SettingAsString("FramePrefix", GlobalOptions.FramePrefix);
            GlobalOptions.UseSource = settings.SettingAsBool("UseSource", GlobalOptions.UseSource);
            GlobalOptions.UseWellUnit = settings.SettingAsBool("UseWellUnit", GlobalOptions.UseWellUnit);

            GlobalOptions.LogicalfilePerSequence =
                settings.SettingAsBool("LogicalFilePerSequence", GlobalOptions.LogicalfilePerSequence);
            GlobalOptions.LogicalfilePrefix = settings.SettingAsString("LogicalfilePrefix", GlobalOptions.LogicalfilePrefix);

            GlobalOptions.LoadAllCurves = settings.SettingAsBool("LoadAllCurves", GlobalOptions.LoadAllCurves);
            GlobalOptions.ExtendSet = settings.SettingAsBool("ExtendSet", GlobalOptions.ExtendSet);

            GlobalOptions.UseRecallLogKeys = settings.SettingAsBool("UseRecallLogKeys", GlobalOptions.UseRecallLogKeys);

            GlobalOptions.ExtendWell = settings.SettingAsBool("ExtendWell", GlobalOptions.ExtendWell);
            GlobalOptions.OverwriteCurve = settings.SettingAsBool("OverwriteCurve", GlobalOptions.OverwriteCurve);
            GlobalOptions.RenameCurve = settings.SettingAsBool("RenameCurve", GlobalOptions.RenameCurve);
            GlobalOptions.LoadAsArray = settings.SettingAsBool("LoadAsArray", GlobalOptions.LoadAsArray);
            GlobalOptions.UseWellName = settings.SettingAsBool("UseWellName", GlobalOptions.UseWellName);
            GlobalOptions.UseFileSequenceAsRunNo = settings.SettingAsBool("UseFileSequenceAsRunNo",
                    GlobalOptions.UseFileSequenceAsRunNo);

            GlobalOptions.AutoCreateImageTools = settings.SettingAsBool("AutoCreateImageTools",
                GlobalOptions.AutoCreateImageTools);

            GlobalOptions.UseParameters = settings.SettingAsBool("UseParameters", GlobalOptions.UseParameters);

            // Both image-tool flags start false on every start-up; `cbFilter_SelectedIndexChanged`
            // sets the first from the mask's validity.
            GlobalOptions.AutoCreateImageToolsValid = false;
            GlobalOptions.AutoApplyImageToolMask = settings.SettingAsBool("AutoApplyImageToolMask",
                GlobalOptions.AutoApplyImageToolMask);
            GlobalOptions.CheckAllLogicalFilesForImageTools = false;

            var assembly = Assembly.GetExecutingAssembly();
            var stm = assembly.GetManifestResourceStream("FENVITEC.ExternalDB.DLIS.Reader.UI.Resources.RightArrow.cur");
            try
            {
                if (stm != null)
                {
                    rightArrow = new Cursor(stm);
                }
            }
            finally
            {
                stm.Dispose();
            }

            filePanel.ToolTipControl = toolTip;
            filePanel.OnLogicalFileSelect += logicalFileSelected;
            filePanel.OnLogicalFileUpdated += logicalFileUpdated;

            // Well list, preprocessing and well/set events are set up only when the session
            // reaches the database.
            if (session.InitializeIP())
            {
                dirProg = session.DirProg;
                cbFilter.DirProg = dirProg;
                Preprocessor.Initialize();
                session.ImportUtils.Initialize(dirProg);

                // A blank first entry lets the user choose no well, so a new well can be created
                // for the data.
                cbWell.AddBlankWell = true;
                loadWellInfo();

                session.OnWellUpdated += onWellUpdated;
                session.OnCurveSetUpdated += onCurveSetUpdated;
            }

            lastFileName = settings.SettingAsString("LastFile", lastFileName);
            toolTip.Active = settings.SettingAsBool("ShowToolTips", true);

            cbUnit.Items.Clear();
            cbUnit.Items.Add(ImportSession.UnitFromString("f"));
            cbUnit.Items.Add(ImportSession.UnitFromString("m"));
            cbUnit.Items.Add(ImportSession.UnitFromString("day"));
            cbUnit.Items.Add(ImportSession.UnitFromString("s"));
            cbUnit.Items.Add(ImportSession.UnitFromString("ms"));

            // If either of two licence types can be checked out, the Edit Sets button and the
            // Curve Sets group are hidden.
            var isIpTkngdmLicenseAvaialble =
                LicenseServices.CheckOut<TKingdom_Free_License>(false) ||
                LicenseServices.CheckOut<TKingdom_License>(false);

            btnEditSets.Visible = !isIpTkngdmLicenseAvaialble;
            groupBox1.Visible = !isIpTkngdmLicenseAvaialble;
        }

        // Page state is set through the field and page 1 raised by hand, without the property's
        // validation.
        activePage = WizardActivePage.Page1;
        dataProcessed = false;
        // Runs the tab handler as if the data tab had been selected; with no options yet it only
        // updates enablement.
        tcData_SelectedIndexChanged(null, null);
        page1.BringToFront();
    }

    /// <summary>
    /// When the database does not allow mixed well depth units, the unit combo is disabled and
    /// holds only the database unit; units starting with "M" give metres, and anything else
    /// (including "FT") gives feet, written back through `unit`.
    /// </summary>
    private void CheckForFixedDBunits(ref string unit)
    {
        if (!((IDatabaseAccess)ProjectManager.Instance).SupportsMixedWellDepthUnits)
        {
            cbUnit.Enabled = false;
            cbUnit.Items.Clear();
            var dbUnits = ((IDatabaseAccess)ProjectManager.Instance).DepthUnits;
            unit = ImportSession.UnitFromString("f");
            if (dbUnits.ToUpper().StartsWith("M"))
            {
                cbUnit.Items.Add(ImportSession.UnitFromString("m"));
                unit = ImportSession.UnitFromString("m");
            }
            else if (dbUnits.ToUpper().StartsWith("FT"))
            {
                cbUnit.Items.Add(ImportSession.UnitFromString("f"));
            }
            else
            {
                cbUnit.Items.Add(ImportSession.UnitFromString("f"));
            }
        }
    }

    /// <summary>
    /// Stops file scanning and releases the session's database hold when the object is finalized
    /// outside the designer.
    /// </summary>
    ~ImportWizard()
    {
        if (!DesignMode)
        {
            filePanel.CancelParsing();
            session.ReleaseIP();
        }
    }

    /// <summary>
    /// Files passed to the constructor are added only once the window handle exists.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        LoadFiles(fileList);
    }

    /// <summary>
    /// Recomputes button text, tooltips and enabled states for the active page and the shared
    /// flags, then option enablement; does nothing in the designer or while disposing.
    /// </summary>
    private void validatePage(object sender, EventArgs e)
    {
        if (DesignMode || Disposing)
        {
            return;
        }

        switch (activePage)
        {
            case WizardActivePage.Page1:
                btnBack.Enabled = false;
                toolTip.SetToolTip(btnBack, "Return to the previous stage to make changes.");
                btnNext.Text = "Next";
                toolTip.SetToolTip(btnNext, "Proceed to the next stage of the import.");
                // Page 1 Next needs a curve marked to load, the File Data tab showing and a unit
                // chosen; for example, with the File Options tab open Next stays disabled.
                btnNext.Enabled = anythingSelected() && tcData.SelectedIndex == 0 && cbUnit.SelectedIndex > -1;
                btnCancel.Text = "Cancel";
                toolTip.SetToolTip(btnCancel, "Cancel the import and close this Window.");
                cbShowFilePanel.Visible = true;
                cbShowInfoPanel.Visible = true;
                AutoDetectImgTools.Visible = true;
                break;
            case WizardActivePage.Page2:
                btnBack.Enabled = true;
                toolTip.SetToolTip(btnBack, "Return to the previous stage to make changes.");
                btnNext.Text = "Load Data";
                toolTip.SetToolTip(btnNext, "Proceed with the import.");
                // Page 2 Load Data also needs a queue with no invalid or executed items and every
                // file fully scanned.
                btnNext.Enabled = anythingSelected() && canProcess() && allFilesComplete();
                if (!allFilesComplete())
                {
                    toolTip.SetToolTip(btnNext, "Waiting for scan to finish...");
                }

                btnCancel.Text = "Cancel";
                toolTip.SetToolTip(btnCancel, "Cancel the import and close this Window.");
                cbShowFilePanel.Visible = false;
                cbShowInfoPanel.Visible = false;
                AutoDetectImgTools.Visible = false;
                break;
            case WizardActivePage.Page3:
                btnBack.Enabled = !processing;
                toolTip.SetToolTip(btnBack, "Return to the previous stage to make changes.");
                // Page 3 Next allows a rerun only after processing, and only while `canProcess`
                // holds.
                btnNext.Enabled = !processing && canProcess();
                if (processing)
                {
                    toolTip.SetToolTip(btnCancel, "Cancel the import.");
                    btnCancel.Text = "Cancel";
                }
                else
                {
                    toolTip.SetToolTip(btnCancel, "Close this Window.");
                    // Outside processing, Cancel becomes Done, which closes through `OnCancel`.
                    btnCancel.Text = "Done";
                }

                cbShowFilePanel.Visible = false;
                cbShowInfoPanel.Visible = false;
                AutoDetectImgTools.Visible = false;
                break;
        }

        btnReport.Enabled = filePanel.Selected != null;
        mnuFrameOrder.Enabled = vgCurves.Columns.Count > 0;
        mnuRemoveSelected.Enabled = filePanel.Selected != null;
        mnuBrowseFile.Enabled = filePanel.Selected != null && filePanel.Selected.CanBrowse;
        mnuSet.Enabled = currentFile != null && vgCurves.SelectedCells.Count > 0;
        cbWell.Enabled = currentFile != null;
        // The unit is editable only when the session has no fixed well unit.
        cbUnit.Enabled = currentFile != null && session.WellUnit == "";
        cbFilter.Enabled = currentFile != null;
        cbRefDepthCurve.Enabled = currentFile != null;
        chkUseUnderscore.Enabled = currentFile != null;
        btnWellManager.Enabled = currentFile != null;
        btnEditSets.Enabled = currentFile != null && vgCurves.Well != null;
        btnClear.Enabled = filePanel.Controls.Count > 0;
        mnuCurveStep.Enabled = currentFile != null;
        mnuCurveStep1.Enabled = currentFile != null;
        // Disabled while processing; `processQueue` re-enables it right after its own validation
        // call.
        btnCancel.Enabled = !processing;

        validateOptions(null, null);
    }

    /// <summary>
    /// Moving back restarts the timer, which repeats validation every 500 ms.
    /// </summary>
    private void btnBack_Click(object sender, EventArgs e)
    {
        switch (activePage)
        {
            case WizardActivePage.Page2:
                ActivePage = WizardActivePage.Page1;
                timer1.Enabled = true;
                break;
            case WizardActivePage.Page3:
                ActivePage = WizardActivePage.Page2;
                timer1.Enabled = true;
                break;
        }
    }

    /// <summary>
    /// Page 1 builds the plan before page 2 is shown, so its list is already filled; page 2 shows
    /// page 3 first, so progress is visible while `processQueue` runs; on page 3 Next only stops
    /// the timer.
    /// </summary>
    private void btnNext_Click(object sender, EventArgs e)
    {
        switch (activePage)
        {
            case WizardActivePage.Page1:
                generateSteps();
                ActivePage = WizardActivePage.Page2;
                break;
            case WizardActivePage.Page2:
                ActivePage = WizardActivePage.Page3;
                processQueue();
                break;
            case WizardActivePage.Page3:
                timer1.Enabled = false;
                break;
        }

        validatePage(null, null);
    }

    /// <summary>
    /// Applies the selected mask to the grid; it counts as new when its name differs from the
    /// file's stored mask, so choosing a different mask marks its curves to load, while reapplying
    /// the same mask keeps the user's choices. Skipped while the grid is busy or no file is shown.
    /// </summary>
    private void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (DesignMode || vgCurves.Busy || currentFile == null)
        {
            return;
        }

        ApplyFilter(currentFile.CurrentMask != cbFilter.Text);

        currentFile.CurrentMask = cbFilter.Text;

        // Mask validity decides whether a tool may be created from the mask later.
        GlobalOptions.AutoCreateImageToolsValid = ImportUtils.IsCurrentMaskValid(cbFilter.Text);
    }

    /// <summary>
    /// Writes a mask file from curves marked to load, as original name and import name pairs. When
    /// file controls exist the user picks all files (Yes), the current file (No) or Cancel; with no
    /// file controls the current file is used.
    /// </summary>
    private void btnMask_Click(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        var dlg = new SaveFileDialog
        {
            Filter = @"Mask Files (*.mask)|*.mask|Text Files (*.txt)|*.txt|All files (*.*)|*.*",
            OverwritePrompt = true,
            InitialDirectory = ServiceContainer.Instance.GetService<IFilePath>().GetWellLoadPath(null)
        };

        if (dlg.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        var maskFileName = dlg.FileName;
        if (maskFileName == null || maskFileName == string.Empty)
        {
            return;
        }

        // The extra confirmation makes anything but Yes abort when the file already exists.
        if (File.Exists(maskFileName))
        {
            var result = MessageBox.Show(@"Selected File already exists. Do you want to Overwrite it ?",
                @"OverWrite", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (result != DialogResult.Yes)
            {
                return;
            }
        }

        var overWriteChoiceResult = DialogResult.No;
        if (filePanel.FileControls.Count > 0)
        {
            overWriteChoiceResult = MessageBox.Show(@"Do you want to include all Logical Files?",
                @"Include Files",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (overWriteChoiceResult == DialogResult.Cancel)
            {
                return;
            }
        }

        cbFilter.CurrentMask.Clear();
        if (overWriteChoiceResult == DialogResult.Yes)
        {
            foreach (var fc in filePanel.FileControls)
            {
                foreach (var item in fc.File.Curves)
                {
                    if (item.Load)
                    {
                        cbFilter.CurrentMask.AddEntry(item.Name, item.IPName);
                    }
                }
            }
        }
        else
        {
            foreach (var item in currentFile.Curves)
            {
                if (item.Load)
                {
                    cbFilter.CurrentMask.AddEntry(item.Name, item.IPName);
                }
            }
        }

        // On a successful write, the list is reloaded and the new mask selected by its file name.
        if (cbFilter.CurrentMask.WriteMaskFile(maskFileName, cbFilter.DirProg))
        {
            cbFilter.ReLoad();
            cbFilter.SelectedItem = Path.GetFileNameWithoutExtension(maskFileName);
            cbFilter.Text = Path.GetFileNameWithoutExtension(maskFileName);

            if (overWriteChoiceResult == DialogResult.Yes)
            {
                foreach (var fc in filePanel.FileControls)
                {
                    // Only file controls that are not selected get the new mask name here.
                    if (!fc.Selected)
                    {
                        fc.File.CurrentMask = cbFilter.Text;
                    }
                }
            }
        }

        // The combo's mask is reloaded from the current file's stored mask and the filter
        // reapplied.
        cbFilter.CurrentMask.LoadMaskFile(currentFile.CurrentMask, false);
        cbFilter_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// Adds files chosen in the open dialog; the file panel is shown first if hidden, and the
    /// dialog starts at the last file's folder. Each file is added as DLIS and the last one added
    /// is remembered.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        if (!cbShowFilePanel.Checked)
        {
            cbShowFilePanel.Checked = true;
        }

        openDialog.FileName = lastFileName;
        if (lastFileName.Trim() != "")
        {
            openDialog.InitialDirectory = Path.GetDirectoryName(lastFileName);
        }

        if (openDialog.ShowDialog() == DialogResult.OK)
        {
            foreach (var name in openDialog.FileNames)
            {
                filePanel.AddFile(name, ImportType.DLIS);
                lastFileName = name;
            }
        }

        validatePage(null, null);
    }

    /// <summary>
    /// Builds the scan report for the selected file and opens it when `GenerateLog` returns
    /// non-empty; the path is the source folder plus the source name and "_Log.htm", e.g.
    /// "data\a.dlis" gives "data\a_Log.htm".
    /// </summary>
    private void btnReport_Click(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        if (filePanel.Selected != null)
        {
            string fileName = Path.GetDirectoryName(filePanel.Selected.SourceFile) + "\\" +
                          Path.GetFileNameWithoutExtension(filePanel.Selected.SourceFile) + "_Log.htm";
            if (filePanel.GenerateLog(filePanel.Selected) != "")
            {
                _ = System.Diagnostics.Process.Start(fileName);
            }
        }

        validatePage(null, null);
    }

    /// <summary>
    /// Restores the file's own channel order and shows all of its curves, not only those the mask
    /// admits.
    /// </summary>
    private void mnuFrameOrder_Click(object sender, EventArgs e)
    {
        if (DesignMode || currentFile == null)
        {
            return;
        }

        currentFile.UnsortChannels();
        vgCurves.Curves = currentFile.Curves;
    }

    /// <summary>
    /// Copies each grid row's load flag to curves of the same name (ignoring case) in every file
    /// control whose `Selected` is false.
    /// </summary>
    private void mnuApplyLoadSelectionsToCheckedRuns_Click(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        foreach (DataGridViewRow row in vgCurves.Rows)
        {
            var curveName = vgCurves.Curves[row.Index].Name;
            var curveLoadItem = vgCurves.Curves[row.Index].Load;

            foreach (var control in filePanel.FileControls)
            {
                //iterate over checked runs in the file panel 
                if (!control.Selected)
                {
                    foreach (var curve in control.File.Curves)
                    {
                        //check for same curve names
                        if (string.Equals(curve.Name, curveName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            curve.Load = curveLoadItem;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Removes the selected file from the panel; nothing happens when none is selected.
    /// </summary>
    private void mnuRemoveSelected_Click(object sender, EventArgs e)
    {
        if (DesignMode || filePanel.Selected == null)
        {
            return;
        }

        filePanel.Remove(filePanel.Selected);
    }

    private void toolStripMenuItemSelectAll_Click(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        SetAllFileControlsChecked(true);
    }

    private void toolStripMenuItemSelectNone_Click(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        SetAllFileControlsChecked(false);
    }

    private void toolStripMenuItemInvertSelection_Click(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        InvertFileControlsChecked();
    }

    /// <summary>
    /// The step submenus of both context menus are rebuilt each time one opens, so they match the
    /// current file and its load sets.
    /// </summary>
    private void contextMenuOpening(object sender, CancelEventArgs e)
    {
        //Ensure we have up to date context for things.
        validatePage(null, null);
        generateStepSubmenu(mnuCurveStep);
        generateStepSubmenu(mnuCurveStep1);
    }

    /// <summary>
    /// Called whenever the Set a new IWell has been selected.
    /// </summary>
    private void cbWell_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 is the blank entry and leaves the file without a well; the grid gets a well only
        // when both a file and a well exist. Units, combos and drawing are then refreshed.
        if (DesignMode)
        {
            return;
        }

        IWell well = null;

        if (cbWell.SelectedIndex > 0)
        {
            well = (IWell)cbWell.SelectedItem;
        }

        if (currentFile != null)
        {
            currentFile.Well = well;
        }

        if (currentFile != null && well != null)
        {
            vgCurves.Well = well;
        }
        else
        {
            vgCurves.Well = null;
        }

        displayWellInfo();
        populateCombos();
        vgCurves.Invalidate();
        filePanel.Invalidate();
        validatePage(null, null);
    }

    /// <summary>
    /// The menu is enabled only when the selected file can be browsed, as set by `validatePage`
    /// when the menu opens.
    /// </summary>
    private void mnuBrowseFile_Click(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        //We've probably found a DLIS file - so browse it.
        filePanel.Selected.File.Data.ShowBrowser();
    }

    /// <summary>
    /// Distinct row indexes of the selected grid cells, in selection order; for example cells in
    /// rows 3, 3 and 5 give [3, 5].
    /// </summary>
    private List<int> getSelectedIndexes()
    {
        var ret = new List<int>();

        foreach (DataGridViewCell cell in vgCurves.SelectedCells)
        {
            if (!ret.Contains(cell.RowIndex))
            {
                ret.Add(cell.RowIndex);
            }
        }

        return ret;
    }

    /// <summary>
    /// One handler for the five Update Values items, told apart by sender; each acts on the rows
    /// that hold selected cells, and the grid is repainted afterwards.
    /// </summary>
    private void setItemClick(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        var selectedIndexes = getSelectedIndexes();

        if (selectedIndexes.Count > 0)
        {
            if (sender == mnuLoad)
            {
                foreach (var index in selectedIndexes)
                {
                    vgCurves.Curves[index].Load = true;
                }
            }
            else if (sender == mnuNoLoad)
            {
                foreach (var index in selectedIndexes)
                {
                    vgCurves.Curves[index].Load = false;
                }
            }
            else if (sender == mnuLoadSet)
            {
                //sets the loadset
                var oldLoadSet = vgCurves.Curves[selectedIndexes[0]].LoadSet;
                // The load-set prompt repeats until a valid set name is given or the user cancels;
                // the first selected row's set is the default.
                var loadSet = "";
                var done = false;
                var re = "";

                do
                {
                    if (frmGetListItem.GetValue("Load Set", "Select a Load Set:", vgCurves.LoadSets, true, oldLoadSet,
                            ref loadSet))
                    {
                        done = CurveSet.ValidateSetShortName(loadSet, out re, false);
                        if (!done)
                        {
                            _ = MessageBox.Show(re, "Invalid Set Name");
                        }

                        // A typed name matching an existing set without regard to case adopts that
                        // set's spelling, e.g. "dlis1" becomes "DLIS1".
                        foreach (var sss in vgCurves.LoadSets)
                        {
                            if (string.Compare(sss, loadSet, true) == 0)
                            {
                                loadSet = sss;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                } while (!done);

                foreach (var index in selectedIndexes)
                {
                    vgCurves.Curves[index].LoadSet = loadSet;
                }
            }
            else if (sender == mnuType)
            {
                //set the curve type
                var oldType = vgCurves.Curves[selectedIndexes[0]].Type;

                var type = "";
                if (frmGetListItem.GetValue("Curve Type", "Select a Curve Type:", vgCurves.CurveTypes, true, oldType,
                        ref type))
                {
                    // A type not yet known is added to the grid's type list before being assigned.
                    if (!vgCurves.CurveTypes.Contains(type))
                    {
                        vgCurves.CurveTypes.Add(type);
                        vgCurves.UpdateCurveTypes();
                    }

                    foreach (var index in selectedIndexes)
                    {
                        vgCurves.Curves[index].Type = type;
                    }
                }
            }
            else if (sender == mnuUnits)
            {
                //set the units
                var oldUnits = vgCurves.Curves[selectedIndexes[0]].Units;

                var units = "";

                var allUnitsinBag = new List<string>();
                // The unit choices are the distinct units of the current file's curves, sorted.
                foreach (var curve in currentFile.Curves)
                {
                    if (!allUnitsinBag.Contains(curve.Units))
                    {
                        allUnitsinBag.Add(curve.Units);
                    }
                }

                allUnitsinBag.Sort();

                if (frmGetListItem.GetValue("Curve Units", "Select a Curve Unit:", allUnitsinBag, true, oldUnits, ref units))
                {
                    if (!vgCurves.CurveTypes.Contains(units))
                    {
                        vgCurves.CurveTypes.Add(units);
                        vgCurves.UpdateCurveTypes();
                    }

                    foreach (var index in selectedIndexes)
                    {
                        vgCurves.Curves[index].Units = units;
                    }
                }
            }
        }

        vgCurves.Invalidate();
    }

    /// <summary>
    /// Opens the new-well dialog. With a file shown, the well list is captured first and the first
    /// well missing from that snapshot is selected after reloading; without a file the list is only
    /// reloaded.
    /// </summary>
    private void btnWellManager_Click(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        if (currentFile != null)
        {
            var wells = session.Wells;

            //Find the first spacing that we're actually using in this file...
            var lowest = double.MinValue;
            var found = false;
            foreach (var curve in currentFile.Curves)
            {
                if (curve.Load && curve.Spacing > lowest)
                {
                    lowest = curve.Spacing;
                    found = true;
                }
            }

            if (!found)
            {
                lowest = 0.0;
            }

            if (ImportSession.NewWellDialog())
            {
                loadWellInfo();

                var newWells = session.Wells;
                foreach (var well in newWells)
                {
                    if (!wells.Contains(well))
                    {
                        cbWell.SelectedItem = well;
                        break;
                    }
                }
            }
        }
        else
        {
            if (ImportSession.NewWellDialog())
            {
                loadWellInfo();
            }
        }

        validatePage(null, null);
    }

    /// <summary>
    /// Opens the curve-set manager for the grid's well, refreshes the grid's sets when it reports
    /// changes, and always reloads the step/set combos.
    /// </summary>
    private void btnEditSets_Click(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        //Manage the current curve sets.
        if (ImportSession.ManageCurveSets(vgCurves.Well))
        {
            vgCurves.UpdateCurveSets();
        }

        populateCombos();

        validatePage(null, null);
    }

    /// <summary>
    /// Empties the wizard: shows the file panel, stops scanning, detaches the current file from its
    /// well and clears the grid, info panel, file panel and selections.
    /// </summary>
    private void btnClear_Click(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        if (!cbShowFilePanel.Checked)
        {
            cbShowFilePanel.Checked = true;
        }

        filePanel.CancelParsing();

        if (currentFile != null)
        {
            currentFile.Well = null;
        }

        currentFile = null;
        vgCurves.Curves = null;
        vgCurves.Well = null;
        infoPanel.Html = "";
        filePanel.Clear();
        cbFilter.SelectedIndex = -1;
        cbWell.SelectedIndex = -1;
        lblWellUnit.Text = @"Import Well Unit:";
        validatePage(null, null);
    }

    /// <summary>
    /// Header clicks on the second-last column (load flags) or the third-last (fill gaps) set the
    /// whole column: a middle click turns every row off; any other click turns all rows off when
    /// the first row is on, and on otherwise.
    /// </summary>
    private void vgCurves_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.ColumnIndex == vgCurves.Columns.Count - 2)
        {
            if (e.Button == MouseButtons.Middle)
            {
                //Turn off the whole thing if middle button clicked
                foreach (DataGridViewRow row in vgCurves.Rows)
                {
                    vgCurves.Curves[row.Index].Load = false;
                }
            }
            else
            {
                //Toggle the whole thing otherwise
                if (vgCurves.Rows.Count > 0 && vgCurves.Columns.Count > 0 &&
                    vgCurves.CurrentCell.ColumnIndex == vgCurves.LoadCheckCol.Index)
                {
                    vgCurves.CurrentCell = vgCurves.Rows[0].Cells[0];
                }

                var bOn = true;

                if (vgCurves.Rows.Count > 0 && vgCurves.Curves[0].Load)
                {
                    bOn = false;
                }

                foreach (DataGridViewRow row in vgCurves.Rows)
                {
                    vgCurves.Curves[row.Index].Load = bOn;
                }
            }

            vgCurves.Invalidate();
        }
        else if (e.ColumnIndex == vgCurves.Columns.Count - 3)
        {
            if (e.Button == MouseButtons.Middle)
            {
                //Turn off the whole thing if middle button clicked
                foreach (DataGridViewRow row in vgCurves.Rows)
                {
                    vgCurves.Curves[row.Index].FillGaps = false;
                }
            }
            else
            {
                //Toggle the whole thing otherwise
                var bOn = true;

                if (vgCurves.Rows.Count > 0 && vgCurves.Curves[0].FillGaps)
                {
                    bOn = false;
                }

                foreach (DataGridViewRow row in vgCurves.Rows)
                {
                    vgCurves.Curves[row.Index].FillGaps = bOn;
                }
            }

            vgCurves.Invalidate();
        }

        validatePage(null, null);
    }

    private void cbRefDepthCurve_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        // While Busy is set the list is being filled for a file switch, and the file keeps its
        // own choice.
        if (currentFile != null && !vgCurves.Busy)
        {
            currentFile.DepthReferenceCurve = cbRefDepthCurve.Text;
        }

        validatePage(null, null);
    }

    /// <summary>
    /// Opens the global options dialog and, on OK, copies the global values into every file's
    /// options and reruns the preprocessor on each file, then redetects image tools and refreshes
    /// units and grid.
    /// </summary>
    private void mnuOptions2_Click(object sender, EventArgs e)
    {
        var ss = GlobalOptions.UseWellUnit;
        // The dialog is told whether the first file came from a producer the file data recognises.
        var processUsingDlisApi = filePanel.FileControls.Count > 0 &&
                                  filePanel.FileControls[0].File.Data.GeneratedByValidCompany;

        if (DesignMode || !frmOptions.ShowGlobalOptions(processUsingDlisApi))
        {
            return;
        }

        toolTip.Active = settings.SettingAsBool("ShowToolTips", toolTip.Active);
        // With the well-unit option on, the first file's index unit becomes the well unit for all
        // files.
        if (GlobalOptions.UseWellUnit && filePanel.FileControls.Count > 0)
        {
            GlobalOptions.WellUnit = filePanel.FileControls[0].File.IndexUnit;
        }

        foreach (var cf in filePanel.FileControls)
        {
            cf.Options.AutoCreateFrames = GlobalOptions.FramePerSequence;
            cf.Options.FramePrefix = GlobalOptions.FramePrefix;
            cf.Options.AutoUseLogicalfile = GlobalOptions.LogicalfilePerSequence;
            cf.Options.LogicalfilePrefix = GlobalOptions.LogicalfilePrefix;

            cf.Options.AutoCreateSource = GlobalOptions.UseSource;
            cf.Options.AutoCreateRecallLogKeys = GlobalOptions.UseRecallLogKeys;
            cf.Options.AutoCreateParameters = GlobalOptions.UseParameters;

            cf.Options.ExtendSet = GlobalOptions.ExtendSet;
            cf.Options.ExtendWell = GlobalOptions.ExtendWell;
            cf.Options.LoadAsArray = GlobalOptions.LoadAsArray;
            cf.Options.LoadAllCurves = GlobalOptions.LoadAllCurves;

            cf.Options.OverwriteCurve = GlobalOptions.OverwriteCurve;
            cf.Options.RenameCurve = GlobalOptions.RenameCurve;


            if (GlobalOptions.UseWellUnit)
            {
                cf.File.IndexUnit = GlobalOptions.WellUnit;
            }

            session.Preprocessor.ApplyOptions(cf.File, cf.Options);
        }

        DetectImageToolsInFiles();

        displayWellInfo();

        vgCurves.UpdateCurveSets();
        vgCurves.Invalidate();

        validatePage(null, null);
    }

    private void vgCurves_MouseClick(object sender, MouseEventArgs e)
    {
        validatePage(null, null);
    }

    /// <summary>
    /// During processing it only records the user's answer in `session.Cancelled` and returns.
    /// Otherwise, after a run it creates image tools from the loaded data, then raises `OnCancel`.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        if (processing)
        {
            session.Cancelled = DialogResult.Yes ==
                                MessageBox.Show(@"Are you sure you want to stop processing?", @"Confirm",
                                    MessageBoxButtons.YesNo);

            return;
        }

        if (dataProcessed)
        {
            autoCreateImageToolsData();
        }

        OnCancel?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Spaces are refused in the set-name prefix.
    /// </summary>
    private void edtPrefix_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == ' ')
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Leaving the options tab (data tab selected) saves changed options, and reapplies the
    /// preprocessor only if set-creation options changed; `rebuild` must be computed before
    /// `getOptions`, which makes the options equal the controls. Entering the options tab loads the
    /// controls and clears the pair-list flag.
    /// </summary>
    private void tcData_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (tcData.SelectedIndex == 0)
        {
            validateOptions(null, null);
            if (anyOptionsChanged())
            {
                var rebuild = setOptionsChanged();

                getOptions();

                if (currentOptions != null)
                {
                    if (rebuild)
                    {
                        session.Preprocessor.ApplyOptions(currentFile, currentOptions);
                    }

                    vgCurves.UpdateCurveSets();
                }
            }
        }
        else
        {
            setOptions();
            setListChanged = false;
        }
    }

    /// <summary>
    /// Frames and source are mutually exclusive: checking one unchecks the other, and unchecking
    /// does nothing, so the two handlers do not loop.
    /// </summary>
    private void cbUseFrames_CheckedChanged(object sender, EventArgs e)
    {
        if (cbUseFrames.Checked)
        {
            cbUseSource.Checked = false;
        }

        validateOptions(null, null);
    }

    private void cbUseSource_CheckedChanged(object sender, EventArgs e)
    {
        if (cbUseSource.Checked)
        {
            cbUseFrames.Checked = false;
        }

        validateOptions(null, null);
    }

    /// <summary>
    /// Adds a step/set pair unless the step already has one; a duplicate is ignored without a
    /// message. The casts rely on Add being enabled only when both combos have a selection.
    /// </summary>
    private void btnAddPair_Click(object sender, EventArgs e)
    {
        if (currentOptions != null)
        {
            if (!currentOptions.StepSets.ContainsKey((double)cbCurveStep.SelectedItem))
            {
                currentOptions.StepSets.Add((double)cbCurveStep.SelectedItem, (string)cbLoadSet.SelectedItem);
                populateSteps(currentOptions.StepSets);
                cbLoadSet.SelectedIndex = -1;
                cbCurveStep.SelectedIndex = -1;
            }
        }

        // Marked changed even when the pair was a duplicate.
        setListChanged = true;
    }

    /// <summary>
    /// Removes the pair whose step is stored in the selected row's Tag and redraws the list.
    /// </summary>
    private void btnRemove_Click(object sender, EventArgs e)
    {
        if (lvSteps.SelectedItems.Count == 1)
        {
            var val = (double)lvSteps.SelectedItems[0].Tag;
            if (currentOptions.StepSets.ContainsKey(val))
            {
                currentOptions.StepSets.Remove(val);
            }

            populateSteps(currentOptions.StepSets);
        }

        setListChanged = true;
    }

    /// <summary>
    /// Owner drawing for the progress list: column 1 shows the tick for Tag 1 and the stop sign for
    /// Tag 2, and other columns use default drawing.
    /// </summary>
    private void lvProgress_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
    {
        if (e.ColumnIndex != 1)
        {
            e.DrawBackground();
            e.DrawText();
        }
        else if ((int)e.Item.Tag == 1)
        {
            e.Graphics.DrawImage(imageList.Images[0], e.Bounds.Left, e.Bounds.Top);
        }
        else if ((int)e.Item.Tag == 2)
        {
            e.Graphics.DrawImage(imageList.Images[1], e.Bounds.Left, e.Bounds.Top);
        }
    }

    /// <summary>
    /// Widens the drop-down to the widest item text measured in the combo's font, plus the
    /// scrollbar width when there are more items than `MaxDropDownItems`; it never narrows below
    /// the current width.
    /// </summary>
    private void combo_DropDown(object sender, EventArgs e)
    {
        if (sender is ComboBox)
        {
            var combo = (ComboBox)sender;
            var width = combo.DropDownWidth;
            var g = combo.CreateGraphics();
            var font = combo.Font;
            var vertScrollBarWidth =
                (combo.Items.Count > combo.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

            for (var i = 0; i < combo.Items.Count; i++)
            {
                var item = combo.Items[i].ToString();
                var newWidth = (int)g.MeasureString(item, font).Width + vertScrollBarWidth;
                if (newWidth > width)
                {
                    width = newWidth;
                }
            }

            combo.DropDownWidth = width;
        }
    }

    /// <summary>
    /// Depth steps are shown with up to 10 significant digits.
    /// </summary>
    private string FormatDepthStep(double val)
    {
        return val.ToString("G10");
    }

    /// <summary>
    /// Steps held in days are shown in seconds with three decimals; for example 1/86400 day gives
    /// "1.000 sec".
    /// </summary>
    private string FormatDateTimeStep(double val)
    {
        return (val * 60 * 60 * 24).ToString("F3") + @" sec";
    }

    /// <summary>
    /// Formats start and end (columns 9 and 10) and step (column 1) cells unless formatting was
    /// already applied.
    /// </summary>
    private void vgCurves_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        if (e.ColumnIndex == 9 || e.ColumnIndex == 10)
        {
            //must be a start / end value
            if (!e.FormattingApplied)
            {
                var val = Convert.ToDouble(e.Value);
                // A time-of-day well with a day index unit uses the index-value converter service;
                // a date-time well uses sortable date-time text from an OLE Automation date;
                // otherwise the value is rounded to two decimals and followed by the unit, e.g.
                // 1234.5678 with "m" gives "1234.57 m".
                if (currentFile.Well != null &&
                    currentFile.Well.IsTODWell &&
                    string.Equals(currentFile.IndexUnit, UnitCatalogue.UnitTypes.uday.ToString(),
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    e.Value = new FenleVexAPI()
                        .GetService<IIndexCurveValueConverter>()
                        .ToString(currentFile.Well, val, 4, false, false, false);
                }
                else if (currentFile.Data.WellType == WellType.DateTimeWell)
                {
                    e.Value = DateTime.FromOADate(val).ToString("s");
                }
                else
                {
                    e.Value = Math.Round(val, 2) + @" " + currentWellUnit;
                }

                e.FormattingApplied = true;
            }
        }
        else if (e.ColumnIndex == 1)
        {
            //Step and it needs formatting

            if (!e.FormattingApplied)
            {
                var val = Convert.ToDouble(e.Value);
                // A step of 0 marks a curve without regular sampling.
                if (val == 0)
                {
                    //purely irregular curve.
                    e.Value = "Irreg";
                }
                else
                {
                    e.Value =
                        string.Equals(currentFile.IndexUnit, "Days", StringComparison.InvariantCultureIgnoreCase) ||
                        currentFile.Data.WellType == WellType.DateTimeWell
                            ? FormatDateTimeStep(val)
                            : FormatDepthStep(val);
                }

                e.FormattingApplied = true;
            }
        }
    }

    /// <summary>
    /// The timer runs every 500 ms; it is started by `LoadFiles` and Back and stopped by Next on
    /// page 3.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
        //Timer just needed to allow enough time to derive well-unit from input files
        validatePage(null, null);
    }

    /// <summary>
    /// Shows a hand cursor over rows whose planned item can be clicked.
    /// </summary>
    private void lvInfo_MouseMove(object sender, MouseEventArgs e)
    {
        var item = lvInfo.GetItemAt(e.X, e.Y);

        if (item != null && item.Tag != null)
        {
            var loadItem = item.Tag as LoadItem;

            if (loadItem is { Clickable: true })
            {
                lvInfo.Cursor = Cursors.Hand;
            }
            else
            {
                lvInfo.Cursor = Cursors.Default;
            }
        }
        else
        {
            lvInfo.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Handles clicks on clickable plan rows: valid loading actions, valid skips, and valid
    /// dimension splits from files not generated by IP open the load options dialog, and the new
    /// action's info text replaces the row's Info column; choosing array loading recomputes samples
    /// per spacing.
    /// </summary>
    private void lvInfo_MouseUp(object sender, MouseEventArgs e)
    {
        var item = lvInfo.GetItemAt(e.X, e.Y);

        if (item == null || item.Tag == null)
        {
            return;
        }

        if (item.Tag is not LoadItem loadItem)
        {
            return;
        }

        if (!loadItem.Clickable)
        {
            return;
        }

        if (loadItem.Valid)
        {
            if (loadItem.Action is LoadAction.LoadCurve or LoadAction.LoadCurveAsArray or LoadAction.LoadCurveAsAverages)
            {
                loadItem.Action = frmCurveLoadOptions.Display(loadItem);
                item.SubItems[1].Text = loadItem.AdditionalInfo;
                if (loadItem.Action == LoadAction.LoadCurveAsArray)
                {
                    loadItem.CurveData.SamplesPerSpacing = LoadQueue.SamplesPerSpacing(loadItem.SetInfo, loadItem.CurveData);
                }

                return;
            }
        }

        if (loadItem.Valid && loadItem.Action == LoadAction.DoNotLoadCurve)
        {
            loadItem.Action = frmCurveLoadOptions.Display(loadItem);
            item.SubItems[1].Text = loadItem.AdditionalInfo;
            if (loadItem.Action == LoadAction.LoadCurveAsArray)
            {
                loadItem.CurveData.SamplesPerSpacing = LoadQueue.SamplesPerSpacing(loadItem.SetInfo, loadItem.CurveData);
            }

            return;
        }

        if (loadItem.Valid && !loadItem.CurveData.FileData.Data.GeneratedByIP &&
            loadItem.Action == LoadAction.SplitByDimension)
        {
            loadItem.Action = frmCurveLoadOptions.Display(loadItem);
            item.SubItems[1].Text = loadItem.AdditionalInfo;
            if (loadItem.Action == LoadAction.LoadCurveAsArray)
            {
                loadItem.CurveData.SamplesPerSpacing = LoadQueue.SamplesPerSpacing(loadItem.SetInfo, loadItem.CurveData);
            }

            return;
        }

        // A skipped curve with more than two dimensions from an IP-generated file can be split
        // into one curve per step of its third dimension.
        if (loadItem.Action == LoadAction.DoNotLoadCurve && loadItem.CurveData.FileData.Data.GeneratedByIP &&
            loadItem.CurveData.Data.Dimensions.Count > 2)
        {
            // Present 3 dimensional curves to the user for splitting them into N separate curves.
            if (MessageBox.Show(
                    $@"This curve has more than two dimensions ({loadItem.CurveData.Data.DimensionsAsString}). Do you want to split it into {loadItem.CurveData.Data.Dimensions[2]} separate curves using the 3'rd dimension?",
                    @"Split this curve.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var split = session.SplitCurvesByDimension(loadItem);
                if (split.Count > 0)
                {
                    for (var i = 0; i < split.Count; i++)
                    {
                        var lvItem = new ListViewItem(split[i].Description);
                        updateItem(lvItem, split[i]);

                        // Each insertion lands just above the original row, whose index grows each
                        // time, so the split rows keep their order; for example with the original
                        // at 5, rows go to 5 and 6 and the original ends at 7 before it is
                        // removed.
                        lvInfo.Items.Insert(item.Index, lvItem);
                        lvItem.EnsureVisible();
                    }

                    item.Remove();
                }
            }
        }
    }

    private void lvInfo_SelectedIndexChanged(object sender, EventArgs e)
    {
        //We don't want the default listview behaviour linked to selection, so cancel the selected
        //item - doesn't block "hover" color though.
        lvInfo.SelectedItems.Clear();
    }

    /// <summary>
    /// A right click on the header row selects every row; otherwise it widens the selected cells to
    /// whole rows, so the context menu acts on whole rows.
    /// </summary>
    private void vgCurves_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            if (lastMouseOverRow == -1)
            {
                //selects all rows
                foreach (DataGridViewRow row in vgCurves.Rows)
                {
                    row.Selected = true;
                }
            }
            else
            {
                //selects all highlighted rows
                foreach (DataGridViewCell cell in vgCurves.SelectedCells)
                {
                    vgCurves.Rows[cell.RowIndex].Selected = true;
                }
            }
        }
    }

    /// <summary>
    /// Row headers (column -1, row 0 or more) show the arrow cursor; data cells show the default;
    /// the top-left corner leaves the cursor unchanged.
    /// </summary>
    private void vgCurves_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
    {
        lastMouseOverRow = e.RowIndex;

        if (e.ColumnIndex < 0)
        {
            if (e.RowIndex >= 0)
            {
                Cursor.Current = rightArrow;
            }
        }
        else
        {
            Cursor.Current = Cursors.Default;
        }
    }

    private void vgCurves_MouseLeave(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// The arrow is set again on every move over a row header.
    /// </summary>
    private void vgCurves_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.ColumnIndex < 0 && e.RowIndex >= 0)
        {
            Cursor.Current = rightArrow;
        }
    }

    /// <summary>
    /// Paints the top-left corner cell as a filled triangle in its lower-right corner, sized from
    /// the smaller side minus 6 with 3 px margins; for example a 24×20 cell gives a 14 px triangle.
    /// Setting `Handled` skips default painting.
    /// </summary>
    private void vgCurves_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
        if (e.RowIndex == -1 && e.ColumnIndex == -1)
        {
            using Brush activeBrush = new SolidBrush(e.CellStyle.SelectionBackColor);
            using Brush defaultBackBrush = new SolidBrush(e.CellStyle.BackColor);

            using var bluePen = new Pen(SystemColors.ButtonShadow);
            using var whitePen = new Pen(SystemColors.ButtonHighlight);

            e.Graphics.FillRectangle(defaultBackBrush, e.CellBounds);

            var arrowSize = e.CellBounds.Height - 6;
            if (e.CellBounds.Width < e.CellBounds.Height)
            {
                arrowSize = e.CellBounds.Width - 6;
            }

            var points = new Point[3];
            points[0] = new Point(e.CellBounds.Right - arrowSize - 3, e.CellBounds.Bottom - 3);
            points[1] = new Point(e.CellBounds.Right - 3, e.CellBounds.Bottom - 3);
            points[2] = new Point(e.CellBounds.Right - 3, e.CellBounds.Bottom - arrowSize - 3);

            e.Graphics.FillPolygon(activeBrush, points);

            e.Graphics.DrawLine(whitePen, points[0], points[2]);
            e.Graphics.DrawPolygon(bluePen, points);

            e.Handled = true;
        }
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
        // Without a help subscriber nothing happens; otherwise the topic number depends on whether
        // the File Data tab is selected.
        if (OnHelp == null)
        {
            return;
        }

        if (ReferenceEquals(tcData.SelectedTab, tpData))
        {
            OnHelp(this, 1501);
        }
        else
        {
            OnHelp(this, 1504);
        }
    }

    private void cbCurveStep_Format(object sender, ListControlConvertEventArgs e)
    {
        //To prevent showing a very long number, show only 6 significant figures
        if (e.DesiredType == typeof(double))
        {
            // For example 0.08333333 shows as "0.0833333".
            var val = (double)e.Value;
            e.Value = val.ToString("G6");
        }
    }

    private void ImportWizard_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        // F1 on any control goes through the same topic choice as the Help button.
        btnHelp_Click(null, null);
    }

    /// <summary>
    /// Stores the chosen index unit on the current file and caches its symbol (empty for date-time
    /// wells), then repaints so start and end values show it.
    /// </summary>
    private void cbUnit_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (currentFile != null && cbUnit.SelectedItem != null)
        {
            currentFile.IndexUnit = (string)cbUnit.SelectedItem;
            if (currentFile.Data.WellType == WellType.DateTimeWell)
            {
                currentWellUnit = "";
            }
            else
            {
                currentWellUnit = ImportSession.UnitSymbolFromString(currentFile.IndexUnit);
            }

            vgCurves.Invalidate();
        }
    }

    private void textModifyName_TextChanged(object sender, EventArgs e)
    {
        if (currentFile == null)
        {
            return;
        }

        // Reapplies the filter as not new, so prefix and suffix changes rename curves without
        // marking them to load.
        ApplyFilter(false);
    }

    private void textModifyName_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Any character in the disallowed list is replaced with '\0'.
        foreach (var cChar in CurveNaming.CharactersNotAllowedForCurveNameExtensions)
        {
            if (e.KeyChar == cChar)
            {
                e.KeyChar = '\0';
            }
        }
    }

    private void mnuExportParameters_Click(object sender, EventArgs e)
    {
        // Parameters are written with values in separate columns.
        saveParameters(CSVFormat.SeperateColumns);
    }

    private void cbShowFileInfoPanel_CheckedChanged(object sender, EventArgs e)
    {
        SetPanelCollapsedStates(cbShowFilePanel.Checked, cbShowInfoPanel.Checked);
    }

    /// <summary>
    /// Both panels hidden collapses the whole upper area, because a split container cannot collapse
    /// both of its panels at once; the inner panels are reset to shown for the next time.
    /// </summary>
    private void SetPanelCollapsedStates(bool showFilePanel, bool showInfoPanel)
    {
        if (showFilePanel || showInfoPanel)
        {
            splitContainer1.Panel1Collapsed = false;
            splitContainer2.Panel1Collapsed = !showFilePanel;
            splitContainer2.Panel2Collapsed = !showInfoPanel;
        }
        else
        {
            splitContainer1.Panel1Collapsed = true;
            splitContainer2.Panel1Collapsed = false;
            splitContainer2.Panel2Collapsed = false;
        }
    }

    private void chkUseUnderscore_CheckedChanged(object sender, EventArgs e)
    {
        // Stored on the current file, and the grid is repainted so import names show the change.
        if (currentFile != null)
        {
            currentFile.ReplaceSpacesWithUnderscoresInCurveNames = chkUseUnderscore.Checked;
            vgCurves.Invalidate();
        }
    }

    /// <summary>
    /// Splitter distances are stored at 100% scale and converted to the current DPI.
    /// </summary>
    public void LoadSettings()
    {
        splitContainer1.SplitterDistance =
            _scaleFactor.GetScaleWidth(settings.SettingAsInt("MainSplitter", splitContainer1.SplitterDistance));
        splitContainer2.SplitterDistance =
            _scaleFactor.GetScaleWidth(settings.SettingAsInt("TopSplitter", splitContainer2.SplitterDistance));
    }

    /// <summary>
    /// Writes the global options, splitter distances, last file and column widths; all widths are
    /// converted back to 100% scale first.
    /// </summary>
    public void StoreSettings()
    {
        settings.SetSettingAsBool("FramePerSequence", GlobalOptions.FramePerSequence);
        settings.SetSettingAsString("FramePrefix", GlobalOptions.FramePrefix);
        settings.SetSettingAsBool("UseSource", GlobalOptions.UseSource);
        settings.SetSettingAsBool("LogicalFilePerSequence", GlobalOptions.LogicalfilePerSequence);
        settings.SetSettingAsString("LogicalfilePrefix", GlobalOptions.LogicalfilePrefix);
        settings.SetSettingAsBool("UseRecallLogKeys", GlobalOptions.UseRecallLogKeys);
        settings.SetSettingAsBool("UseWellUnit", GlobalOptions.UseWellUnit);
        settings.SetSettingAsBool("LoadAllCurves", GlobalOptions.LoadAllCurves);
        settings.SetSettingAsBool("ExtendSet", GlobalOptions.ExtendSet);
        settings.SetSettingAsBool("ExtendWell", GlobalOptions.ExtendWell);
        settings.SetSettingAsBool("OverwriteCurve", GlobalOptions.OverwriteCurve);
        settings.SetSettingAsBool("Renamecurve", GlobalOptions.RenameCurve);
        settings.SetSettingAsBool("LoadAsArray", GlobalOptions.LoadAsArray);
        settings.SetSettingAsBool("UseFileSequenceAsRunNo", GlobalOptions.UseFileSequenceAsRunNo);
        settings.SetSettingAsBool("AutoCreateImageTools", GlobalOptions.AutoCreateImageTools);
        settings.SetSettingAsBool("AutoApplyImageToolMask", GlobalOptions.AutoApplyImageToolMask);
        settings.SetSettingAsBool("UseParameters", GlobalOptions.UseParameters);
        settings.SetSettingAsBool("UseWellName", GlobalOptions.UseWellName);
        settings.SetSettingAsInt("MainSplitter", _scaleFactor.Get100PercentScaleWidth(splitContainer1.SplitterDistance));
        settings.SetSettingAsInt("TopSplitter", _scaleFactor.Get100PercentScaleWidth(splitContainer2.SplitterDistance));
        settings.SetSettingAsString("LastFile", lastFileName);

        if (vgCurves.Columns.Count > 9)
        {
            settings.SetSettingAsInt("Col1", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[0].Width));
            settings.SetSettingAsInt("Col2", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[1].Width));
            settings.SetSettingAsInt("Col3", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[2].Width));
            settings.SetSettingAsInt("Col4", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[3].Width));
            settings.SetSettingAsInt("Col5", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[4].Width));
            settings.SetSettingAsInt("Col6", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[5].Width));
            settings.SetSettingAsInt("Col7", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[6].Width));
            settings.SetSettingAsInt("Col8", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[7].Width));
            settings.SetSettingAsInt("Col9", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[8].Width));
            settings.SetSettingAsInt("Col10", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[9].Width));
            settings.SetSettingAsInt("Col11", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[10].Width));
            settings.SetSettingAsInt("Col12", _scaleFactor.Get100PercentScaleWidth(vgCurves.Columns[11].Width));
        }
    }

    /// <summary>
    /// Releases everything when the wizard closes: focuses Cancel, resets the session and its
    /// references, drops the current file and options, empties the file panel and releases the
    /// session's database hold.
    /// </summary>
    public void TidyUp()
    {
        btnCancel.Focus();
        session.Reset();
        session.ClearReferences();
        currentFile = null;
        currentOptions = null;
        filePanel.Clear();
        session.ReleaseIP();
    }

    /// <summary>
    /// Paints the control, adds each file as DLIS, remembers the last one and starts the timer so
    /// validation runs repeatedly while files are scanned.
    /// </summary>
    public void LoadFiles(List<string> dlisFiles)
    {
        Update();
        fileList = dlisFiles;

        if (fileList != null)
        {
            foreach (var name in fileList)
            {
                filePanel.AddFile(name, ImportType.DLIS);
                lastFileName = name;
            }
        }

        timer1.Enabled = true;
    }

    private void ImportWizard_FileLoaded(FilePanel panel)
    {
        // Image-tool detection runs as each file finishes loading, but only when automatic
        // creation is on.
        if (GlobalOptions.AutoCreateImageTools)
        {
            DetectImageToolsInFiles();
        }
    }

    protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
    {
        base.ScaleControl(factor, specified);
        // Each scaling step is added to the stored factor, so persisted widths track the total DPI
        // change.
        _scaleFactor = _scaleFactor.AddFactor(factor);
    }

    /// <summary>
    /// Clears the tool marks on every curve of every file, then, when automatic creation is on,
    /// asks the recognizer which tools the curve names match; each wanted curve is marked to load
    /// and gets the tool ID, joined with ", " when several tools want it, e.g. "A, B".
    /// </summary>
    private void DetectImageToolsInFiles()
    {
        var imgToolRecognizerService = ServiceContainer.Instance.GetService<IImageToolRecognizer>();
        var pathing = ServiceContainer.Instance.GetService<IFilePath>();

        if (imgToolRecognizerService == null)
        {
            return;
        }

        foreach (var file in filePanel.Files)
        {
            var curveNames = new List<string>();
            foreach (var curve in file.Curves)
            {
                curveNames.Add(curve.Name);
                curve.ImageTool = null;
            }

            // The marks are cleared before this check, so turning the option off removes earlier
            // results.
            if (!GlobalOptions.AutoCreateImageTools)
            {
                continue;
            }

            var specifiers = imgToolRecognizerService.ImageToolSpecifiersFromCurveNames(curveNames, null);
            if (specifiers.Count() == 0)
            {
                continue;
            }

            var applyMask = GlobalOptions.AutoApplyImageToolMask;
            foreach (var specifier in specifiers)
            {
                MaskSelector mask = null;
                // With automatic mask use on and a mask file named by the tool, every curve of the
                // file gets its import name from that mask, not only the wanted ones.
                if (applyMask && !string.IsNullOrEmpty(specifier.maskfile))
                {
                    mask = new MaskSelector();
                    mask.LoadMaskFile(Path.Combine(pathing.ApplicationProfilePath, specifier.maskfile), false);
                }

                foreach (var curve in file.Curves)
                {
                    if (specifier.WantsCurve(curve.Name))
                    {
                        if (curve.ImageTool == null || curve.ImageTool.Length == 0)
                        {
                            curve.ImageTool = specifier.ID;
                        }
                        else
                        {
                            curve.ImageTool = curve.ImageTool + ", " + specifier.ID;
                        }

                        curve.Load = true;
                    }

                    if (mask != null)
                    {
                        curve.IPName = mask.GetIPName(curve.Name);
                    }
                }
            }
        }

        vgCurves.Refresh();
    }

    /// <summary>
    /// Lets the user rerun detection by hand; it acts only when automatic creation is on.
    /// </summary>
    private void AutoDetectImgTools_Click(object sender, EventArgs e)
    {
        DetectImageToolsInFiles();
    }

#pragma warning restore ClassInitializeOrderCheck_
}
