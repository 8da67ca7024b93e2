/*
 * A docked panel of controls that edits the fill colour, stroke colour, transparencies, thickness,
 * aspect lock and line caps of one shape. When no shape is assigned, it edits a private default
 * TLine instead. UpdateControls copies the shape into the controls while the UpdatingControls flag
 * mutes their change events. Each editing control's change event goes to UpdateShape, which writes
 * every control value back into the shape and raises ShapeChanged. Transparency percentages map to
 * the colour's alpha channel, and thickness steps are multiplied by 0.35278 to give StrokeWidth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using Borland.Delphi;
using FENVITEC;
using FENVITEC.IP.MontageBuilder.UI.Controls;
using FENVITEC.IP.MontageModel;

namespace FENVITEC.IP.MontageBuilder.UI
{
    [Borland.Delphi.TUnitName("FENVITEC.IP.MontageBuilder.UI.StyleSettingsForm")]
    public class TStyleSettingsForm : System.Windows.Forms.UserControl
    {
        #region Designer

        /// <summary>
        /// Owns ToolTip1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Forms
        // Designer. It can be modified using the Windows Forms Designer.
        // Do not modify it using the code editor.
        private System.Windows.Forms.GroupBox GroupBox1;
        private System.Windows.Forms.GroupBox GroupBox2;
        private FENVITEC.IP.MontageBuilder.UI.Controls.TComboBoxColorPicker cbFillColor;
        private System.Windows.Forms.Label Label1;
        private FENVITEC.IP.MontageBuilder.UI.Controls.TComboBoxColorPicker cbLineColor;
        private System.Windows.Forms.Label Label2;
        private FENVITEC.IP.MontageBuilder.UI.Controls.TComboLineWidth cbThickness;
        private System.Windows.Forms.Label Label3;
        /// <summary>
        /// udFillTrany and udLineTrany hold a transparency percentage, with 0 meaning opaque, that
        /// UpdateControls and UpdateShape convert to and from alpha.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udFillTrany;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.NumericUpDown udLineTrany;
        private System.Windows.Forms.Label Label5;
        private System.Windows.Forms.GroupBox gbArrows;
        private FENVITEC.IP.MontageBuilder.UI.Controls.TComboLineCaps ddStartCap;
        private FENVITEC.IP.MontageBuilder.UI.Controls.TComboLineCaps ddEndCap;
        private System.Windows.Forms.Label Label6;
        private System.Windows.Forms.Label Label7;
        private System.Windows.Forms.CheckBox cbAspectLocked;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.udLineTrany = new NumericUpDown();
            this.Label5 = new Label();
            this.Label3 = new Label();
            this.cbThickness = new FENVITEC.IP.MontageBuilder.UI.Controls.TComboLineWidth();
            this.Label2 = new Label();
            this.cbLineColor = new FENVITEC.IP.MontageBuilder.UI.Controls.TComboBoxColorPicker();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.udFillTrany = new System.Windows.Forms.NumericUpDown();
            this.Label1 = new Label();
            this.cbFillColor = new FENVITEC.IP.MontageBuilder.UI.Controls.TComboBoxColorPicker();
            this.Label4 = new Label();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbArrows = new System.Windows.Forms.GroupBox();
            this.Label7 = new Label();
            this.Label6 = new Label();
            this.ddEndCap = new FENVITEC.IP.MontageBuilder.UI.Controls.TComboLineCaps();
            this.ddStartCap = new FENVITEC.IP.MontageBuilder.UI.Controls.TComboLineCaps();
            this.cbAspectLocked = new System.Windows.Forms.CheckBox();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.udLineTrany).BeginInit();
            this.GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.udFillTrany).BeginInit();
            this.gbArrows.SuspendLayout();
            this.SuspendLayout();
            this.GroupBox1.Controls.Add(this.udLineTrany);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.cbThickness);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cbLineColor);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox1.Location = new System.Drawing.Point(0, 96);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(96, 136);
            this.GroupBox1.TabIndex = 2;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Line Style";
            this.udLineTrany.Location = new System.Drawing.Point(8, 72);
            this.udLineTrany.Name = "udLineTrany";
            this.udLineTrany.Size = new System.Drawing.Size(56, 20);
            this.udLineTrany.TabIndex = 5;
            this.ToolTip1.SetToolTip(this.udLineTrany, "0% = solid color, 100% = transparent");
            this.udLineTrany.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ud_KeyUp);
            this.udLineTrany.ValueChanged += new System.EventHandler(this.UpdateShape);
            this.Label5.AutoSize = true;
            this.Label5.BackColor = System.Drawing.Color.Transparent;
            this.Label5.Location = new System.Drawing.Point(6, 56);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(97, 16);
            this.Label5.TabIndex = 6;
            this.Label5.Text = "Transparency (%):";
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(8, 96);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(78, 16);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "Thickness (pt):";
            this.cbThickness.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbThickness.Location = new System.Drawing.Point(8, 112);
            this.cbThickness.MaxDropDownItems = 10;
            this.cbThickness.Name = "cbThickness";
            this.cbThickness.Size = new System.Drawing.Size(56, 21);
            this.cbThickness.TabIndex = 3;
            this.ToolTip1.SetToolTip(this.cbThickness, "How thick the lines will be drawn (pt)");
            this.cbThickness.SelectedIndexChanged += new System.EventHandler(this.UpdateShape);
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(8, 16);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(34, 16);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Color:";
            this.cbLineColor.Color = System.Drawing.Color.Black;
            this.cbLineColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLineColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineColor.DropDownWidth = 1;
            this.cbLineColor.IntegralHeight = false;
            this.cbLineColor.ItemHeight = 16;
            this.cbLineColor.Items.AddRange(new object[] { "Color", "Color" });
            this.cbLineColor.Location = new System.Drawing.Point(8, 32);
            this.cbLineColor.Name = "cbLineColor";
            this.cbLineColor.Size = new System.Drawing.Size(56, 22);
            this.cbLineColor.TabIndex = 1;
            this.ToolTip1.SetToolTip(this.cbLineColor, "The line color to be applied to selected shape or new shape");
            this.cbLineColor.SelectedColorChanged += new System.EventHandler(this.UpdateShape);
            this.GroupBox2.Controls.Add(this.udFillTrany);
            this.GroupBox2.Controls.Add(this.Label1);
            this.GroupBox2.Controls.Add(this.cbFillColor);
            this.GroupBox2.Controls.Add(this.Label4);
            this.GroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox2.Location = new System.Drawing.Point(0, 0);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(96, 96);
            this.GroupBox2.TabIndex = 3;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Fill Style";
            this.udFillTrany.Location = new System.Drawing.Point(8, 72);
            this.udFillTrany.Name = "udFillTrany";
            this.udFillTrany.Size = new System.Drawing.Size(56, 20);
            this.udFillTrany.TabIndex = 2;
            this.ToolTip1.SetToolTip(this.udFillTrany, "0% = solid color, 100% = transparent");
            this.udFillTrany.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.udFillTrany.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ud_KeyUp);
            this.udFillTrany.ValueChanged += new System.EventHandler(this.UpdateShape);
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(8, 16);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(41, 16);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "Colour:";
            this.cbFillColor.Color = System.Drawing.Color.White;
            this.cbFillColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbFillColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFillColor.DropDownWidth = 1;
            this.cbFillColor.IntegralHeight = false;
            this.cbFillColor.ItemHeight = 16;
            this.cbFillColor.Items.AddRange(new object[] { "Color", "Color" });
            this.cbFillColor.Location = new System.Drawing.Point(8, 32);
            this.cbFillColor.Name = "cbFillColor";
            this.cbFillColor.Size = new System.Drawing.Size(56, 22);
            this.cbFillColor.TabIndex = 0;
            this.ToolTip1.SetToolTip(this.cbFillColor, "The fill color to be applied to selected shape or new shape");
            this.cbFillColor.SelectedColorChanged += new System.EventHandler(this.UpdateShape);
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.Color.Transparent;
            this.Label4.Location = new System.Drawing.Point(6, 56);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(97, 16);
            this.Label4.TabIndex = 3;
            this.Label4.Text = "Transparency (%):";
            this.gbArrows.Controls.Add(this.Label7);
            this.gbArrows.Controls.Add(this.Label6);
            this.gbArrows.Controls.Add(this.ddEndCap);
            this.gbArrows.Controls.Add(this.ddStartCap);
            this.gbArrows.Enabled = false;
            this.gbArrows.Location = new System.Drawing.Point(0, 232);
            this.gbArrows.Name = "gbArrows";
            this.gbArrows.Size = new System.Drawing.Size(96, 104);
            this.gbArrows.TabIndex = 7;
            this.gbArrows.TabStop = false;
            this.gbArrows.Text = "Caps";
            this.ToolTip1.SetToolTip(this.gbArrows, "Set the start and end caps  (for lines only)");
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(8, 56);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(54, 16);
            this.Label7.TabIndex = 3;
            this.Label7.Text = "End Cap :";
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(8, 16);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(58, 16);
            this.Label6.TabIndex = 2;
            this.Label6.Text = "Start Cap :";
            this.ddEndCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddEndCap.Location = new System.Drawing.Point(8, 72);
            this.ddEndCap.Name = "ddEndCap";
            this.ddEndCap.Size = new System.Drawing.Size(72, 21);
            this.ddEndCap.TabIndex = 1;
            this.ddEndCap.SelectedIndexChanged += new System.EventHandler(this.UpdateShape);
            this.ddStartCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddStartCap.Location = new System.Drawing.Point(8, 32);
            this.ddStartCap.Name = "ddStartCap";
            this.ddStartCap.Size = new System.Drawing.Size(72, 21);
            this.ddStartCap.TabIndex = 0;
            this.ddStartCap.SelectedIndexChanged += new System.EventHandler(this.UpdateShape);
            this.cbAspectLocked.Location = new System.Drawing.Point(2, 336);
            this.cbAspectLocked.Name = "cbAspectLocked";
            this.cbAspectLocked.TabIndex = 8;
            this.cbAspectLocked.Text = "Aspect Locked";
            this.cbAspectLocked.CheckedChanged += new System.EventHandler(this.UpdateShape);
            this.Controls.Add(this.cbAspectLocked);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.gbArrows);
            this.Name = "TStyleSettingsForm";
            this.Size = new System.Drawing.Size(96, 360);
            this.GroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.udLineTrany).EndInit();
            this.GroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.udFillTrany).EndInit();
            this.gbArrows.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Calls UpdateShape with the up-down as sender, so alpha is rebuilt from the percentage;
        /// the null event args are never read.
        /// </summary>
        void ud_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateShape(sender, null);
        }
        #endregion

        /// <summary>
        /// Used in place of an unassigned Shape, so the controls always have something to read from
        /// and write to.
        /// </summary>
        private TLine DefaultShape;

        private TShape FShape;

        [System.ComponentModel.Browsable(false)]
        public TShape Shape
        {
            get { return FShape; }
            [param: System.Runtime.InteropServices.In]
            set
            {
                // The order matters: the caps group is enabled only for lines, then the controls
                // are refreshed from the new shape, and only then are listeners notified.
                FShape = value;
                gbArrows.Enabled = FShape is TLine;
                UpdateControls();
                if (FShapeChanged != null)
                {
                    FShapeChanged(this, null);
                }
            }
        }

        public TStyleSettingsForm()
            : base()
        {
            //
            // Required by the Windows Form Designer
            //
            InitializeComponent();

            DefaultShape = new TLine();
            DefaultShape.StrokeColor = System.Drawing.Color.Black;
            DefaultShape.FillColor = System.Drawing.Color.Transparent;
            // This is the width for thickness step 1, the first item in cbThickness: 1 × 0.35278 ≈
            // 0.353.
            DefaultShape.StrokeWidth = (float)(1.0f * 0.35278);
            // Item i holds the value i+1, and both UpdateControls and UpdateShape rely on this
            // index-to-thickness mapping.
            cbThickness.Items.AddRange(new object[] { 1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0 });
            cbThickness.SelectedIndex = 0;

            UpdateControls();
        }

        private bool UpdatingControls = false;

        public void UpdateControls()
        {
            if (Shape == null)
            {
                FShape = DefaultShape;
            }

            // Without this flag, the first control assignment below would trigger UpdateShape and
            // overwrite the shape with the control values that are not yet updated.
            UpdatingControls = true;

            cbFillColor.Color = Shape.FillColor;
            // For example, alpha 255 gives 0%, alpha 0 gives 100%, and alpha 64 gives 100 − 25.1 ≈
            // 74.9.
            udFillTrany.Value = (decimal)(100 - ((Shape.FillColor.A / 255.0) * 100));
            cbLineColor.Color = Shape.StrokeColor;
            udLineTrany.Value = (decimal)(100 - ((Shape.StrokeColor.A / 255.0) * 100));
            // For example, StrokeWidth 1.058 gives 3.0, then 3, then index 2. The index is clamped
            // to 0–9, so a zero width selects 1 and very wide strokes select 10.
            cbThickness.SelectedIndex = Math.Min(Math.Max(Convert.ToInt32((double)(Shape.StrokeWidth / 0.35278)) - 1, 0), 9);
            cbAspectLocked.Checked = Shape.AspectRatioLocked;

            if (Shape is TLine)
            {
                var startCap = (Shape as TLine).StartCap;
                var endCap = (Shape as TLine).EndCap;

                // Enum caps are selected by value; any other cap object is matched against the
                // items by FindAndSetCustomCap.
                if (startCap is System.Drawing.Drawing2D.LineCap)
                {
                    ddStartCap.SelectedItem = startCap;
                }
                else
                {
                    FindAndSetCustomCap(ddStartCap, startCap);
                }

                if (endCap is System.Drawing.Drawing2D.LineCap)
                {
                    ddEndCap.SelectedItem = endCap;
                }
                else
                {
                    FindAndSetCustomCap(ddEndCap, endCap);
                }
            }

            UpdatingControls = false;
        }

        /// <summary>
        /// Two caps count as equal when object.Equals holds or when both are AdjustableArrowCap
        /// with the same Height, Width and Filled. Distinct instances of any other type are
        /// unequal.
        /// </summary>
        private bool CustomCapsEqual(object capA, object capB)
        {
            var equal = false;

            if (object.Equals(capA, capB))
            {
                equal = true;
            }
            else
            {
                var adjustableCapA = capA as AdjustableArrowCap;
                var adjustableCapB = capB as AdjustableArrowCap;
                if (adjustableCapA != null && adjustableCapB != null)
                {
                    equal = ((adjustableCapA.Height == adjustableCapB.Height)
                             && (adjustableCapA.Width == adjustableCapB.Width)
                             && (adjustableCapA.Filled == adjustableCapB.Filled));
                }
            }

            return equal;
        }

        private void FindAndSetCustomCap(TComboLineCaps capCombo, object cap)
        {
            // There is no break, so the last matching item wins; if nothing matches, the current
            // selection is kept.
            for (var i = 0; i <= capCombo.Items.Count - 1; i++)
            {
                if (CustomCapsEqual(capCombo.Items[i], cap))
                {
                    capCombo.SelectedIndex = i;
                }
            }
        }


        public void UpdateShape(object sender, EventArgs e)
        {
            // This skips the echo of control changes made by UpdateControls.
            if (!UpdatingControls)
            {
                if (Shape == null)
                {
                    FShape = DefaultShape;
                }

                // check they didn't change color to no color, also setting a color
                // should cause it to be well solid.
                if (object.Equals(sender, cbFillColor))
                {
                    // Picking a colour applies it with its own alpha and resets the percentage to
                    // 0. If the value changes, the reset re-enters UpdateShape with udFillTrany as
                    // sender, which rebuilds the alpha as 255.
                    Shape.FillColor = cbFillColor.Color;
                    udFillTrany.Value = 0;
                }
                else
                {
                    // For example, 25% gives 255 − 63.75 = 191.25, which becomes alpha 191 on the
                    // RGB of the picked colour.
                    Shape.FillColor = System.Drawing.Color.FromArgb(
                        Convert.ToInt32(255 - ((udFillTrany.Value / 100) * 255)), cbFillColor.Color);
                }

                if (object.Equals(sender, cbLineColor))
                {
                    // This mirrors the fill logic for the stroke colour and udLineTrany.
                    Shape.StrokeColor = cbLineColor.Color;
                    udLineTrany.Value = 0;
                }
                else
                {
                    Shape.StrokeColor = System.Drawing.Color.FromArgb(Convert.ToInt32(255 - ((udLineTrany.Value / 100) * 255)), cbLineColor.Color);
                }

                // The text of the selected item is used; for example, "3" gives 3 × 0.35278 ≈
                // 1.058.
                Shape.StrokeWidth = (float)(Convert.ToSingle(cbThickness.Text) * 0.35278);

                Shape.AspectRatioLocked = cbAspectLocked.Checked;

                if (Shape is TLine)
                {
                    var line = Shape as TLine;

                    // The selected item object is stored as the cap, either an enum value or a cap
                    // instance.
                    line.StartCap = ddStartCap.SelectedItem;
                    line.EndCap = ddEndCap.SelectedItem;
                }


                if (FShapeChanged != null && Visible && !object.Equals(Shape, DefaultShape))
                {
                    FShapeChanged(this, null);
                }
            }
        }


        /// <summary>
        /// used by loading the file so that it doesn't change the selected
        /// shape after loading that file.
        /// </summary>
        public void SetShapeFromControls([System.Runtime.InteropServices.In] TShape Value)
        {
            // The controls are first loaded from the current default style, and then those control
            // values are written into Value. The loaded shape therefore takes the default style,
            // rather than the panel taking on the shape's style.
            FShape = DefaultShape;
            UpdateControls();
            FShape = Value;
            UpdateShape(null, null);


            // This is raised regardless of visibility, unlike in UpdateShape.
            if (FShapeChanged != null)
            {
                FShapeChanged(this, null);
            }
        }

        /// <summary>
        /// Show the form
        /// </summary>
        public void Show()
        {
            // Inside TMainform, the panel's grandparent container is shown; otherwise the whole
            // containing form is shown.
            if (FindForm() is TMainform)
                Parent.Parent.Show();
            else
                FindForm().Show();

            // After showing, the controls are reloaded so they match a shape that may have changed
            // meanwhile.
            if (Visible)
                UpdateControls();
        }

        [System.ComponentModel.Browsable(false)]
        public event EventHandler ShapeChanged
        {
            add
            {
                // Delegate.Combine and Delegate.Remove accept null, so the first subscription and
                // the last unsubscription need no special case.
                FShapeChanged = Delegate.Combine(FShapeChanged, value) as EventHandler;
            }
            remove
            {
                FShapeChanged = Delegate.Remove(FShapeChanged, value) as EventHandler;
            }
        }

        private EventHandler FShapeChanged;

        protected override void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(Disposing);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning false bypasses the base command-key processing for Delete, so the key
            // reaches the focused control as ordinary input.
            if (keyData == Keys.Delete)
            {
                return false;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
