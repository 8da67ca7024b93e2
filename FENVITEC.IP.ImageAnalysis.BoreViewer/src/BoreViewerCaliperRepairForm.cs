/*
 * Lets the user give each arm of a pad-based tool a linear correction and writes corrected copies
 * of the arms' radius or caliper curves into a named output curve set. Initialize must run after
 * construction: it takes default tool and curve set names from the imaging config, fills the curve
 * set list and builds one grid row per arm from stored factors or calibrations. On Repair,
 * ProcessData collects the checked rows, clones the tool, logs the change, rescales every sample
 * and then points the clone's arms at the output curves. Grid rows map to arms purely by position
 * in Arms order, so that order must hold everywhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Services.Interfaces.UI;
using FENVITEC.IP.Services.Interfaces.Server;
using FENVITEC.IP.UI.WinForms.Interfaces;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.UI.ViewManager;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Utils.Extensions;
using FENVITEC.IP.Events;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    /// <summary>
    /// One arm's correction as read from the grid: the Old factors undo the scaling already in the
    /// curve and the New factors are applied in its place. Entries are keyed by grid row index.
    /// </summary>
    public class QCCorrectionParameters
    {
        public double OldMult;
        public double NewMult;
        public double OldAdd;
        public double NewAdd;
        public string CurveName;
        public ICurve InputCurve;
    }

    public partial class BoreViewerCaliperRepairForm : Form
    {
        IWell well;
        Tool tool;
        ICurveSet outputCurveSet;

        /// <summary>
        /// Both names stay empty when the imaging config offers no defaults; an empty curve set
        /// name then keeps Repair disabled through validate.
        /// </summary>
        string outputToolName = "";
        string outputCurveSetName = "";
        /// <summary>
        /// Stays null until a Repair with at least one usable checked row clones the tool.
        /// </summary>
        Tool newTool = null;

        /// <summary>
        /// Builds the controls only; Initialize must be called before the dialog is shown.
        /// </summary>
        public BoreViewerCaliperRepairForm()
        {
            InitializeComponent();
        }

        public void Initialize(IWell well, Tool tool)
        {
            this.tool = tool;
            this.well = well;
            // When the service is missing, the empty default names are kept.
            IImagingConfig imagingConfig = ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<IImagingConfig>();
            if( imagingConfig != null )
            {
                string outputName;
                string toolName;
                if (imagingConfig.GetOutputNamesForTool(well, "CaliperQC", tool, out toolName, out outputName))
                {
                    this.outputToolName = this.getNewToolName(toolName);
                    this.outputCurveSetName = outputName;
                }
            }

            PopulateOutputCurveSets();
            // Column order fixes the cell indices used everywhere: 0 Repair, 1 Name, 2 Orig Mult,
            // 3 Orig Add, 4 New Mult, 5 New Add. The grid holds no new-row line while they are
            // added: Mono's grid would size the new columns over that line's missing cells.
            dataGrid.AllowUserToAddRows = false;
            AddCheckBoxColumn("Repair");
            AddColumn("Name", true, 100);
            AddColumn("Orig Mult", true, 50);
            AddColumn("Orig Add", true, 50);
            AddColumn("New Mult", false, 50);
            AddColumn("New Add", false, 50);
            // While this is true, Rows also holds the blank new-row line; the calibration loop in
            // PopulateDataGrid skips it through its i < numArms bound. Turning it off again
            // removes that line, so row indices equal arm indices in needsNewTool and ProcessData.
            dataGrid.AllowUserToAddRows = true;
            PopulateDataGrid();
            dataGrid.AllowUserToAddRows = false;
            // Sets the Repair button from the preset name once, in case no TextChanged event was
            // raised.
            validate();

        }

        /// <summary>
        /// Returns the clone made by the last Repair, or null when nothing was repaired; the caller
        /// reads it after the dialog closes.
        /// </summary>
        public Tool NewTool()
        {
            return newTool;
        }

        /// <summary>
        /// Returns the first entry of Arms as an Arm, or null when there are no arms or the first
        /// entry is not an Arm.
        /// </summary>
        Arm GetFirstArm(PadBasedTool parentTool )
        {
            foreach (object item in parentTool.Arms)
            {
                return item as Arm;
            }

            return null;
        }

        void PopulateOutputCurveSets()
        {
            this.curveSetCombo.Items.Clear();
            foreach (ICurveSet cs in this.well.CurveSets )
            {
                curveSetCombo.Items.Add(cs.DisplayName);
            }

            // Setting the text can raise TextChanged, which runs validate against this default
            // name.
            this.curveSetCombo.Text = outputCurveSetName;

        }

        /// <summary>
        /// Adds one row per arm, naming it after the radius when the radius has a curve and
        /// otherwise after the caliper. A curve whose Repair_Mult and Repair_Add attributes both
        /// parse shows those factors as both old and new, so an unedited row reapplies the same
        /// scaling. Other rows keep the 1 and 0 from AddRow unless the calibration lookup below
        /// fills them.
        /// </summary>
        void PopulateDataGrid()
        {
            // Get current mult and offsets from curves

            PadBasedTool padBasedTool = this.tool as PadBasedTool;
            if( padBasedTool == null )
                return;

            int colCount = padBasedTool.ArmCount;
            // makeDefault marks the arms whose factors may still be taken from calibrations; it is
            // cleared for curves that already store their own factors.
            bool[] makeDefault = new bool[colCount];
            int armCount = 0;
            ICurve sampleCurve = null;

            foreach (Arm arm in padBasedTool.Arms)
            {
                DataGridViewRow row = AddRow();

                // Default the caliper or radius to repaired
                makeDefault[armCount] = true;
                    
                if( arm.Radius.Curve != null )
                {
                    row.Cells[1].Value = arm.Radius.Name;
                    sampleCurve = arm.Radius.Curve;
                }
                else
                {
                    row.Cells[1].Value = arm.Caliper.Name;
                    sampleCurve = arm.Caliper.Curve;
                }

                if( sampleCurve != null )
                {
                    
                    string mult = sampleCurve.Attribute["Repair_Mult"];
                    string add = sampleCurve.Attribute["Repair_Add"];
                    double multv = 1;
                    double addv = 0;
                    // If only the first value parses, multv is already overwritten but the grid
                    // keeps its defaults and the arm stays marked.
                    if (Double.TryParse(mult, out multv) && Double.TryParse(add, out addv))
                    {
                        // Values are rounded to six places before display, e.g. 1.23456789 shows
                        // as "1.234568".
                        row.Cells[2].Value = Math.Round(multv, 6).ToString();
                        row.Cells[3].Value = Math.Round(addv, 6).ToString();
                        row.Cells[4].Value = Math.Round(multv, 6).ToString();
                        row.Cells[5].Value = Math.Round(addv, 6).ToString();
                        makeDefault[armCount] = false;
                    }
                }
                else
                {
                    // Arms with no curve at all get a grayed read-only row; needsNewTool and
                    // ProcessData skip them as well.
                    row.ReadOnly = true;
                    row.Cells[0].Style.BackColor = Color.LightGray;
                    row.Cells[1].Style.BackColor = Color.LightGray;
                    row.Cells[2].Style.BackColor = Color.LightGray;
                    row.Cells[3].Style.BackColor = Color.LightGray;
                    row.Cells[4].Style.BackColor = Color.LightGray;
                    row.Cells[5].Style.BackColor = Color.LightGray;
                }

                this.dataGrid.Rows.Add(row);
                armCount++;
            }

            // Calibrations are looked up only through the first arm's radius curve, using its
            // SourceToolNames, TripNumber and RunNumber attributes; when that arm has no radius
            // curve, no row is filled from calibrations.
            IImageToolCalibrationHelper calibrationHelper =
                    ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<FENVITEC.IP.ImageAnalysis.Interfaces.IImageToolCalibrationHelper>();
            if (calibrationHelper != null)
            {
                int numArms = colCount;
                // The arrays go in by ref sized to the arm count; the helper may hand back arrays
                // of another length, hence the length checks below.
                double[] addCorrs = new double[numArms];
                double[] multCorrs = new double[numArms];

                Arm arm = GetFirstArm(padBasedTool);
                if (arm != null)
                {
                    ICurve curve = arm.Radius.Curve;
                    if (curve != null)
                    {
                        String sources = curve.Attribute["SourceToolNames"];

                        // get proper trip/run
                        String tripNum = curve.Attribute["TripNumber"];
                        String runNum = curve.Attribute["RunNumber"];
                        if (calibrationHelper.GetCalibrationsForImageTool(well, sources, runNum, tripNum, ref addCorrs, ref multCorrs))
                        {
                            int i = 0;
                            foreach (DataGridViewRow row in dataGrid.Rows)
                            {
                                if (i < numArms && makeDefault[i])
                                {
                                    if (i < addCorrs.Length)
                                    {
                                        // Calibration values fill both the old and the new cells,
                                        // so such a row changes nothing until the user edits the
                                        // New columns.
                                        row.Cells[3].Value = Math.Round(addCorrs[i], 6).ToString();
                                        row.Cells[5].Value = Math.Round(addCorrs[i], 6).ToString();
                                    }

                                    if (i < multCorrs.Length)
                                    {
                                        row.Cells[2].Value = Math.Round(multCorrs[i], 6).ToString();
                                        row.Cells[4].Value = Math.Round(multCorrs[i], 6).ToString();
                                    }
                                }

                                i++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CreateCells builds one cell per grid column, so the columns must already exist. The
        /// first cell is swapped for a fresh checkbox cell, and the factor cells start as the
        /// identity correction: multiply by 1, add 0. Values are strings; needsNewTool parses them
        /// back.
        /// </summary>
        DataGridViewRow AddRow()
        {
            DataGridViewRow r = new DataGridViewRow();
            r.CreateCells( dataGrid );
            DataGridViewCheckBoxCell cb = new DataGridViewCheckBoxCell();
            cb.Selected = false;
            // Removed and inserted: Mono's cell indexer inserts instead of replacing.
            r.Cells.RemoveAt(0);
            r.Cells.Insert(0, cb);
            r.Cells[2].Value = "1";
            r.Cells[3].Value = "0";
            r.Cells[4].Value = "1";
            r.Cells[5].Value = "0";
            return r;
        }

        void AddCheckBoxColumn(string name)
        {
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            col.HeaderText = name;
            col.Name = name;
            col.ReadOnly = false;
            col.Visible = true;
            col.Width = (50);
            // Sorting is disabled on every column because rows are matched to arms by position.
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGrid.Columns.Add(col);
        }

        void AddColumn(string name, bool readOnly, int width)
        {
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            col.HeaderText = name;
            col.Name = name;
            col.ReadOnly = readOnly;
            col.Visible = true;
            col.Width = (width);
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGrid.Columns.Add(col);
        }

        private void curveSetCombo_TextChanged(object sender, EventArgs e)
        {
            validate();
        }

        /// <summary>
        /// The name must be non-blank and pass CurveSet.ValidateSetShortName; the error text is
        /// shown next to the combo box and Repair is enabled only when both checks pass.
        /// </summary>
        void validate()
        {
            string msg;
            bool valid = true;
            this.errorProvider1.SetError(this.curveSetCombo, "");
            if (this.curveSetCombo.Text.Trim() == "")
            {
                errorProvider1.SetError(this.curveSetCombo, "Output Curve Set can not be empty");
                btnOK.Enabled = false;
                valid = false;
            }
            else if (!CurveSet.ValidateSetShortName(this.curveSetCombo.Text, out msg, true))
            {
                errorProvider1.SetError(this.curveSetCombo, msg);
                btnOK.Enabled = false;
                valid = false;
            }

            if (valid)
            {
                errorProvider1.SetError(this.curveSetCombo, "");
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// Walks the arms in grid order, taking the radius curve and falling back to the caliper
        /// curve. A row yields an entry only when its box is checked and all four factor cells
        /// parse; for example a checked row showing 1, 0, 1.05, 0.2 gives OldMult 1, OldAdd 0,
        /// NewMult 1.05, NewAdd 0.2. The dictionary stays null when no row qualifies, and the
        /// result is true only if at least one entry was made.
        /// </summary>
        bool needsNewTool(out Dictionary<int, QCCorrectionParameters> QCCorrectionParams)
        {
            double newMult;
            double oldMult;
            double oldAdd;
            double newAdd;

            PadBasedTool parentTool = this.tool as PadBasedTool;
            QCCorrectionParams = null;
            bool madechanges = false;
            if( parentTool != null )
            {
                int row=0;
                foreach (object oitem in parentTool.Arms)
                {
                    Arm arm = (Arm)oitem;
                    ICurve curve = arm.Radius.Curve;
                    if( curve == null )
                    {
                        curve = arm.Caliper.Curve;
                    }

                    if( curve != null )
                    {
                        DataGridViewRow gridRow = this.dataGrid.Rows[row];
                        DataGridViewCheckBoxCell chkBox = gridRow.Cells[0] as DataGridViewCheckBoxCell;
                        bool makeRepair = false;
                        // Convert.ToBoolean treats a null cell value, a box never touched, as
                        // false.
                        if (Convert.ToBoolean(chkBox.Value))
                        {
                            makeRepair = true;
                        }

                        if (makeRepair && 
                            double.TryParse(gridRow.Cells[2].Value.ToString(), out oldMult) &&
                            double.TryParse(gridRow.Cells[3].Value.ToString(), out oldAdd) &&
                            double.TryParse(gridRow.Cells[4].Value.ToString(), out newMult) &&
                            double.TryParse(gridRow.Cells[5].Value.ToString(), out newAdd))
                        {
                            if( QCCorrectionParams == null )
                                QCCorrectionParams = new Dictionary<int, QCCorrectionParameters>();
                            QCCorrectionParams.Add(row, new QCCorrectionParameters {
                                OldAdd = oldAdd,
                                OldMult = oldMult,
                                NewAdd = newAdd,
                                NewMult = newMult,
                                CurveName = curve.DisplayName,
                                InputCurve = curve
                            });
                                
                            madechanges = true;
                        }
                    }

                    row++;
                }
            }

            return madechanges;
        }

        /// <summary>
        /// Finds the set by its trimmed name or creates it; this must run before GetOutputCurve,
        /// which reads outputCurveSet.
        /// </summary>
        void GetOutputCurveSet()
        {
            string setName = this.curveSetCombo.Text.Trim();
            this.outputCurveSet = this.well.FindCurveSet(setName);
            if (this.outputCurveSet == null)
            {
                this.outputCurveSet = this.well.NewCurveSet(setName);
            }
        }

        /// <summary>
        /// The order matters: output set first, then the clone and parameters, the history log
        /// opened on the clone, the per-arm rescaling, the log closed, and the clone's arms rewired
        /// last. When no row qualifies the parameters are null and nothing is written.
        /// </summary>
        void ProcessData()
        {
            int row = 0;
            // This local hides the tool field; it is the clone returned by CreateNewTool.
            Tool tool;
            bool curves_created;

            curves_created = false;
            PadBasedTool parentTool = this.tool as PadBasedTool;
            if( parentTool != null )
            {
                GetOutputCurveSet();
                Dictionary<int, QCCorrectionParameters> QCCorrectionParams;
                tool = CreateNewTool(out QCCorrectionParams);
                if( QCCorrectionParams != null )
                {
                    string mnemonic = tool.BeginHistoryLog(this.well, "CaliperQC",
                        GetParams(QCCorrectionParams), GetMnemonics(QCCorrectionParams), true);

                    foreach (object oitem in parentTool.Arms)
                    {
                        Arm arm = (Arm)oitem;
                        DataGridViewRow gridRow = this.dataGrid.Rows[row];
                        DataGridViewCheckBoxCell chkBox = gridRow.Cells[0] as DataGridViewCheckBoxCell;
                        bool makeRepair = false;
                        if (Convert.ToBoolean(chkBox.Value))
                        {
                            makeRepair = true;
                        }

                        // Checked rows whose cells failed to parse were left out of the
                        // dictionary, hence the key check.
                        if( makeRepair && QCCorrectionParams.ContainsKey(row))
                        {
                            QCCorrectionParameters qcParams = QCCorrectionParams[row];
                            // Creates a same-named curve in the output set when none exists yet.
                            ICurve outputCurve = GetOutputCurve(qcParams.InputCurve, true);
                            if (outputCurve != null)
                            {
                                foreach (ICurveAttribute attr in qcParams.InputCurve.Attributes)
                                {
                                    // All input attributes are copied, then the repair factors are
                                    // replaced by the new ones, so reopening the dialog on the new
                                    // tool shows them as the original factors.
                                    outputCurve.Attribute[attr.Name] = attr.Value;
                                }
                                outputCurve.Attribute["Repair_Mult"] = qcParams.NewMult.ToString();
                                outputCurve.Attribute["Repair_Add"] = qcParams.NewAdd.ToString();
                                curves_created = true;

                                // Now apply the correction to the curve
                                ICurveDataIterator inputIter = this.well.GetCurveDataIterator();
                                ICurveDataIterator outputIter = this.well.GetCurveDataIterator();
                                inputIter.Add(qcParams.InputCurve);
                                // Multi-sample curves are stepped through their array reference
                                // and single-sample curves through their curve set; each curve
                                // gets its own iterator because input and output may sit in sets
                                // with different spacing.
                                if (qcParams.InputCurve.YDimension > 1)
                                {
                                    inputIter.SetArrayReferenceCurve(qcParams.InputCurve);
                                }
                                else
                                {
                                    inputIter.SetReferenceCurveSet(qcParams.InputCurve);
                                }
                                outputIter.Add(outputCurve);
                                if (outputCurve.YDimension > 1)
                                {
                                    outputIter.SetArrayReferenceCurve(outputCurve);
                                }
                                else
                                {
                                    outputIter.SetReferenceCurveSet(outputCurve);
                                }
                                inputIter.Reset();
                                outputIter.Reset();
                                inputIter.MoveToDepth(qcParams.InputCurve.TopDepth, false);
                                while (inputIter.MoveNext() && inputIter.Depth <= qcParams.InputCurve.BottomDepth)
                                {
                                    double inputValue = inputIter.ArrayValueByCurve[qcParams.InputCurve, 1, inputIter.ArrayIndex];
                                    // Samples equal to -999.0 are treated as absent and skipped,
                                    // leaving the output untouched at those depths.
                                    if (inputValue != -999.0)
                                    {
                                        // Undoes the old scaling and applies the new one: with
                                        // OldMult 2, OldAdd 1, NewMult 1.5, NewAdd 0.5, an input
                                        // of 9 becomes (9 - 1) / 2 = 4 and then 4 * 1.5 + 0.5 =
                                        // 6.5.
                                        inputValue = (inputValue - qcParams.OldAdd) / qcParams.OldMult;
                                        inputValue = inputValue * qcParams.NewMult + qcParams.NewAdd;
                                        outputIter.MoveToDepth(inputIter.Depth, false);
                                        outputIter.ArrayValueByCurve[outputCurve, 1, outputIter.ArrayIndex] = inputValue;
                                    }
                                }
                            }
                        }

                        row++;
                    }
                    tool.EndHistoryLog("Caliper QC", null, mnemonic, tool, 
                        false, true);
                    // The clone is wired up and registered only when at least one output curve was
                    // made.
                    if( curves_created )
                        SetupNewTool(tool);
                }

            }
        }

        /// <summary>
        /// When any row qualifies, clones the tool with its history, gives it the output tool name
        /// and keeps it for NewTool; otherwise returns the original tool, and QCParams comes back
        /// null.
        /// </summary>
        Tool CreateNewTool(out Dictionary<int, QCCorrectionParameters> QCParams )
        {
            if (needsNewTool(out QCParams))
            {
                newTool = this.tool.CloneWithHistory();
                newTool.Name = this.outputToolName;
                return newTool;
            }

            return this.tool;
        }

        /// <summary>
        /// For each arm of the clone, the radius curve, or the caliper curve when the radius has
        /// none, is replaced by the output set's same-named curve. Arms with no such curve get
        /// their own curve back from GetOutputCurve, so unrepaired arms keep their original data.
        /// The tool is then fixed up against the well and added to its image tools.
        /// </summary>
        void SetupNewTool(Tool newTool)
        {
            PadBasedTool pbNewTool = newTool as PadBasedTool;
            if (pbNewTool != null)
            {
                foreach (Arm arm in pbNewTool.Arms)
                {
                    ICurve curve = arm.Radius.Curve;
                    ICurve outputCurve = null;

                    if (curve != null)
                    {
                        outputCurve = GetOutputCurve(curve, false);
                        arm.Radius.Curve = outputCurve;
                    }
                    else
                    {
                        curve = arm.Caliper.Curve;
                        if( curve != null )
                        {
                            outputCurve = GetOutputCurve(curve, false);
                            arm.Caliper.Curve = outputCurve;
                        }
                    }
                }

                newTool.Fixup(well);
                well.Get<IImageAnalysisCollections>().ImageTools.Add(newTool);
            }
        }

        string getNewToolName(string oldToolName)
        {
            return ImageToolManager.GetNewToolName(this.well, oldToolName);
        }

        /// <summary>
        /// Matches names case-insensitively. With canCreate false a missing curve yields the input
        /// curve itself, and with canCreate true a new array curve is made.
        /// </summary>
        ICurve GetOutputCurve(ICurve inputCurve, bool canCreate)
        {
            ICurve curve = null;

            foreach (ICurve outputCurv in this.outputCurveSet.Curves )
            {
                if( outputCurv.DisplayName.ToLower() == inputCurve.DisplayName.ToLower())
                {
                    curve = outputCurv;
                    break;
                }
            }

            if (curve == null && !canCreate) return inputCurve;

            if (curve == null && canCreate)
            {
                // Samples per unit depth times the curve's width; Math.Round applies only to
                // 1/spacing. With input spacing 0.1 and YDimension 4 this gives 10 * 4 = 40, and
                // an output spacing of 0.5 then gives a YDimension of 20.
                int numSamplesPerFoot = (int)(Math.Round(1 / inputCurve.CurveSet.Spacing, MidpointRounding.AwayFromZero) * inputCurve.YDimension);
                int yDimension = (int)(Math.Round(numSamplesPerFoot * this.outputCurveSet.Spacing, MidpointRounding.AwayFromZero));
                int xDimension = 1;

                // With equal spacing the input width is kept as is, avoiding any rounding.
                if (inputCurve.CurveSet.Spacing == this.outputCurveSet.Spacing)
                {
                    yDimension = inputCurve.YDimension;
                }
                curve = this.outputCurveSet.NewArrayCurve(inputCurve.DisplayName, xDimension, yDimension, false);

                curve.Units = inputCurve.Units;
                // Type and description are copied only when the new curve has none of its own.
                if (curve.CurveType == "") curve.CurveType = inputCurve.CurveType;
                if (curve.Description == "") curve.Description = inputCurve.Description;
            }

            return curve;

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Repair is also the form's accept button, so Enter runs this path whenever the button
            // is enabled.
            ProcessData();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Builds the text for the history log: a heading and blank line, then for each corrected
        /// curve its name and four factors, followed by a blank line.
        /// </summary>
        string GetParams(Dictionary<int,QCCorrectionParameters>QCParams)
        {
            StringBuilder paramsBuilder = new StringBuilder();

            paramsBuilder.AppendFormat("Image Analysis: Caliper QC");
            paramsBuilder.AppendLine();
            paramsBuilder.AppendLine();

            if (QCParams != null)
            {
                foreach (KeyValuePair<int, QCCorrectionParameters> QCCorrectionParams in QCParams)
                {
                    paramsBuilder.AppendFormat("   Curve:                      {0}",
                        QCCorrectionParams.Value.CurveName);
                    paramsBuilder.AppendLine();
                    paramsBuilder.AppendFormat("      Old Mult:                {0}", QCCorrectionParams.Value.OldMult.ToString());
                    paramsBuilder.AppendLine();
                    paramsBuilder.AppendFormat("      Old Add:                 {0}", QCCorrectionParams.Value.OldAdd.ToString());
                    paramsBuilder.AppendLine();
                    paramsBuilder.AppendFormat("      New Mult:                {0}", QCCorrectionParams.Value.NewMult.ToString());
                    paramsBuilder.AppendLine();
                    paramsBuilder.AppendFormat("      New Add:                 {0}", QCCorrectionParams.Value.NewAdd.ToString());
                    paramsBuilder.AppendLine();
                    paramsBuilder.AppendLine();
                }
            }

            return paramsBuilder.ToString();
        }

        /// <summary>
        /// Returns a first item naming the correction, then four items per corrected curve with
        /// mnemonics such as IA_CALI_RAD1_OLD_MULT for a curve named rad1. ProcessData calls it
        /// only with a non-null dictionary.
        /// </summary>
        List<ImageToolHistoryParameterItem> GetMnemonics(Dictionary<int, QCCorrectionParameters> QCParams)
        {
            List<ImageToolHistoryParameterItem> mnemonics = new List<ImageToolHistoryParameterItem>();

            mnemonics.Add(new ImageToolHistoryParameterItem { Mnemonic = "IA_CORR_APPLIED", Description = "Correction Applied", Value = "Caliper QC" });

            foreach (KeyValuePair<int, QCCorrectionParameters> QCCorrectionParams in QCParams)
            {
                string mnemBase = string.Format("IA_CALI_{0}_", QCCorrectionParams.Value.CurveName.ToUpper());

                mnemonics.Add(new ImageToolHistoryParameterItem { Mnemonic = mnemBase + "OLD_MULT", Description = "Caliper QC Old Mult", Value = QCCorrectionParams.Value.OldMult.ToString() });

                if (QCParams != null)
                {
                    mnemonics.Add(new ImageToolHistoryParameterItem { Mnemonic = mnemBase + "OLD_ADD", Description = "Caliper QC Old Add", Value = QCCorrectionParams.Value.OldAdd.ToString() });
                    mnemonics.Add(new ImageToolHistoryParameterItem { Mnemonic = mnemBase + "NEW_MULT", Description = "Caliper QC New Mult", Value = QCCorrectionParams.Value.NewMult.ToString() });
                    mnemonics.Add(new ImageToolHistoryParameterItem { Mnemonic = mnemBase + "NEW_ADD", Description = "Caliper QC New Add", Value = QCCorrectionParams.Value.NewAdd.ToString() });
                }
            }

            return mnemonics;
        }
    }
}
