/*
 * Shows a modal dialog that exports the selected receiver waveform curves of a well, over a chosen
 * depth interval, to a SEG-Y file. The constructor fills the depth boxes and the curve list from
 * the ModeSettings it is given. OK validates the depths, the curve list and the file name in turn,
 * then ExportData runs. ExportData sets up a curve iterator and a SEGYexport writer, then writes
 * one call of sample buffers per depth step. _topDepth and _bottomDepth are shared state:
 * PopulateDepths and AreDepthsValid write them, and ExportData reads them as the interval it
 * walks. The paired check boxes act as exclusive choices through their Click handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.Services;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Modules.Waveforms.Classes;
using FENVITEC.IP.Modules.Waveforms.Tools;

namespace FENVITEC.IP.Modules.Waveforms
{
    /// <summary>
    /// Summary description for ExportToSEGYForm.
    /// </summary>
    public class ExportToSEGYForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the well, the receiver selection flags and curve names, the sample rate and the
        /// receiver distance. It is set once in the constructor and read by every populate,
        /// validate and export method.
        /// </summary>
        private ModeSettings _modeSettings;
        /// <summary>
        /// Start and end of the exported interval. They stay 0 when there is no well.
        /// </summary>
        private double _topDepth;
        private double _bottomDepth;
        
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView curveList;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// chkBig and chkLittle form one choice, but ExportData reads only chkBig. Byte order 0 is
        /// written whenever Big Endian is unchecked, including when neither box is checked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBig;
        private System.Windows.Forms.CheckBox chkLittle;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// As with byte order, ExportData reads only chkIBMfloat. Any state other than IBM checked
        /// gives data format 0.
        /// </summary>
        private System.Windows.Forms.CheckBox chkIBMfloat;
        private System.Windows.Forms.CheckBox chkFloat;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtFilename;
        /// <summary>
        /// A SaveFileDialog despite its name; only its FileName is read, after the user presses OK.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog dlgOpen;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox bottomDepthTxt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox topDepthTxt;
        /// <summary>
        /// Shows the icons set by AreDepthsValid and IsOutputFileValid next to the failing control.
        /// </summary>
        private ErrorProvider errorProvider1;

        /// <summary>
        /// The ShowDialog result is ignored, because the export itself runs inside the OK handler
        /// before the dialog closes.
        /// </summary>
        public static void Display(ModeSettings settings)
        {
            // The using block disposes the form once the modal dialog closes.
            using (ExportToSEGYForm dialog = new ExportToSEGYForm(settings))
            {
                dialog.ShowDialog();
            }
        }

        public ExportToSEGYForm(ModeSettings settings)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _modeSettings = settings;
            // Both populate methods read _modeSettings and write controls, so InitializeComponent
            // and the assignment above must come before them.
            PopulateDepths();
            PopulateCurveList();

            // Initialize some checkbox values
            chkBig.Checked = true;
            // Setting Checked here raises no Click, so the partner boxes keep their designer state
            // of unchecked.
            chkIBMfloat.Checked = true;
        }

        /// <summary>
        /// With no well, the text boxes stay empty and the fields stay 0, so OK then fails with
        /// parse errors.
        /// </summary>
        private void PopulateDepths()
        {
            if (_modeSettings.Well != null)
            {
                // The text is rounded to 5 places but uses the current culture, as double.TryParse
                // does, so unedited defaults parse back to the rounded values.
                topDepthTxt.Text = Math.Round(_modeSettings.Well.DefaultCurveSet.DepthCurve.TopDepth, 5).ToString();
                bottomDepthTxt.Text = Math.Round(_modeSettings.Well.DefaultCurveSet.DepthCurve.BottomDepth, 5).ToString();
                // The fields keep the unrounded depths; AreDepthsValid replaces them with the
                // parsed text on OK.
                _topDepth = _modeSettings.Well.DefaultCurveSet.DepthCurve.TopDepth;
                _bottomDepth = _modeSettings.Well.DefaultCurveSet.DepthCurve.BottomDepth;
            }
        }

        /// <summary>
        /// Returns true only when both texts parse, both lie inside the well's rounded depth range,
        /// and top is not greater than bottom. For example, top 1200 and bottom 1100, both in
        /// range, put the order error on the bottom box.
        /// </summary>
        private bool AreDepthsValid()
        {
            bool valid = true;
            double test;

            // Clearing first removes stale icons from fields the user has since corrected.
            this.errorProvider1.SetError(this.topDepthTxt, null);
            this.errorProvider1.SetError(this.bottomDepthTxt, null);

            if (double.TryParse(topDepthTxt.Text, out test))
            {
                // The parsed value is stored even if the other field fails; ExportData reads these
                // fields only after full validation.
                _topDepth = test;
            }
            else
            {
                this.errorProvider1.SetError(this.topDepthTxt, "Top Depth is not valid");
                valid = false;
            }

            if (double.TryParse(bottomDepthTxt.Text, out test))
            {
                _bottomDepth = test;
            }
            else
            {
                this.errorProvider1.SetError(this.bottomDepthTxt, "Bottom Depth is not valid");
                valid = false;
            }

            // Range checks run only when both fields parse, so a field never gets a range error on
            // top of a parse error.
            if (valid)
            {
                // Both range checks run, so both boxes can show range errors at once.
                if (!IsValueInsideWellDepthRange(_bottomDepth))
                {
                    this.errorProvider1.SetError(this.bottomDepthTxt, "Bottom Depth is out of range");
                    valid = false;
                }

                if (!IsValueInsideWellDepthRange(_topDepth))
                {
                    this.errorProvider1.SetError(this.topDepthTxt, "Top Depth is out of range");
                    valid = false;
                }

                // Equal depths pass, which gives an export of a single depth frame.
                if (valid && _topDepth > _bottomDepth)
                {
                    this.errorProvider1.SetError(this.bottomDepthTxt, "Bottom Depth must not be above Top Depth");
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Both bounds are inclusive, so a depth equal to the rounded top or bottom is accepted.
        /// </summary>
        private bool IsValueInsideWellDepthRange(double depth)
        {
            if (_modeSettings.Well != null)
            {
                double topDepth = _modeSettings.Well.DefaultCurveSet.DepthCurve.TopDepth;
                double bottomDepth = _modeSettings.Well.DefaultCurveSet.DepthCurve.BottomDepth;
                // Bounds are rounded to 5 places to match the text PopulateDepths shows, so
                // unedited defaults pass. Example: TopDepth 1000.1234567 shows as 1000.12346,
                // which is above the raw bound but equals the rounded one.
                return depth >= Math.Round(topDepth, 5) && depth <= Math.Round(bottomDepth, 5);
            }
            // Without a well every depth fails, so OK cannot proceed.
            return false;
        }

        /// <summary>
        /// The only condition is a non-empty name; Browse and the dialog's filter decide what can
        /// be chosen.
        /// </summary>
        private bool IsOutputFileValid()
        {
            this.errorProvider1.SetError(this.txtFilename, null);
            // txtFilename is read-only, so it is empty only until Browse succeeds.
            if (txtFilename.Text == "")
            {
                this.errorProvider1.SetError(this.txtFilename, "Must supply an output file name");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the same selection and FindCurve filter as ExportData, so the list shows exactly
        /// the curves that will be written.
        /// </summary>
        private void PopulateCurveList()
        {
            // Clearing first means a repeat call rebuilds the list instead of appending to it.
            curveList.Items.Clear();
            if (_modeSettings.Well != null)
            {
                // Selected and ReceiverCurves are indexed in parallel by receiver index, up to
                // ReceiverCount.
                for (int i = 0; i < _modeSettings.ReceiverCount; i++)
                {
                    if (_modeSettings.Selected[i])
                    {
                        ICurve curve = _modeSettings.Well.FindCurve(_modeSettings.ReceiverCurves[i]);
                        if (curve != null)
                        {
                            curveList.Items.Add(curve.FullName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expects AreDepthsValid to have passed, which also proves the well is non-null, since the
        /// range check fails without a well. Curves are collected with the same filter as the list,
        /// the iterator is configured from the first curve, and the depth frames are written
        /// between OpenFile and CloseFile.
        /// </summary>
        private void ExportData()
        {            
            List<ICurve> curves = new List<ICurve>();

            ICurveDataIterator iter = _modeSettings.Well.GetCurveDataIterator();
            ICurve refCurve = null;
            int i;
            ICurve curve;
            for (i = 0; i < _modeSettings.ReceiverCount; i++)
            {
                if (_modeSettings.Selected[i])
                {
                    curve = _modeSettings.Well.FindCurve(_modeSettings.ReceiverCurves[i]);
                    if (curve != null)
                    {
                        // Both collections get curves in the same order. curves[o] is therefore
                        // the o-th selected curve that was found, not receiver index i, so skipped
                        // receivers shift later curves to lower output slots.
                        iter.Add(curve);
                        curves.Add(curve);
                        if (refCurve == null)
                        {
                            refCurve = curve;
                        }
                    }
                    
                }
            }

            // Returns before any file is opened. This cannot happen from OK, which needs a
            // non-empty curve list built with the same filter, so refCurve is set below.
            if (curves.Count == 0)
            {
                return;
            }

            // The first selected curve that is found sets the sample count, the spacing and how
            // the iterator steps. A multi-column curve uses the array reference; otherwise the
            // iterator follows that curve's set.
            if (refCurve.YDimension > 1)
            {
                iter.SetArrayReferenceCurve(refCurve);
            }
            else
            {
                iter.SetReferenceCurveSet(refCurve);
            }
            


            double startDepth = _topDepth;
            double endDepth = _bottomDepth;
            // A fixed value passed unchanged to every WriteData call, whatever the curve spacing.
            double depthIncrement = 100d;
            

            SEGYexport SegY = new SEGYexport();
            // The sample count of the first curve is applied to every curve; the sample loop below
            // also runs to refCurve.XDimension.
            SegY.NumSamples = refCurve.XDimension;
            SegY.SampleRate = _modeSettings.SampleRate;
            SegY.NumRecs = curves.Count;
            // These are codes for SEGYexport; they are passed on as they stand.
            if (chkIBMfloat.Checked)
            {
                SegY.DataFormat = 1;
            }
            else
            {
                SegY.DataFormat = 0;
            }
            if (chkBig.Checked)
            {
                SegY.ByteOrder = 1;
            }
            else
            {
                SegY.ByteOrder = 0;
            }
            // The property name is spelled as SEGYexport declares it.
            SegY.RecieverDistance = _modeSettings.DistanceFromTransmitterToReceivers;
            SegY.FileName = txtFilename.Text.Trim();
            // Frames per receiver come from the interval and the first curve's spacing, plus one
            // for the top frame, times the receiver count; the int cast truncates. Example: 4
            // receivers, 1000 to 1010 with 0.5 spacing gives 4 * (20 + 1) = 84.
            int numDepthPoints = (int)(SegY.NumRecs * ((endDepth - startDepth) / refCurve.CurveSet.Spacing + 1));
            SegY.NumTracesPerEnsemble = numDepthPoints;
            // Every header setting above is assigned before the file is opened.
            SegY.OpenFile();


            int numSamples = SegY.NumSamples;
            // Thirteen buffers, each holding one depth frame of one receiver's samples. WriteData
            // takes all thirteen on every call.
            float[] d1 = new float[numSamples];
            float[] d2 = new float[numSamples];
            float[] d3 = new float[numSamples];
            float[] d4 = new float[numSamples];
            float[] d5 = new float[numSamples];
            float[] d6 = new float[numSamples];
            float[] d7 = new float[numSamples];
            float[] d8 = new float[numSamples];
            float[] d9 = new float[numSamples];
            float[] d10 = new float[numSamples];
            float[] d11 = new float[numSamples];
            float[] d12 = new float[numSamples];
            float[] d13 = new float[numSamples];

            // Reset comes before the seek so the iterator starts from the top each time.
            iter.Reset();
            // Positions the iterator at the validated top depth; iter.Depth then drives the loop.
            iter.MoveToDepth(startDepth, false);

            int idpInc = 1;
            // Ends past the bottom depth or when the iterator runs out of data, whichever comes
            // first.
            while (iter.Depth <= endDepth)
            {
                // The depth is captured before MoveNext advances the iterator, so each write is
                // labelled with the depth its samples came from.
                double depth = iter.Depth;
                int count = refCurve.XDimension;
                // The column index passed to ArrayValueByCurve starts at 1 and is stored at j - 1,
                // so column 1 fills slot 0.
                for (int j = 1; j <= count; j++)
                {
                    for (int o = 0; o < SegY.NumRecs; o++)
                    {
                        // Each receiver index fills its own buffer, d1 for 0 through d13 for 12;
                        // an index past 12 matches no case. Buffers are reused at every depth, and
                        // those past NumRecs stay all zero.
                        switch (o)
                        {
                            // The values are narrowed to float, which is the buffer type WriteData
                            // takes.
                            case 0: d1[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 1: d2[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 2: d3[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 3: d4[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 4: d5[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 5: d6[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 6: d7[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 7: d8[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 8: d9[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 9: d10[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 10: d11[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 11: d12[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                            case 12: d13[j - 1] = (float)iter.ArrayValueByCurve[curves[o], j, iter.ArrayIndex]; break;
                        }
                    }
                }
                // The flag counts written depth frames from 1.
                SegY.IDPFLG = idpInc;
                SegY.WriteData(depth, depthIncrement, d1, d2, d3, d4, d5, d6, d7, d8, d9, d10, d11, d12, d13);
                idpInc++;
                // A false MoveNext ends the export even if iter.Depth is still at or above the
                // bottom limit. Otherwise the loop stops at the first depth past endDepth.
                if (!iter.MoveNext())
                {
                    break;
                }
            }
            // This is reached even when the loop body never runs, which leaves a file with a
            // header and no depth frames.
            SegY.CloseFile();
        }

        /// <summary>
        /// ExportData runs synchronously on the UI thread, so the dialog is unresponsive until the
        /// file is closed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The && operators short-circuit: depth errors are always shown, but the file name is
            // checked only when there are curves.
            if (AreDepthsValid() && curveList.Items.Count > 0 && IsOutputFileValid())
            {
                ExportData();
                // Set only after a successful export; failed validation leaves the dialog open
                // with error icons.
                this.DialogResult = DialogResult.OK;
            }            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Click is used, not CheckedChanged; setting Checked in code does not raise Click, so
        /// unchecking the partner does not re-enter these handlers.
        /// </summary>
        private void chkLittle_Click(object sender, EventArgs e)
        {
            if (chkLittle.Checked)
            {
                chkBig.Checked = false;
            }
        }

        private void chkBig_Click(object sender, EventArgs e)
        {
            if (chkBig.Checked)
            {
                chkLittle.Checked = false;
            }
        }

        private void chkFloat_Click(object sender, EventArgs e)
        {
            if (chkFloat.Checked)
            {
                chkIBMfloat.Checked = false;
            }
        }

        private void chkIBMfloat_Click(object sender, EventArgs e)
        {
            if (chkIBMfloat.Checked)
            {
                chkFloat.Checked = false;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            string filename = "";
            IWell well = null;
            // well is always null here, so the starting folder depends only on how GetWellSavePath
            // handles a null well.
            dlgOpen.InitialDirectory = ServiceContainer.Instance.GetService<IFilePath>().GetWellSavePath(well);

            // Cancelling the dialog leaves any earlier chosen name in place.
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                filename = dlgOpen.FileName;
                txtFilename.Text = filename;
                // Puts the caret at the end so the file name part of a long path stays visible.
                txtFilename.Select(txtFilename.Text.Length, 0);
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base call disposes the child
            // controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.curveList = new System.Windows.Forms.ListView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkBig = new System.Windows.Forms.CheckBox();
            this.chkLittle = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkIBMfloat = new System.Windows.Forms.CheckBox();
            this.chkFloat = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.dlgOpen = new System.Windows.Forms.SaveFileDialog();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.topDepthTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bottomDepthTxt = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(161, 523);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(242, 523);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.curveList);
            this.groupBox1.Location = new System.Drawing.Point(13, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(303, 208);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Waveform Curves";
            // 
            // curveList
            // 
            this.curveList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.curveList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.curveList.HideSelection = false;
            this.curveList.Location = new System.Drawing.Point(7, 21);
            this.curveList.Name = "curveList";
            this.curveList.Size = new System.Drawing.Size(290, 181);
            this.curveList.TabIndex = 0;
            this.curveList.UseCompatibleStateImageBehavior = false;
            this.curveList.View = System.Windows.Forms.View.List;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkBig);
            this.groupBox2.Controls.Add(this.chkLittle);
            this.groupBox2.Location = new System.Drawing.Point(13, 316);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(303, 58);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Byte Order";
            // 
            // chkBig
            // 
            this.chkBig.AutoSize = true;
            this.chkBig.Location = new System.Drawing.Point(99, 20);
            this.chkBig.Name = "chkBig";
            this.chkBig.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkBig.Size = new System.Drawing.Size(75, 17);
            this.chkBig.TabIndex = 1;
            this.chkBig.Text = "Big Endian";
            this.chkBig.UseVisualStyleBackColor = true;
            this.chkBig.Click += new System.EventHandler(this.chkBig_Click);
            // 
            // chkLittle
            // 
            this.chkLittle.AutoSize = true;
            this.chkLittle.Location = new System.Drawing.Point(7, 20);
            this.chkLittle.Name = "chkLittle";
            this.chkLittle.Size = new System.Drawing.Size(86, 17);
            this.chkLittle.TabIndex = 0;
            this.chkLittle.Text = "LIttle Endian";
            this.chkLittle.UseVisualStyleBackColor = true;
            this.chkLittle.Click += new System.EventHandler(this.chkLittle_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkIBMfloat);
            this.groupBox3.Controls.Add(this.chkFloat);
            this.groupBox3.Location = new System.Drawing.Point(13, 380);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(303, 74);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Data Format";
            // 
            // chkIBMfloat
            // 
            this.chkIBMfloat.AutoSize = true;
            this.chkIBMfloat.Location = new System.Drawing.Point(7, 44);
            this.chkIBMfloat.Name = "chkIBMfloat";
            this.chkIBMfloat.Size = new System.Drawing.Size(145, 17);
            this.chkIBMfloat.TabIndex = 1;
            this.chkIBMfloat.Text = "4-byte IBM floating point";
            this.chkIBMfloat.UseVisualStyleBackColor = true;
            this.chkIBMfloat.Click += new System.EventHandler(this.chkIBMfloat_Click);
            // 
            // chkFloat
            // 
            this.chkFloat.AutoSize = true;
            this.chkFloat.Location = new System.Drawing.Point(7, 20);
            this.chkFloat.Name = "chkFloat";
            this.chkFloat.Size = new System.Drawing.Size(149, 17);
            this.chkFloat.TabIndex = 0;
            this.chkFloat.Text = "4-byte IEEE floating point";
            this.chkFloat.UseVisualStyleBackColor = true;
            this.chkFloat.Click += new System.EventHandler(this.chkFloat_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnBrowse);
            this.groupBox4.Controls.Add(this.txtFilename);
            this.groupBox4.Location = new System.Drawing.Point(13, 460);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(303, 57);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "File Name";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(215, 18);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFilename
            // 
            this.txtFilename.Location = new System.Drawing.Point(7, 20);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.ReadOnly = true;
            this.txtFilename.Size = new System.Drawing.Size(202, 21);
            this.txtFilename.TabIndex = 0;
            // 
            // dlgOpen
            // 
            this.dlgOpen.Filter = "SEGY files|*.segy|All Files|*.*";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.bottomDepthTxt);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.topDepthTxt);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(13, 13);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(304, 83);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Depth Interval";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Top Depth";
            // 
            // topDepthTxt
            // 
            this.topDepthTxt.Location = new System.Drawing.Point(92, 14);
            this.topDepthTxt.Name = "topDepthTxt";
            this.topDepthTxt.Size = new System.Drawing.Size(100, 21);
            this.topDepthTxt.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Bottom Depth";
            // 
            // bottomDepthTxt
            // 
            this.bottomDepthTxt.Location = new System.Drawing.Point(92, 44);
            this.bottomDepthTxt.Name = "bottomDepthTxt";
            this.bottomDepthTxt.Size = new System.Drawing.Size(100, 21);
            this.bottomDepthTxt.TabIndex = 3;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ExportToSEGYForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(329, 558);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportToSEGYForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Waveforms to Seg-Y";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
