/*
 * Runs the formation testing setup screen. It picks a project (the one in memory, the one in the
 * database, one from a file, or a new one), binds it to a set of tabbed editors, and offers save,
 * load, curve regeneration and PDF chart export. The project sits in one static field that every
 * instance of the control shares; in this code, Initialize is the path that replaces it, moving
 * the project's event subscriptions and rebinding each editor. The control also subscribes two
 * handlers of its own to the shared event aggregator, which Dispose or UnsubscribeAllEvents must
 * remove. Leaving the well data tab applies the edits, validates them and then rebuilds the tests,
 * in that order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Borland.Vcl;
using Borland.Vcl.Units;

using PRIRORA.Common.EventAggregation;
using System.IO;

using FENVITEC.IP.Resources;
using FENVITEC.IP.Core.Misc;
using FENVITEC.IP.UI.VclForms;
using FENVITEC.IP.Events;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Charting.UI;
using FENVITEC.IP.Core;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Analysis.UI.Charting;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Setup.Filters.UI;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using FENVITEC.IP.FormationTesting.Helpers;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API;

namespace FENVITEC.IP.FormationTesting.Setup
	{
	/// <summary>
	/// Setup screen for a formation testing project. The project lives in a static field, so every
	/// instance of this control, and any later one, works on the same project until it is replaced.
	/// </summary>
	public class FormationTestingSetup:UserControl
		{
                /// <summary>
                /// Shared across instances on purpose: a new setup control reopens the project left
                /// here instead of reloading it. Set it only through Initialize, which also moves
                /// the project's event subscriptions.
                /// </summary>
                public static FormationTestingProject FormationTestingProjectInMemory;
                /// <summary>
                /// Host callback raised by the Close button with this control as sender. The
                /// constructor stores it and nothing here replaces it.
                /// </summary>
                EventHandler _onClose;
                /// <summary>
                /// Designer container that owns the binding source and the tooltip component.
                /// Dispose releases it together with them.
                /// </summary>
                private System.ComponentModel.IContainer components;

                /// <summary>
                /// OnClose is kept and raised by the Close button. The other two handlers are
                /// passed straight to the well data editor.
                /// </summary>
                public FormationTestingSetup(EventHandler OnClose, EventHandler OnLaunchTVDSS, EventHandler OnLaunchNewSet)
                {
                    // Set before any child control is built, so anything that reads the working
                    // directory while the designer code runs already sees the application path.
                    Helper.WorkingDirectory = FENVITEC.IP.Services.ServiceContainer.Instance.GetServiceThrowIfMissing<IFilePath>().ResolveApplicationFilePath("", false);

				    // Builds every child control. The editor setup and event wiring below
				    // dereference those children, so they must come after this call.
				    InitializeComponent();

                    // Stored before the project loads, so Close still works when the user declines
                    // a new project in the catch block.
                    _onClose = OnClose;

                    // Passes the two launch callbacks to the well data editor before any project
                    // is bound to it.
                    WellDataSettingsEditor.Initialize(OnLaunchTVDSS, OnLaunchNewSet);
                    // Wired before a project is chosen, so a curve set picked at any time reaches
                    // the well data editor, whether or not a project is bound.
                    curveSetSelectorButton.CurveSetChanged += new CurveSetSelectorButton.CurveSetChangedHandler(curveSetSelectorButton_CurveSetChanged);

                    try
                    {
                        // GetValidProject may show its own message box and still return a project.
                        // Only exceptions thrown here or during Initialize reach the prompt below.
                        Initialize(GetValidProject());
                        // Reached only when GetValidProject and Initialize both returned normally.
                        // On an exception it is skipped, and the catch block subscribes only after
                        // a fresh project is bound.
                        SubscribeToEvents();
                    }
                    catch (Exception e)
                    {
                        // The exception message is placed between the fixed texts, so the user
                        // sees why loading failed before choosing Yes or No.
                        string message = "An error has occured when loading the formation testing project: \n";
                        message += e.Message;
                        message += "\n\nWould you like to create a new project?";
                        if (MessageBox.Show(message, "Error loading project", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                            == DialogResult.Yes)
                        {
                            // Goes through the property setter, so the fresh project gets the same
                            // subscription and binding work as a loaded one.
                            FormationTestingProject = new FormationTestingProject();
                            // Reached only if binding the new project did not throw. An exception
                            // from that assignment leaves the constructor, because nothing catches
                            // it inside the catch block.
                            SubscribeToEvents();
                        }
                        else
                        {
                            // The user declined a new project, so the screen is left without one.
                            // Child editors are unsubscribed too, so shared events cannot reach
                            // controls that have no project bound.
                            UnsubscribeAllEvents();
                            // Save and Print both read the project folder from the static field,
                            // so they stay off until Initialize binds a project and turns them
                            // back on. Load stays enabled, so the user can still open a project
                            // file.
                            btnSave.Enabled = false;
                            btnPrint.Enabled = false;
                        }
                    }

                    // Runs in every outcome of the project loading above, including when the user
                    // declined a new project.
                    IPToolTip.SetForm(this);
                }

                void curveSetSelectorButton_CurveSetChanged(object sender, CurveSetChangedEventArgs e)
                {
                    // Keeps the well data editor in step with the curve set the user picked on the
                    // bottom bar.
                    WellDataSettingsEditor.curveSet = e.CurveSet;
                }

                /// <summary>
                /// Reading this returns the shared static project. Setting it re-runs Initialize,
                /// so a plain assignment also swaps subscriptions and rebinds every editor.
                /// </summary>
                public FormationTestingProject FormationTestingProject
                {
                    get
                    {
                        // Returns the static field, so the value is whatever project any instance
                        // last bound, or null if none was bound.
                        return FormationTestingProjectInMemory;
                    }
                    set
                    {
                        // With no project held, passing null does nothing. With a different
                        // project held, null throws inside Initialize.
                        Initialize(value);
                    }
                }

                /// <summary>
                /// Chooses the project to show: the one already in memory, then the one stored in
                /// the database, and a new empty project if neither exists. This method never
                /// returns null.
                /// </summary>
                FormationTestingProject GetValidProject()
                {

                    // See if project exists in memory
                    FormationTestingProject project = FormationTestingProjectInMemory;
                    // Null when no project is held in the static field yet, so the search moves on
                    // to the database.
                    if (project == null)
                    {
                        // See if one exists in database
                        try
                        {
                            // A serialization failure is reported and then treated like "no stored
                            // project", so the user still gets a new empty project.
                            project = FormationTestingProject.LoadFromDatabase();
                        }
                        catch (System.Runtime.Serialization.SerializationException e)
                        {
                            // After the message, project is still null, so the check below falls
                            // back to a new empty project.
                            MessageBox.Show("Error loading Formation Testing Analysis: " + e.Message);
                        }

                        // Also covers a database load that returns null without throwing.
                        if (project == null)
                        {
                            project = new FormationTestingProject();
                        }
                    }
                    else
                    {
                        // The in-memory project may hold stale well objects from an earlier
                        // session. Each well is replaced by the current database instance with the
                        // same database number.
                        for (int i = 0; i < project.Wells.Count; i++)
                        {
                            // Looks the well up by its stored database number and casts the result
                            // to Wellbore. A null result leads to the else branch.
                            Wellbore well = (Wellbore)CurvesGlobalMethods.GetWellByDBNum(project.Wells[i].DatabaseNumber);
                            if (well != null)
                            {
                                // Replaced in place at the same index, so the list keeps its
                                // length and order.
                                project.Wells[i] = well;
                            }
                            else
                            {
                                // Wells no longer found in the database stay in the list, flagged
                                // as not loaded, so their tests are kept rather than dropped.
                                Wellbore wb = project.Wells[i] as Wellbore;
                                // An item that is not a Wellbore gives null from the as cast and
                                // is left untouched.
                                if (wb != null)
                                {
                                    wb.IsLoaded = false;
                                }
                            }
                        }
                    }

                    return project;
                }

                /// <summary>
                /// Binds a project to this screen. The reference check means passing the current
                /// project again only re-initialises it and rebinds the editors; it does not
                /// subscribe it to events a second time.
                /// </summary>
                void Initialize(FormationTestingProject formationTestingProject)
                {
                    // Compares references, not Equals, so only the very same object skips the
                    // swap. An equal but distinct project still goes through it.
                    if (!Object.ReferenceEquals(FormationTestingProjectInMemory, formationTestingProject))
                    {
                        // Null when no project was held yet, so there is nothing to unsubscribe.
                        if (FormationTestingProjectInMemory != null)
                        {
                            // The outgoing project must stop listening before the new one starts.
                            // Otherwise both would react to the same shared events.
                            FormationTestingProjectInMemory.UnsubscribeToEvents();
                        }

                        // A null argument fails here, before the static field is touched.
                        formationTestingProject.SubscribeToEvents();

                        // Assigned only after SubscribeToEvents returns, so an exception there
                        // leaves the field unchanged.
                        FormationTestingProjectInMemory = formationTestingProject;
                    }


                    // False only when null was passed while no project was held. In that case
                    // nothing is bound and the buttons keep their current state.
                    if (FormationTestingProjectInMemory != null)
                    {
                        // Runs on every call, even for the same project, so editors always bind to
                        // a project in its initialised state.
                        FormationTestingProjectInMemory.Initialize();
                        // Re-enables the two buttons the constructor may have turned off when the
                        // user declined a new project.
                        btnSave.Enabled = true;
                        btnPrint.Enabled = true;

                        // Each editor receives the same instance now held in the static field,
                        // because the block above made the two equal.
                        WellSelector.FormationTestingProject = formationTestingProject;
                        WellDataSettingsEditor.FormationTestingProject = formationTestingProject;
                        // The project preferences panel binds to the project's Preferences object
                        // rather than to the project itself.
                        projectPreferenceSettings1.DataSource = formationTestingProject.Preferences;
                        OutputCurveSettingsEditor.FormationTestingProject = formationTestingProject;
                        SpreadsheetView.FormationTestingProject = formationTestingProject;
                        ProjectTree.FormationTestingProject = formationTestingProject;
                        FilterSettingsEditor.FormationTestingProject = formationTestingProject;

                        // Drives the project name text box through its "Name" binding.
                        formationTestingProjectBindingSource.DataSource = formationTestingProject;
                    }
                }

                /// <summary>
                /// Replaces each character Windows forbids in file names with an underscore, for
                /// example "A/B:C" becomes "A_B_C". Regex.Escape keeps characters such as '\'
                /// literal inside the character class.
                /// </summary>
                private string RemoveInvalidFileCharacters(string filename)
                {
                    // The invalid characters are read from the running platform on each call
                    // rather than fixed in code.
                    string invalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
                    // Wrapping the escaped characters in brackets makes one character class, so
                    // each single invalid character is a separate match.
                    string invalidRegStr = string.Format(@"[{0}]", invalidChars);

                    // Every match is replaced one for one. For example, "?*" becomes "__", and a
                    // name with no invalid characters comes back unchanged.
                    return Regex.Replace(filename, invalidRegStr, "_");
                }

                /// <summary>
                /// Raised through the event aggregator when tests are (re)built, so the data grid
                /// shows the new rows.
                /// </summary>
                private void Tests_Initialized(EventArgs args)
                {
                    SpreadsheetView.Rebind();
                }

                /// <summary>
                /// Points the curve set selector at the well of the chosen test run, so its list
                /// matches that well.
                /// </summary>
                private void TestRun_Selected(TestRunEventArgs args)
                {
                    curveSetSelectorButton.Well = args.TestRun.Well;
                }

                private void butClose_Click(System.Object sender, EventArgs e)
                {
                    // Passes null event arguments. The host callback receives this control as
                    // sender.
                    _onClose(this, null);
                }

                /// <summary>
                /// The dialog starts in the project's folder with the current project name.
                /// </summary>
                private void btnLoad_Click(System.Object sender, EventArgs e)
                {
                    // Null when no project could be bound. The dialog then keeps the designer
                    // defaults, which are file name "FormationTesting.fta" and no initial folder.
                    if (FormationTestingProject != null)
                    {
                        openFileDialog.InitialDirectory = FormationTestingProject.BaseFolderPath;
                        openFileDialog.FileName = FormationTestingProject.Name;
                    }
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Loads into a local variable first, so a null result leaves the current
                        // project bound and untouched.
                        FormationTestingProject project = FormationTestingProject.LoadFromFile(openFileDialog.FileName);
                        // The closing event is published before the project is swapped, so open
                        // analysis windows shut while they still refer to the old project.
                        if (project != null)
                        {
                            FENVITEC.IP.Services.ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<FTAnalysisWindowClosingEvent>().Publish(new FTCloseEventArgs());
                            // Through the setter, the loaded project replaces the old one in the
                            // static field, moves the subscriptions and rebinds every editor.
                            FormationTestingProject = project;
                        }
                    }
                }

                private void btnSave_Click(System.Object sender, EventArgs e)
                {
                    // The project folder may not exist yet, for example for a project that was
                    // never saved, so it is created before the dialog points at it.
                    string path = FormationTestingProjectInMemory.BaseFolderPath;
                    // Directory.CreateDirectory also creates missing parent folders, so a nested
                    // path is made in one call.
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    saveFileDialog.InitialDirectory = path;
                    // The project name becomes the suggested file name. The .fta extension comes
                    // from the default extension set in the designer.
                    saveFileDialog.FileName = FormationTestingProject.Name;
                    saveFileDialog.Filter = "Formation Testing Analysis|*.fta";
                    saveFileDialog.Title = "Save Formation Testing Analysis Well";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Only a confirmed dialog writes the file. Cancel leaves nothing saved.
                        FormationTestingProject.SaveToFile(saveFileDialog.FileName);
                    }
                }

                /// <summary>
                /// Writes one PDF page per chosen chart for each drawdown row ticked in the "Print"
                /// column. Which charts are drawn comes from the user preferences.
                /// </summary>
                private void btnPrint_Click(System.Object sender, EventArgs e)
                {
                    #region PDF stuff
                    // Set when any row is ticked. It decides between running the export and
                    // showing the "Please select items" message.
                    bool enabledFound = false;
                    // First pass only checks that at least one row is ticked. Convert.ToBoolean
                    // treats an empty (null) cell as false.
                    for (int i = 0; i < SpreadsheetView.DataGridView.Rows.Count; i++)
                    {
                        // Reads the cell by column name, so the bound grid must have a column
                        // named Print.
                        if (Convert.ToBoolean(SpreadsheetView.DataGridView.Rows[i].Cells["Print"].Value))
                        {
                            enabledFound = true;
                        }
                    }

                    if (enabledFound)
                    {
                        // The PDF defaults to the same project folder that Save uses.
                        string path = FormationTestingProjectInMemory.BaseFolderPath;
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }

                        saveFileDialog.InitialDirectory = path;
                        // This is only the suggested name. The user can choose another in the
                        // dialog.
                        saveFileDialog.FileName = "FormationTestingCharts.pdf";
                        saveFileDialog.Filter = "PDF File|*.pdf";
                        saveFileDialog.Title = "Output Charts";

                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Created before the try, so the finally block can always close it.
                            Waitmes.TWaitMessage wm = new Waitmes.TWaitMessage(this.Parent);
                            try
                            {
                                // The finally block restores the cursor whatever path the export
                                // takes: finished, cancelled or failed.
                                this.Cursor = Cursors.WaitCursor;

                                wm.btnCancel.Visible = true;
                                wm.Lbl.Caption = "Writing charts to file";
                                wm.Lbl.Width = 245;
                                wm.Lbl.Visible = true;

                                wm.btnCancel.Visible = true;

                                // Sized to every grid row, but the bar only moves for ticked
                                // time-drawdown rows, so it can stop short of full.
                                wm.ProgressBar1.Max = SpreadsheetView.DataGridView.Rows.Count;

                                // Shown after the label and the progress range are set, so it
                                // appears already configured.
                                wm.Show();

                                // Holds the bitmap of the most recent chart. Its width and height
                                // set the size of the page added for that chart.
                                Bitmap chartImage = null;

                                Bytescout.PDF.PDFDocEngine doc = new Bytescout.PDF.PDFDocEngine(
                                 "licensee@company.example",
                                 "YOUR-REGISTRATION-KEY");

                                // The same compression setting is used for every image added
                                // below.
                                Bytescout.PDF.ImageCompressionType imageCompression = Bytescout.PDF.ImageCompressionType.SelectBestCompression;
                                //" - supply the image compression - selects
                                //automatically the most appropriate image
                                //compression option for the currently selected objects
                                string imageType = "png";
                                // Reused for each chart. The chart writes to this path, and the
                                // PDF image call then reads from it.
                                string chartImagePath = "";
                                string chartName;

                                // One document collects the pages from every ticked row, so all
                                // charts end up in a single PDF.
                                Bytescout.PDF.Document document = doc.AddDocument();

                                // Each chart is first written as a PNG into the project folder,
                                // and the PDF engine then reads it back from that path.
                                string path1 = FormationTestingProjectInMemory.BaseFolderPath + "\\";

                                // Walks the rows again in grid order, so the pages follow the
                                // order of the rows shown in the grid.
                                for (int i = 0; i < SpreadsheetView.DataGridView.Rows.Count; i++)
                                {
                                    if (Convert.ToBoolean(SpreadsheetView.DataGridView.Rows[i].Cells["Print"].Value))
                                    {
                                        // The row's data-bound item must be a Drawdown for this
                                        // cast to succeed.
                                        Drawdown dd = (Drawdown)SpreadsheetView.DataGridView.Rows[i].DataBoundItem;

                                        // Ticked rows that are not time drawdowns add no pages.
                                        // They also do not move the progress bar or check Cancel.
                                        if (dd is TimeDrawdown)
                                        {
                                            TimeDrawdown td = (TimeDrawdown)dd;

                                            // File name prefix built from well, output set,
                                            // 1-based drawdown index and depth rounded to 1
                                            // decimal. For example well "W1", set "FT", index 0,
                                            // depth 1234.56 gives "W1_FT_1_1234.6_", and the chart
                                            // type plus ".png" is added after it.
                                            chartName = RemoveInvalidFileCharacters(dd.Test.Well.Identity.WellName + "_" + dd.Test.TestRun.OutputCurveSet.ShortName + "_" + (dd.Index + 1) + "_" + Math.Round(dd.Test.MeasuredDepth.Value, 1) + "_");


                                            // Each chart kind has its own user preference, so one
                                            // row can produce from zero to four pages.
                                            if (UserPreferences.Current.PrintDrawdown)
                                            {
                                                // RFT tests use their own drawdown chart class, and
                                                // the file name ends in "RFTDrawdown" rather than
                                                // "Drawdown".
                                                if (dd.Test.TestType.Equals(TestType.RFT))
                                                {
                                                    RFTDrawdownChart drawdownChart = new RFTDrawdownChart(false);
                                                    drawdownChart.FormationTest = td.Test;
                                                    // With chartName "W1_FT_1_1234.6_" and project
                                                    // folder "C:\Proj", this gives
                                                    // "C:\Proj\W1_FT_1_1234.6_RFTDrawdown.png".
                                                    chartImagePath = string.Format(@"{0}{1}RFTDrawdown.{2}", path1, chartName, imageType);
                                                    // Writes the PNG to chartImagePath and returns the
                                                    // bitmap. Its size sets the page size below.
                                                    chartImage = drawdownChart.SaveChartToFile(td, chartImagePath);

                                                    // Adds the image by reading it from the file just
                                                    // written, so the chart must be saved before this
                                                    // call.
                                                    uint imageId = document.AddImage(chartImagePath, 0, imageCompression);

                                                    // add page with page width equal to image width and page height equal to image height
                                                    Bytescout.PDF.Page page = document.AddPage(chartImage.Width, chartImage.Height);

                                                    // Drawing surface for the new page. It is closed
                                                    // once the image is placed.
                                                    Bytescout.PDF.Drawing drawing = page.AddDrawing();

                                                    // place image at the top left corner of the page
                                                    drawing.PlaceImage(imageId, 0, 0,
                                                        chartImage.Width, chartImage.Height, 0);

                                                    // close current drawing
                                                    drawing.Close();

                                                }
                                                else
                                                {
                                                    // Every test type other than RFT uses the general
                                                    // drawdown chart.
                                                    DrawdownChart drawdownChart = new DrawdownChart(false);
                                                    drawdownChart.FormationTest = td.Test;
                                                    // Same naming scheme ending in Drawdown.png, for
                                                    // example "W1_FT_1_1234.6_Drawdown.png".
                                                    chartImagePath = string.Format(@"{0}{1}Drawdown.{2}", path1, chartName, imageType);
                                                    chartImage = drawdownChart.SaveChartToFile(td, chartImagePath);

                                                    uint imageId = document.AddImage(chartImagePath, 0, imageCompression);

                                                    // add page with page width equal to image width and page height equal to image height
                                                    Bytescout.PDF.Page page = document.AddPage(chartImage.Width, chartImage.Height);

                                                    Bytescout.PDF.Drawing drawing = page.AddDrawing();

                                                    // place image at the top left corner of the page
                                                    drawing.PlaceImage(imageId, 0, 0,
                                                        chartImage.Width, chartImage.Height, 0);

                                                    // close current drawing
                                                    drawing.Close();
                                                }
                                            }

                                            // The derivative, spherical and radial charts are only
                                            // produced once picks are set on the drawdown. Without
                                            // picks, only the drawdown chart can be output.
                                            if (dd.PicksSet)
                                            {
                                                // Each of the three analysis charts below is checked
                                                // on its own, so any combination of them can be
                                                // printed.
                                                if (UserPreferences.Current.PrintDerivative)
                                                {
                                                    // The derivative plot receives the drawdown in its
                                                    // constructor and again when it is saved.
                                                    DerivativePlot derivativePlot = new DerivativePlot(false, td);

                                                    chartImagePath = string.Format(@"{0}{1}Derivative.{2}", path1, chartName, imageType);
                                                    chartImage = derivativePlot.SaveChartToFile(td, chartImagePath);

                                                    uint imageId = document.AddImage(chartImagePath, 0, imageCompression);

                                                    // add page with page width equal to image width and page height equal to image height
                                                    Bytescout.PDF.Page page = document.AddPage(chartImage.Width, chartImage.Height);

                                                    Bytescout.PDF.Drawing drawing = page.AddDrawing();

                                                    // place image at the top left corner of the page
                                                    drawing.PlaceImage(imageId, 0, 0,
                                                        chartImage.Width, chartImage.Height, 0);

                                                    // close current drawing
                                                    drawing.Close();
                                                }

                                                if (UserPreferences.Current.PrintSpherical)
                                                {
                                                    // The spherical and radial pages use the same chart
                                                    // class and differ only in the chart type argument.
                                                    BuildUpChart buildUpChart = new BuildUpChart(false, td, AnalysisHelper.BuildUpChartType.SphericalBuildUpChart);

                                                    chartImagePath = string.Format(@"{0}{1}Spherical.{2}", path1, chartName, imageType);
                                                    chartImage = buildUpChart.SaveChartToFile(td, chartImagePath);

                                                    uint imageId = document.AddImage(chartImagePath, 0, imageCompression);

                                                    // add page with page width equal to image width and page height equal to image height
                                                    Bytescout.PDF.Page page = document.AddPage(chartImage.Width, chartImage.Height);

                                                    Bytescout.PDF.Drawing drawing = page.AddDrawing();

                                                    // place image at the top left corner of the page
                                                    drawing.PlaceImage(imageId, 0, 0,
                                                        chartImage.Width, chartImage.Height, 0);

                                                    // close current drawing
                                                    drawing.Close();
                                                }

                                                if (UserPreferences.Current.PrintRadial)
                                                {
                                                    BuildUpChart buildUpChart = new BuildUpChart(false, td, AnalysisHelper.BuildUpChartType.RadialBuildUpChart);

                                                    // The distinct suffixes (Drawdown, Derivative,
                                                    // Spherical, Radial) keep the chart files of one row
                                                    // from overwriting each other.
                                                    chartImagePath = string.Format(@"{0}{1}Radial.{2}", path1, chartName, imageType);
                                                    chartImage = buildUpChart.SaveChartToFile(td, chartImagePath);

                                                    uint imageId = document.AddImage(chartImagePath, 0, imageCompression);

                                                    // add page with page width equal to image width and page height equal to image height
                                                    Bytescout.PDF.Page page = document.AddPage(chartImage.Width, chartImage.Height);

                                                    Bytescout.PDF.Drawing drawing = page.AddDrawing();

                                                    // place image at the top left corner of the page
                                                    drawing.PlaceImage(imageId, 0, 0,
                                                        chartImage.Width, chartImage.Height, 0);

                                                    // close current drawing
                                                    drawing.Close();
                                                }
                                            }

                                            // Cancel is checked only after a whole row's charts
                                            // are written, so pressing it finishes the current row
                                            // first. Pages already added are still saved.
                                            wm.ProgressBar1.Position++;

                                            // Cancel is read from the wait window once per
                                            // time-drawdown row.
                                            if (wm.Cancel)
                                            {
                                                // Exits the row loop but not the export, so
                                                // execution moves straight on to the save.
                                                break;
                                            }
                                        }
                                    }

                                }

                                chartImage = null;

                                // Saves the PDF to the path chosen in the dialog. The PNG files
                                // written above stay in the project folder, since nothing here
                                // deletes them.
                                document.Save(saveFileDialog.FileName);

                                // The viewer is offered only if the save actually produced a file.
                                if (File.Exists(saveFileDialog.FileName))
                                {
                                    // Answering No just leaves the PDF on disk.
                                    if (MessageBox.Show("Do you want to view this file?", "Show File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // Opens the PDF with whatever program the system
                                        // associates with that file type.
                                        System.Diagnostics.Process.Start(saveFileDialog.FileName);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure while drawing or saving ends the whole export with a
                                // message. The finally block still closes the wait window and
                                // restores the cursor.
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            finally
                            {
                                // Closes the wait window after success, cancel and error alike.
                                wm.Close();
                                this.Cursor = Cursors.Default;
                            }
                        }
                    }
                    else
                    {
                        // With no row ticked, no dialog opens and no file is written.
                        MessageBox.Show("Please select items to output", "No items selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    #endregion
                }

                private void btnCurves_Click(System.Object sender, EventArgs e)
                {
                    // Works on the shared project, so the curves come from whichever project any
                    // instance last bound.
                    FormationTestingProject.GenerateCurves();
                }

                private void btnCheckNewTests_Click(System.Object sender, EventArgs e)
                {
                    FormationTestingProject.CheckNewTests();
                }

                private void btnHelp_Click(System.Object sender, EventArgs e)
                {
                    // Opens context help through the application's help system.
                    Borland.Vcl.Units.Forms.Application.HelpSystem.ShowContextHelp(5221, "");
                }

                /// <summary>
                /// Runs after the well data tab has been left, and only when validation in
                /// Deselecting allowed it. The tests are then rebuilt from the applied setup.
                /// </summary>
                private void tabControl_Deselected(object sender, TabControlEventArgs e)
                {
                    // The null check stops the rebuild when the constructor left the screen
                    // without a project.
                    if (e.TabPage == tabWellData && FormationTestingProject != null)
                    {
                        WellDataSettingsEditor.InitialiseTests();
                    }
                }

                /// <summary>
                /// The well data edits are applied first and then validated. Invalid tests cancel
                /// the tab change, so the user stays on the tab to correct them.
                /// </summary>
                private void tabControl_Deselecting(object sender, TabControlCancelEventArgs e)
                {
                    // Runs first in a tab change. Only leaving the well data tab is checked; the
                    // other tabs change freely.
                    if (e.TabPage == tabWellData && FormationTestingProject != null)
                    {
                        // Applied before validation, so the check sees the latest edits. Those
                        // edits stay applied even when the tab change is cancelled.
                        WellDataSettingsEditor.ApplySetup();
                        if (!WellDataSettingsEditor.ValidateTests())
                        {
                            e.Cancel = true;
                        }
                    }
                }

                /// <summary>
                /// Lets other windows show the new project name as it is typed, not only after a
                /// save.
                /// </summary>
                private void txtProjectName_TextChanged(object sender, EventArgs e)
                {
                    // Fires for each typed character, and also when data binding puts a newly
                    // bound project's name into the box.
                    FENVITEC.IP.Services.ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<FTProjectNameUpdatedEvent>().Publish(new FTProjectNameUpdatedEventArgs(txtProjectName.Text));
                }

                /// <summary>
                /// Subscribes only this control's own handlers. It must be paired with
                /// UnsubscribeToEvents, or the aggregator keeps calling into this control.
                /// </summary>
                internal void SubscribeToEvents()
                {
                    // Called from the constructor once a project is bound. Dispose and
                    // UnsubscribeAllEvents remove the same two handlers.
                    FENVITEC.IP.Services.ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<TestsInitializedEvent>().Subscribe(this.Tests_Initialized);
                    FENVITEC.IP.Services.ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<TestRunSelectedEvent>().Subscribe(this.TestRun_Selected);
                }

                /// <summary>
                /// Removes exactly the two handlers that SubscribeToEvents adds, and leaves the
                /// child editors alone.
                /// </summary>
                internal void UnsubscribeToEvents()
                {
                    FENVITEC.IP.Services.ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<TestsInitializedEvent>().Unsubscribe(this.Tests_Initialized);
                    FENVITEC.IP.Services.ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<TestRunSelectedEvent>().Unsubscribe(this.TestRun_Selected);
                }

                /// <summary>
                /// Also detaches the child editors. It is used when no project will be bound at
                /// all.
                /// </summary>
                internal void UnsubscribeAllEvents()
                {
                    FENVITEC.IP.Services.ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<TestsInitializedEvent>().Unsubscribe(this.Tests_Initialized);
                    FENVITEC.IP.Services.ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<TestRunSelectedEvent>().Unsubscribe(this.TestRun_Selected);

                    // The child editors are detached through their own methods, because this
                    // control does not hold their handlers.
                    SpreadsheetView.UnsubscribeFromEvents();
                    ProjectTree.UnsubscribeToEvents();
                    WellSelector.UnsubscribeToEvents();
                    WellDataSettingsEditor.UnsubscribeFromEvents();
                    FilterSettingsEditor.UnsubscribeToEvents();
                }

                /// <summary>
                /// Only the disposing path touches managed objects. The base class is called in
                /// both cases.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                    if (disposing)
                    {
                        // Removes this control's handlers from the shared aggregator, so events
                        // raised after disposal do not reach a disposed control.
                        this.UnsubscribeToEvents();

                        // The button can be null if InitializeComponent did not finish.
                        if (curveSetSelectorButton != null)
                        {
                            // The selector's pop-up is hidden here so it does not outlive this
                            // control.
                            curveSetSelectorButton.HideSelector();
                        }

                        // Disposes the components registered with the designer container, which
                        // include the binding source and the tooltip.
                        if ((components != null))
                        {
                            components.Dispose();
                        }
                    }
                    base.Dispose(disposing);
                }
                #region Designer Code

                /// <summary>
                /// Designer layout: a top panel with the bound project name, the project tree on
                /// the left, the tabbed editors on the right, and a bottom bar of buttons. It also
                /// wires the click, text-changed and tab handlers used above.
                /// </summary>
                private void InitializeComponent()
                {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormationTestingSetup));
            this.PanelTop = new System.Windows.Forms.Panel();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.formationTestingProjectBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.butClose = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.PanelBottom = new System.Windows.Forms.Panel();
            this.curveSetSelectorButton = new FENVITEC.IP.UI.WinForms.Components.CurveSetSelectorButton();
            this.btnCurves = new System.Windows.Forms.Button();
            this.btnCheckNewTests = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabFilter = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ProjectTree = new FENVITEC.IP.FormationTesting.Setup.Tree.ProjectTree();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabData = new System.Windows.Forms.TabPage();
            this.SpreadsheetView = new FENVITEC.IP.FormationTesting.Setup.SpreadsheetView();
            this.tabWellSelection = new System.Windows.Forms.TabPage();
            this.WellSelector = new FENVITEC.IP.FormationTesting.Setup.WellSelectionSettingsEditor();
            this.tabWellData = new System.Windows.Forms.TabPage();
            this.WellDataSettingsEditor = new FENVITEC.IP.FormationTesting.Setup.WellDataSettingsEditor();
            this.tabCurves = new System.Windows.Forms.TabPage();
            this.OutputCurveSettingsEditor = new FENVITEC.IP.FormationTesting.Setup.OutputCurveSettingsEditor();
            this.tabFilters = new System.Windows.Forms.TabPage();
            this.FilterSettingsEditor = new FENVITEC.IP.FormationTesting.Setup.Filters.UI.FilterSettingsEditor();
            this.tabModels = new System.Windows.Forms.TabPage();
            this.modelsEditor1 = new FENVITEC.IP.FormationTesting.Setup.ModelsEditor();
            this.tabPreferences = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.userPreferenceSetttings1 = new FENVITEC.IP.FormationTesting.Setup.Preferences.UserPreferenceSetttings();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.projectPreferenceSettings1 = new FENVITEC.IP.FormationTesting.Setup.Preferences.ProjectPreferenceSettings();
            this.IPToolTip = new FENVITEC.IP.UI.WinForms.Components.IPToolTip(this.components);
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formationTestingProjectBindingSource)).BeginInit();
            this.PanelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabData.SuspendLayout();
            this.tabWellSelection.SuspendLayout();
            this.tabWellData.SuspendLayout();
            this.tabCurves.SuspendLayout();
            this.tabFilters.SuspendLayout();
            this.tabModels.SuspendLayout();
            this.tabPreferences.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelTop
            // 
            this.PanelTop.Controls.Add(this.txtProjectName);
            this.PanelTop.Controls.Add(this.label1);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(978, 33);
            this.PanelTop.TabIndex = 0;
            // 
            // txtProjectName
            // 
            this.txtProjectName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.formationTestingProjectBindingSource, "Name", true));
            this.txtProjectName.Location = new System.Drawing.Point(85, 7);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(224, 20);
            this.txtProjectName.TabIndex = 0;
            this.IPToolTip.SetToolTip(this.txtProjectName, "Name of the formation testing project");
            this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
            // 
            // formationTestingProjectBindingSource
            // 
            this.formationTestingProjectBindingSource.DataSource = typeof(FENVITEC.IP.FormationTesting.FormationTestingProject);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Project Name";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(900, 3);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "&Help";
            this.IPToolTip.SetToolTip(this.btnHelp, "Launch help for this window");
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // butClose
            // 
            this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butClose.Location = new System.Drawing.Point(818, 3);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(76, 23);
            this.butClose.TabIndex = 4;
            this.butClose.Text = "&Close";
            this.IPToolTip.SetToolTip(this.butClose, "Close the formation testing module");
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Location = new System.Drawing.Point(648, 3);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(76, 23);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "&Load Project";
            this.IPToolTip.SetToolTip(this.btnLoad, "Loads a formation testing project from a file");
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(730, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Save Project";
            this.IPToolTip.SetToolTip(this.btnSave, "Saves a formation testing project to a file");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(425, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(89, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "&Output Charts";
            this.IPToolTip.SetToolTip(this.btnPrint, "Creates a PDF containing analysis charts of selected drawdowns");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // PanelBottom
            // 
            this.PanelBottom.Controls.Add(this.curveSetSelectorButton);
            this.PanelBottom.Controls.Add(this.btnCurves);
            this.PanelBottom.Controls.Add(this.btnCheckNewTests);
            this.PanelBottom.Controls.Add(this.btnPrint);
            this.PanelBottom.Controls.Add(this.btnSave);
            this.PanelBottom.Controls.Add(this.btnLoad);
            this.PanelBottom.Controls.Add(this.butClose);
            this.PanelBottom.Controls.Add(this.btnHelp);
            this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottom.Location = new System.Drawing.Point(0, 672);
            this.PanelBottom.Name = "PanelBottom";
            this.PanelBottom.Size = new System.Drawing.Size(978, 29);
            this.PanelBottom.TabIndex = 1;
            // 
            // curveSetSelectorButton
            // 
            this.curveSetSelectorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.curveSetSelectorButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.curveSetSelectorButton.CurveSet = null;
            this.curveSetSelectorButton.Image = ((System.Drawing.Image)(resources.GetObject("curveSetSelectorButton.Image")));
            this.curveSetSelectorButton.Location = new System.Drawing.Point(11, 3);
            this.curveSetSelectorButton.Name = "curveSetSelectorButton";
            this.curveSetSelectorButton.Size = new System.Drawing.Size(25, 23);
            this.curveSetSelectorButton.TabIndex = 15;
            this.curveSetSelectorButton.TagFilter = null;
            this.IPToolTip.SetToolTip(this.curveSetSelectorButton, "Change default set ");
            this.curveSetSelectorButton.UseVisualStyleBackColor = true;
            this.curveSetSelectorButton.Well = null;
            // 
            // btnCurves
            // 
            this.btnCurves.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCurves.Location = new System.Drawing.Point(307, 3);
            this.btnCurves.Name = "btnCurves";
            this.btnCurves.Size = new System.Drawing.Size(112, 23);
            this.btnCurves.TabIndex = 7;
            this.btnCurves.Text = "&Regenerate Curves";
            this.IPToolTip.SetToolTip(this.btnCurves, "Writes updated data to the output curves");
            this.btnCurves.UseVisualStyleBackColor = true;
            this.btnCurves.Click += new System.EventHandler(this.btnCurves_Click);
            // 
            // btnCheckNewTests
            // 
            this.btnCheckNewTests.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckNewTests.Location = new System.Drawing.Point(520, 3);
            this.btnCheckNewTests.Name = "btnCheckNewTests";
            this.btnCheckNewTests.Size = new System.Drawing.Size(122, 23);
            this.btnCheckNewTests.TabIndex = 6;
            this.btnCheckNewTests.Text = "Check for New &Tests";
            this.IPToolTip.SetToolTip(this.btnCheckNewTests, "Loads new data at new depths in all test runs");
            this.btnCheckNewTests.UseVisualStyleBackColor = true;
            this.btnCheckNewTests.Click += new System.EventHandler(this.btnCheckNewTests_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "fta";
            this.openFileDialog.FileName = "FormationTesting.fta";
            this.openFileDialog.Filter = "Formation Testing Analysis|*.fta";
            this.openFileDialog.Title = "Open Formation Testing Analysis Well";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "fta";
            this.saveFileDialog.FileName = "FormationTesting.fta";
            this.saveFileDialog.Filter = "Formation Testing Analysis|*.fta";
            this.saveFileDialog.Title = "Save Formation Testing Analysis Well";
            // 
            // tabFilter
            // 
            this.tabFilter.Location = new System.Drawing.Point(4, 22);
            this.tabFilter.Name = "tabFilter";
            this.tabFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tabFilter.Size = new System.Drawing.Size(683, 613);
            this.tabFilter.TabIndex = 4;
            this.tabFilter.Text = "Filters";
            this.IPToolTip.SetToolTip(this.tabFilter, "Create and edit filters for the formation test data");
            this.tabFilter.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 33);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ProjectTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl);
            this.splitContainer1.Size = new System.Drawing.Size(978, 639);
            this.splitContainer1.SplitterDistance = 182;
            this.splitContainer1.TabIndex = 2;
            // 
            // ProjectTree
            // 
            this.ProjectTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProjectTree.FormationTestingProject = null;
            this.ProjectTree.Location = new System.Drawing.Point(0, 0);
            this.ProjectTree.Name = "ProjectTree";
            this.ProjectTree.Size = new System.Drawing.Size(182, 639);
            this.ProjectTree.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabData);
            this.tabControl.Controls.Add(this.tabWellSelection);
            this.tabControl.Controls.Add(this.tabWellData);
            this.tabControl.Controls.Add(this.tabCurves);
            this.tabControl.Controls.Add(this.tabFilters);
            this.tabControl.Controls.Add(this.tabModels);
            this.tabControl.Controls.Add(this.tabPreferences);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(792, 639);
            this.tabControl.TabIndex = 0;
            this.tabControl.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Deselecting);
            this.tabControl.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Deselected);
            // 
            // tabData
            // 
            this.tabData.Controls.Add(this.SpreadsheetView);
            this.tabData.Location = new System.Drawing.Point(4, 22);
            this.tabData.Name = "tabData";
            this.tabData.Padding = new System.Windows.Forms.Padding(3);
            this.tabData.Size = new System.Drawing.Size(784, 613);
            this.tabData.TabIndex = 0;
            this.tabData.Text = "Data";
            this.IPToolTip.SetToolTip(this.tabData, "Show formation test data");
            this.tabData.UseVisualStyleBackColor = true;
            // 
            // SpreadsheetView
            // 
            this.SpreadsheetView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpreadsheetView.FormationTestingProject = null;
            this.SpreadsheetView.Location = new System.Drawing.Point(3, 3);
            this.SpreadsheetView.Name = "SpreadsheetView";
            this.SpreadsheetView.Size = new System.Drawing.Size(778, 607);
            this.SpreadsheetView.TabIndex = 0;
            // 
            // tabWellSelection
            // 
            this.tabWellSelection.Controls.Add(this.WellSelector);
            this.tabWellSelection.Location = new System.Drawing.Point(4, 22);
            this.tabWellSelection.Name = "tabWellSelection";
            this.tabWellSelection.Padding = new System.Windows.Forms.Padding(3);
            this.tabWellSelection.Size = new System.Drawing.Size(784, 613);
            this.tabWellSelection.TabIndex = 1;
            this.tabWellSelection.Text = "Well Selection";
            this.IPToolTip.SetToolTip(this.tabWellSelection, "Select wells to include in the formation testing project");
            this.tabWellSelection.UseVisualStyleBackColor = true;
            // 
            // WellSelector
            // 
            this.WellSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WellSelector.FormationTestingProject = null;
            this.WellSelector.Location = new System.Drawing.Point(3, 3);
            this.WellSelector.Name = "WellSelector";
            this.WellSelector.Size = new System.Drawing.Size(778, 607);
            this.WellSelector.TabIndex = 0;
            // 
            // tabWellData
            // 
            this.tabWellData.Controls.Add(this.WellDataSettingsEditor);
            this.tabWellData.Location = new System.Drawing.Point(4, 22);
            this.tabWellData.Name = "tabWellData";
            this.tabWellData.Padding = new System.Windows.Forms.Padding(3);
            this.tabWellData.Size = new System.Drawing.Size(784, 613);
            this.tabWellData.TabIndex = 2;
            this.tabWellData.Text = "Well Data";
            this.IPToolTip.SetToolTip(this.tabWellData, "Configure test runs in the formation testing project");
            this.tabWellData.UseVisualStyleBackColor = true;
            // 
            // WellDataSettingsEditor
            // 
            this.WellDataSettingsEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WellDataSettingsEditor.FormationTestingProject = null;
            this.WellDataSettingsEditor.Location = new System.Drawing.Point(3, 3);
            this.WellDataSettingsEditor.Name = "WellDataSettingsEditor";
            this.WellDataSettingsEditor.Size = new System.Drawing.Size(778, 607);
            this.WellDataSettingsEditor.TabIndex = 0;
            // 
            // tabCurves
            // 
            this.tabCurves.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabCurves.Controls.Add(this.OutputCurveSettingsEditor);
            this.tabCurves.Location = new System.Drawing.Point(4, 22);
            this.tabCurves.Name = "tabCurves";
            this.tabCurves.Size = new System.Drawing.Size(784, 613);
            this.tabCurves.TabIndex = 7;
            this.tabCurves.Text = "Output Curves";
            this.IPToolTip.SetToolTip(this.tabCurves, "Change output curve names and labels");
            this.tabCurves.UseVisualStyleBackColor = true;
            // 
            // OutputCurveSettingsEditor
            // 
            this.OutputCurveSettingsEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OutputCurveSettingsEditor.FormationTestingProject = null;
            this.OutputCurveSettingsEditor.Location = new System.Drawing.Point(0, 0);
            this.OutputCurveSettingsEditor.Name = "OutputCurveSettingsEditor";
            this.OutputCurveSettingsEditor.Size = new System.Drawing.Size(784, 613);
            this.OutputCurveSettingsEditor.TabIndex = 0;
            // 
            // tabFilters
            // 
            this.tabFilters.Controls.Add(this.FilterSettingsEditor);
            this.tabFilters.Location = new System.Drawing.Point(4, 22);
            this.tabFilters.Name = "tabFilters";
            this.tabFilters.Size = new System.Drawing.Size(784, 613);
            this.tabFilters.TabIndex = 8;
            this.tabFilters.Text = "Filters";
            this.IPToolTip.SetToolTip(this.tabFilters, "Create and edit filters for the formation test data");
            this.tabFilters.UseVisualStyleBackColor = true;
            // 
            // FilterSettingsEditor
            // 
            this.FilterSettingsEditor.CurrentFilter = null;
            this.FilterSettingsEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterSettingsEditor.FormationTestingProject = null;
            this.FilterSettingsEditor.Location = new System.Drawing.Point(0, 0);
            this.FilterSettingsEditor.Name = "FilterSettingsEditor";
            this.FilterSettingsEditor.Size = new System.Drawing.Size(784, 613);
            this.FilterSettingsEditor.TabIndex = 0;
            // 
            // tabModels
            // 
            this.tabModels.Controls.Add(this.modelsEditor1);
            this.tabModels.Location = new System.Drawing.Point(4, 22);
            this.tabModels.Name = "tabModels";
            this.tabModels.Size = new System.Drawing.Size(784, 613);
            this.tabModels.TabIndex = 6;
            this.tabModels.Text = "Default Models";
            this.IPToolTip.SetToolTip(this.tabModels, "Create and edit models for the formation test data");
            this.tabModels.UseVisualStyleBackColor = true;
            // 
            // modelsEditor1
            // 
            this.modelsEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modelsEditor1.Location = new System.Drawing.Point(0, 0);
            this.modelsEditor1.Name = "modelsEditor1";
            this.modelsEditor1.Size = new System.Drawing.Size(784, 613);
            this.modelsEditor1.TabIndex = 0;
            // 
            // tabPreferences
            // 
            this.tabPreferences.Controls.Add(this.groupBox2);
            this.tabPreferences.Controls.Add(this.groupBox1);
            this.tabPreferences.Location = new System.Drawing.Point(4, 22);
            this.tabPreferences.Name = "tabPreferences";
            this.tabPreferences.Size = new System.Drawing.Size(784, 613);
            this.tabPreferences.TabIndex = 5;
            this.tabPreferences.Text = "Preferences";
            this.IPToolTip.SetToolTip(this.tabPreferences, "Update project and user preferences");
            this.tabPreferences.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.userPreferenceSetttings1);
            this.groupBox2.Location = new System.Drawing.Point(383, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(397, 357);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "User Preferences";
            // 
            // userPreferenceSetttings1
            // 
            this.userPreferenceSetttings1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.userPreferenceSetttings1.Location = new System.Drawing.Point(6, 12);
            this.userPreferenceSetttings1.Name = "userPreferenceSetttings1";
            this.userPreferenceSetttings1.Size = new System.Drawing.Size(382, 339);
            this.userPreferenceSetttings1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.projectPreferenceSettings1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(327, 357);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Project Preferences";
            // 
            // projectPreferenceSettings1
            // 
            this.projectPreferenceSettings1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.projectPreferenceSettings1.Location = new System.Drawing.Point(7, 12);
            this.projectPreferenceSettings1.Name = "projectPreferenceSettings1";
            this.projectPreferenceSettings1.Size = new System.Drawing.Size(314, 345);
            this.projectPreferenceSettings1.TabIndex = 1;
            // 
            // FormationTestingSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.PanelBottom);
            this.Controls.Add(this.PanelTop);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormationTestingSetup";
            this.Size = new System.Drawing.Size(978, 701);
            this.PanelTop.ResumeLayout(false);
            this.PanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formationTestingProjectBindingSource)).EndInit();
            this.PanelBottom.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabData.ResumeLayout(false);
            this.tabWellSelection.ResumeLayout(false);
            this.tabWellData.ResumeLayout(false);
            this.tabCurves.ResumeLayout(false);
            this.tabFilters.ResumeLayout(false);
            this.tabModels.ResumeLayout(false);
            this.tabPreferences.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

                }
                #endregion

                #region Designer Variables
                private System.Windows.Forms.Panel PanelTop;
                private System.Windows.Forms.Button btnSave;
                private System.Windows.Forms.Button btnPrint;
                private System.Windows.Forms.Button butClose;
                private System.Windows.Forms.Button btnLoad;
                private System.Windows.Forms.Button btnHelp;
                private System.Windows.Forms.TextBox txtProjectName;
                private System.Windows.Forms.Label label1;
                private System.Windows.Forms.Panel PanelBottom;
    /// <summary>
    /// The left panel holds the project tree and the right panel holds the tab control.
    /// </summary>
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabData;
    private System.Windows.Forms.TabPage tabWellSelection;
    private System.Windows.Forms.TabPage tabWellData;
    private System.Windows.Forms.TabPage tabFilter;
    /// <summary>
    /// Load dialog. Its filter, default extension and default file name come from the designer.
    /// </summary>
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    /// <summary>
    /// Shared by Save and Print. Each sets its own filter, title and file name before showing it,
    /// so neither depends on what the other left behind.
    /// </summary>
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private FENVITEC.IP.FormationTesting.Setup.Tree.ProjectTree ProjectTree;
    private System.Windows.Forms.TabPage tabPreferences;
    /// <summary>
    /// Initialize does not bind this panel to the project.
    /// </summary>
    private FENVITEC.IP.FormationTesting.Setup.Preferences.UserPreferenceSetttings userPreferenceSetttings1;
    private FENVITEC.IP.FormationTesting.Setup.Preferences.ProjectPreferenceSettings projectPreferenceSettings1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private WellSelectionSettingsEditor WellSelector;
    /// <summary>
    /// Receives the launch callbacks and the picked curve set, and carries out the apply, validate
    /// and rebuild steps on tab changes.
    /// </summary>
    private WellDataSettingsEditor WellDataSettingsEditor;
    private System.Windows.Forms.TabPage tabModels;
    /// <summary>
    /// Initialize does not bind this editor to the project.
    /// </summary>
    private ModelsEditor modelsEditor1;
    private System.Windows.Forms.TabPage tabCurves;
    private OutputCurveSettingsEditor OutputCurveSettingsEditor;
    /// <summary>
    /// Its rows and Print column drive the PDF export, and Rebind refreshes it when the tests are
    /// rebuilt.
    /// </summary>
    private SpreadsheetView SpreadsheetView;
    private System.Windows.Forms.TabPage tabFilters;
    private FENVITEC.IP.FormationTesting.Setup.Filters.UI.FilterSettingsEditor FilterSettingsEditor;
    private System.Windows.Forms.Button btnCheckNewTests;
    private System.Windows.Forms.Button btnCurves;
    /// <summary>
    /// The designer sets its DataSource to the project type. Initialize replaces that with the
    /// project instance, so the name box shows the bound project's name.
    /// </summary>
    private System.Windows.Forms.BindingSource formationTestingProjectBindingSource;
    /// <summary>
    /// Protected rather than private, so derived controls can reach it. Dispose hides its pop-up.
    /// </summary>
    protected CurveSetSelectorButton curveSetSelectorButton;
    /// <summary>
    /// Holds the tooltips set in the designer. The constructor calls SetForm on it as its last
    /// step.
    /// </summary>
    private IPToolTip IPToolTip;
    #endregion
    }
}
