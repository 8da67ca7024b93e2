/*
 * Shows a session's output curves in a four-column list (description, curve name, points to
 * smooth, dispersion value) and lets the user edit cells in place. A mouse-up on a row picks the
 * column under the pointer and lays one of three hidden editors over that cell. Leaving an editor
 * writes its text back to the row, and for the numeric cells also to the row's OutputCurve. The
 * lvItem field is the state the mouse handler and the Leave handlers share. Retrieve must run
 * before Run hands the session to Final, so that name edits held only in cell text reach the
 * curves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Modules.Waveforms.Classes;
using FENVITEC.IP.Modules.Waveforms.Tools;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
using FENVITEC.IP.Modules.Waveforms.Properties;
using FENVITEC.IP.Resources.Eventing;
using FENVITEC.IP.Events;

namespace FENVITEC.IP.Modules.Waveforms
{
	/// <summary>
	/// Editable grid of a session's output curves. Row edits are held in the list text and in each
	/// row's OutputCurve, and Retrieve copies the panel-wide settings into the session.
	/// </summary>
	public class ctrlOutputCurves : System.Windows.Forms.UserControl
	{
		private FENVITEC.IP.UI.WinForms.Components.CurveSetSelectorButton curveSetSelector;
		private Session _activeSession;
		private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox curveComboBox;
		private MatlabInterface _matlabInterface;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown nudNpts;
		private FENVITEC.IP.Modules.Waveforms.Classes.ToolListView lvCurves;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		/// <summary>
		/// Index of the column hit by the last mouse-up in the list. Zero means no editor is shown.
		/// </summary>
		private int lvColumn;
		/// <summary>
		/// Row under the last mouse-up, or null when the click missed every row. The three Leave
		/// handlers write into this row, so it must still be the row the editor was opened for.
		/// </summary>
		private System.Windows.Forms.ListViewItem lvItem;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxSmooth;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxDispersion;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnSetDispersion;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown nudDispersionCorrectionValue;
		private System.Windows.Forms.CheckBox cbDispersionCorrection;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox cbFillGaps;
		private System.Windows.Forms.Button btnSetSmoothing;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Parameterless form for the designer. It leaves the session and interface null and
		/// populates nothing.
		/// </summary>
		public ctrlOutputCurves()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets up the panel for one session. The curve pickers are filled from the interface's
		/// active well, then the session's settings and curves are loaded into the grid.
		/// </summary>
		public ctrlOutputCurves(Session activeSession, MatlabInterface matlabInterface)
		{
			InitializeComponent();
			// Runs after InitializeComponent so the prefixed header text replaces the designer's
			// "Curve Name".
			this.columnHeader2.Text = string.Format("{0} Curve Name", IpResources.ApplicationShortName);
			_activeSession = activeSession;
			_matlabInterface = matlabInterface;

			// Init reads _matlabInterface.ActiveWell, so this constructor needs a non-null
			// interface.
			Init();
			Populate();

		}

		/// <summary>
		/// Reads the panel controls into the session, then writes each row's name, smoothing and
		/// dispersion cells into that row's OutputCurve. Rows whose Tag is not an OutputCurve are
		/// skipped. Convert.ToInt32 throws FormatException on a non-numeric smoothing cell.
		/// </summary>
		public void Retrieve()
		{
			_activeSession.NptsToSmooth = (int) Math.Round(nudNpts.Value);
			_activeSession.DispersionCorrection = cbDispersionCorrection.Checked;
			_activeSession.DispersionCorrectionValue = (double)nudDispersionCorrectionValue.Value;
			// The loop variable shadows the lvItem field, and the field is not changed here.
			foreach (ListViewItem lvItem in this.lvCurves.Items)
			{
				OutputCurve item = lvItem.Tag as OutputCurve;
				if (item != null)
				{
					item.IPCurveName = lvItem.SubItems[1].Text;
					item.NptsToSmooth = Convert.ToInt32(lvItem.SubItems[2].Text);
					// A blank disposition cell marks a curve that takes no dispersion value, so
					// its stored value is left as it is.
					if (!String.IsNullOrEmpty(lvItem.SubItems[3].Text))
					{
						item.DispersionCorrectionValue = Convert.ToDouble(lvItem.SubItems[3].Text);
					}
				}
			}
		}
		private void cbDispersionCorrection_CheckedChanged(object sender, EventArgs e)
		{
			// Shares the Validating handler with null arguments. That handler ignores both.
			Validating(null, null);
		}

		/// <summary>
		/// Returns null when no interface was given, and the caller then shows the raw name.
		/// </summary>
		private ICurve FindCurve(string name)
		{
			if (_matlabInterface != null)
				return _matlabInterface.ActiveWell.FindCurve(name);

			return null;
		}

		/// <summary>
		/// Points both curve pickers at the active well. The constructor calls this before
		/// Populate.
		/// </summary>
		private void Init()
		{
			curveSetSelector.Well = _matlabInterface.ActiveWell;
			curveComboBox.Populate(_matlabInterface.ActiveWell);
		}

		/// <summary>
		/// After this runs, at most one editor is visible: the chosen one is moved over the cell
		/// and focused, and the other two are hidden. A click below the last row finds no item and
		/// changes nothing, so any open editor stays where it is.
		/// </summary>
		private void lvCurves_MouseUp(object sender, MouseEventArgs e)
		{
			this.lvItem = this.lvCurves.GetItemAt(e.X, e.Y);
			if (this.lvItem != null)
			{
				OutputCurve item = this.lvItem.Tag as OutputCurve;
				#region "Check column"
				// Defaults to column 0, which hides every editor. This holds for a click exactly
				// on a column border or to the right of the last column.
				this.lvColumn = 0;
				int columnWidth = 0;
				for (int i = 0; i < this.lvCurves.Columns.Count; i++)
				{
					if ((e.X > columnWidth) && (e.X < columnWidth + this.lvCurves.Columns[i].Width))
					{
						this.lvColumn = i;
						break;
					}
					// After the break, columnWidth is the left edge of the hit column. Example: a
					// click at x=200 stops at column 1, with columnWidth=125.
					columnWidth += this.lvCurves.Columns[i].Width;
				}
				#endregion
				#region "Edit Curve Name"
				if (this.lvColumn == 1)
				{
					System.Drawing.Rectangle rc = this.lvItem.Bounds;
					// set combobox leftmost to column bounds
					rc.X = this.lvCurves.Left + columnWidth;
					// width of combobox control is same as column
					rc.Width = this.lvCurves.Columns[lvColumn].Width;
					// align with top of lv

					rc.Y += this.lvCurves.Top;
					// Item bounds are in list coordinates. Adding the list's Left and Top moves
					// them into this control's coordinates, where the editors live. Example: a row
					// at Y=20 in a list at Top=1 puts the box at Y=21, and column 1 starts at
					// X=0+125.
					this.curveComboBox.Bounds = rc;
					this.curveComboBox.Visible = true;
					this.curveComboBox.Tag = this.lvItem.Index;
					// Looks up the row's curve name in column 1. If that finds no curve, the combo
					// box shows that name.
					ICurve lvSelectedCurve = FindCurve(this.lvItem.SubItems[1].Text);
					if (lvSelectedCurve != null)
					{
						this.curveComboBox.SelectedItem = lvSelectedCurve;
					}
					else
					{
						this.curveComboBox.Text = this.lvItem.SubItems[1].Text;
					}

					this.curveComboBox.Focus();

					this.maskedTextBoxSmooth.Visible = false;
					this.maskedTextBoxDispersion.Visible = false;
				}
				#endregion
				#region "Edit Smoothing value"
				else if (this.lvColumn == 2)
				{
					System.Drawing.Rectangle rc = this.lvItem.Bounds;
					// set text box leftmost to column bounds
					rc.X = this.lvCurves.Left + columnWidth;
					// width of text box control is same as column
					rc.Width = this.lvCurves.Columns[lvColumn].Width;
					// align with top of lv

					rc.Y += this.lvCurves.Top;
					this.maskedTextBoxSmooth.Bounds = rc;
					this.maskedTextBoxSmooth.Visible = true;
					this.maskedTextBoxSmooth.Tag = this.lvItem.Index;
					// The value shown comes from the row's OutputCurve, not the cell text. The
					// smoothing Leave handler and Set All update both together, so the two agree.
					this.maskedTextBoxSmooth.Text = Convert.ToString(item.NptsToSmooth);

					this.maskedTextBoxSmooth.Focus();
					maskedTextBoxSmooth.SelectAll();

					this.curveComboBox.Visible = false;
					this.maskedTextBoxDispersion.Visible = false;
				}
				#endregion
				#region "Edit Dispersion Correction Curve"
				else if (this.lvColumn == 3)
				{
					System.Drawing.Rectangle rc = this.lvItem.Bounds;
					// set text box leftmost to column bounds
					rc.X = this.lvCurves.Left + columnWidth;
					// width of text box control is same as column
					rc.Width = this.lvCurves.Columns[lvColumn].Width;
					// align with top of lv

					rc.Y += this.lvCurves.Top;
					this.maskedTextBoxDispersion.Bounds = rc;
					this.maskedTextBoxDispersion.Visible = true;
					this.maskedTextBoxDispersion.Tag = this.lvItem.Index;
					// A row with a blank dispersion cell still opens this editor with the curve's
					// stored value. Leaving it with a number then fills the blank cell.
					this.maskedTextBoxDispersion.Text = Convert.ToString(item.DispersionCorrectionValue);

					this.maskedTextBoxDispersion.Focus();
					maskedTextBoxDispersion.SelectAll();

					this.curveComboBox.Visible = false;
					this.maskedTextBoxSmooth.Visible = false;
				}
				#endregion
				else
				{
					this.curveComboBox.Visible = false;
					this.maskedTextBoxSmooth.Visible = false;
					this.maskedTextBoxDispersion.Visible = false;
				}
			}

		}
		/// <summary>
		/// Does nothing when no session is set. Clearing the items discards cell text not yet
		/// copied by Retrieve, such as curve names typed in the grid.
		/// </summary>
		public void Populate()
		{
			if (_activeSession != null)
			{
				// NumericUpDown throws ArgumentOutOfRangeException outside its range, which is
				// 0..1000 here and 0..1 for the dispersion value.
				nudNpts.Value = _activeSession.NptsToSmooth;
				this.cbFillGaps.Checked = _activeSession.FillGaps;
				// Setting Checked raises CheckedChanged, which also enables or disables the
				// correction value box.
				cbDispersionCorrection.Checked = _activeSession.DispersionCorrection;
				nudDispersionCorrectionValue.Value = (decimal)_activeSession.DispersionCorrectionValue;
				// EndUpdate sits in finally so the list resumes drawing even if reading a curve
				// throws.
				this.lvCurves.BeginUpdate();
				try
				{
					this.lvCurves.Items.Clear();

					foreach (OutputCurve curve in _activeSession.OutputCurves)
					{
						// A curve whose description starts with "DTS_" is listed only if it is
						// primary. The test is case-sensitive.
						if ((curve.Primary) || (!curve.Description.StartsWith("DTS_")))
						{

							System.Windows.Forms.ListViewItem lvItem = new System.Windows.Forms.ListViewItem(curve.Description);
							lvItem.SubItems.Add(curve.IPCurveName);
							lvItem.SubItems.Add(Convert.ToString(curve.NptsToSmooth));
							// Example: "DTS_FAST" gets its stored value in the cell, while "GR"
							// gets a blank cell.
							if (AddThisDispersionValue(curve.Description))
							{
								lvItem.SubItems.Add(Convert.ToString(curve.DispersionCorrectionValue));
							}
							else
							{
								// Every row gets four subitems, so SubItems[3] always exists for
								// Retrieve and the Set All buttons.
								lvItem.SubItems.Add("");
							}
							lvItem.Tag = curve;
							this.lvCurves.Items.Add(lvItem);
						}
					}
				}
				finally
				{
					this.lvCurves.EndUpdate();
				}
			}
		}
		/// <summary>
		/// Both Validating events and the dispersion check box route here. Its only effect is to
		/// keep the value box's Enabled state in step with the check box.
		/// </summary>
		private void Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			nudDispersionCorrectionValue.Enabled = cbDispersionCorrection.Checked;

		}
		/// <summary>
		/// Only the name cell of the last clicked row changes. The OutputCurve gets the new name
		/// when Retrieve runs.
		/// </summary>
		private void curveComboBox_Leave(object sender, System.EventArgs e)
		{
			if (lvItem != null)
			{
				this.lvItem.SubItems[1].Text = curveComboBox.Text;
			}

			this.curveComboBox.Visible = false;
		}

		/// <summary>
		/// Only text that parses as an int is committed. Otherwise the cell and the curve keep
		/// their old values and the editor just hides. Example: "15" sets both to 15, while an
		/// empty box changes neither.
		/// </summary>
		private void maskedTextBoxSmooth_Leave(object sender, System.EventArgs e)
		{
			int npts;
			if (lvItem != null && int.TryParse(maskedTextBoxSmooth.Text, out npts))
			{
				this.lvItem.SubItems[2].Text = maskedTextBoxSmooth.Text;
				OutputCurve item = this.lvItem.Tag as OutputCurve;
				item.NptsToSmooth = npts; 
			}
			this.maskedTextBoxSmooth.Visible = false;
		}

		/// <summary>
		/// double.TryParse follows the current culture, so "0.25" parses only where the period is
		/// the decimal separator. Text that does not parse leaves the cell and the curve unchanged.
		/// </summary>
		private void maskedTextBoxDispersion_Leave(object sender, System.EventArgs e)
		{
			double dispersion;
			if (lvItem != null && double.TryParse(maskedTextBoxDispersion.Text, out dispersion))
			{
				this.lvItem.SubItems[3].Text = maskedTextBoxDispersion.Text;
				OutputCurve item = this.lvItem.Tag as OutputCurve;
				item.DispersionCorrectionValue = dispersion;
			}
			this.maskedTextBoxDispersion.Visible = false;
		}

		private void lvCurves_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// The editors sit at fixed positions and do not follow a scrolled row, so the edit is
			// committed and the editors are hidden.
			if((curveComboBox.Visible) || (maskedTextBoxDispersion.Visible) || (maskedTextBoxSmooth.Visible))
			{
				this.Retrieve();
				this.curveComboBox.Visible = false;
				this.maskedTextBoxDispersion.Visible = false;
				this.maskedTextBoxSmooth.Visible = false;
			}

		}
		/// <summary>
		/// True only for names that start with "DT" (in any case) and also contain X, Y, ST, FAST
		/// or SLOW. Example: "DTXX" gives true, and "DTC" gives false.
		/// </summary>
		private bool AddThisDispersionValue(string curveName)
		{
			// The prefix test ignores case, unlike the case-sensitive "DTS_" filter in Populate.
			if (curveName.ToUpper().StartsWith("DT"))
			{
				if (curveName.ToUpper().Contains("X"))
					return true;
				else if (curveName.ToUpper().Contains("Y"))
					return true;
				else if (curveName.ToUpper().Contains("ST"))
					return true;
				else if (curveName.ToUpper().Contains("FAST"))
					return true;
				else if (curveName.ToUpper().Contains("SLOW"))
					return true;
			}
			return false;
		}

		private void btnRun_Click(object sender, System.EventArgs e)
		{
			// Retrieve comes first so Final sees the values edited in the grid.
			this.Retrieve();
			// Final gets the session itself, whose OutputCurve objects are the ones the grid rows
			// point to.
			_matlabInterface.Final(_activeSession);
		}

		/// <summary>
		/// Copies the panel value to each row that takes a dispersion value, updating both the
		/// OutputCurve and its cell, so no Retrieve is needed for the rows. The session-wide value
		/// is written only by Retrieve.
		/// </summary>
		private void btnSetDispersion_Click(object sender, System.EventArgs e)
		{
			// The box holds 0 to 1 with two decimal places. Example: 0.35 becomes the double 0.35
			// and the cell text "0.35".
			double newVal = Convert.ToDouble(this.nudDispersionCorrectionValue.Value);
			string newValStr = Convert.ToString(newVal);
			foreach (ListViewItem lvItem in this.lvCurves.Items)
			{
				OutputCurve item = lvItem.Tag as OutputCurve;
				// Rows that take no dispersion value keep their blank cell.
				if (AddThisDispersionValue(item.Description))
				{
					item.DispersionCorrectionValue = newVal;
					lvItem.SubItems[3].Text = newValStr;
				}
			}
		}

		/// <summary>
		/// Unlike the dispersion Set All, this reaches every row, including rows whose dispersion
		/// cell is blank. Curve and cell are updated together.
		/// </summary>
		private void btnSetSmoothing_Click(object sender, System.EventArgs e)
		{
			int newVal = Convert.ToInt32(nudNpts.Value);
			string newValStr = Convert.ToString(newVal);
			foreach (ListViewItem lvItem in this.lvCurves.Items)
			{
				OutputCurve item = lvItem.Tag as OutputCurve;
				item.NptsToSmooth = newVal;
				lvItem.SubItems[2].Text = newValStr;
			}
		}

		/// <summary>
		/// The fill-gaps flag goes straight to the session, while the smoothing and dispersion
		/// settings reach it only through Retrieve.
		/// </summary>
		private void cbFillGaps_CheckedChanged(object sender, System.EventArgs e)
		{
			// Also runs when Populate sets Checked, and then it writes back the same value.
			this._activeSession.FillGaps = cbFillGaps.Checked;
		}
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// The three editors start hidden and are placed over cells by the mouse handler. The
		/// Leave, Scroll, MouseUp and Validating events are wired here to the handlers above. The
		/// smoothing box is capped at 1000, and the dispersion box shows two decimal places up to a
		/// maximum of 1.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlOutputCurves));
			this.curveComboBox = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
			this.curveSetSelector = new FENVITEC.IP.UI.WinForms.Components.CurveSetSelectorButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnSetSmoothing = new System.Windows.Forms.Button();
			this.nudNpts = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnRun = new System.Windows.Forms.Button();
			this.btnSetDispersion = new System.Windows.Forms.Button();
			this.nudDispersionCorrectionValue = new System.Windows.Forms.NumericUpDown();
			this.cbFillGaps = new System.Windows.Forms.CheckBox();
			this.maskedTextBoxSmooth = new System.Windows.Forms.MaskedTextBox();
			this.maskedTextBoxDispersion = new System.Windows.Forms.MaskedTextBox();
			this.lvCurves = new FENVITEC.IP.Modules.Waveforms.Classes.ToolListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbDispersionCorrection = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNpts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDispersionCorrectionValue)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// curveComboBox
			// 
			this.curveComboBox.AllowDrop = true;
			this.curveComboBox.DisplayMember = "Name";
			this.curveComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.curveComboBox.FormattingEnabled = true;
			this.curveComboBox.Location = new System.Drawing.Point(42, 243);
			this.curveComboBox.MaxDropDownItems = 30;
			this.curveComboBox.Name = "curveComboBox";
			this.curveComboBox.Size = new System.Drawing.Size(121, 22);
			this.curveComboBox.TabIndex = 4;
			this.curveComboBox.ValueMember = "Name";
			this.curveComboBox.Visible = false;
			this.curveComboBox.Leave += new System.EventHandler(this.curveComboBox_Leave);
			this.curveComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// curveSetSelector
			// 
			this.curveSetSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.curveSetSelector.Appearance = System.Windows.Forms.Appearance.Button;
			this.curveSetSelector.CurveSet = null;
			this.curveSetSelector.Image = ((System.Drawing.Image)(resources.GetObject("curveSetSelector.Image")));
			this.curveSetSelector.Location = new System.Drawing.Point(3, 271);
			this.curveSetSelector.Name = "curveSetSelector";
			this.curveSetSelector.Size = new System.Drawing.Size(25, 23);
			this.curveSetSelector.TabIndex = 0;
			this.curveSetSelector.TagFilter = "";
			this.curveSetSelector.UseVisualStyleBackColor = true;
			this.curveSetSelector.Well = null;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.btnSetSmoothing);
			this.groupBox1.Controls.Add(this.nudNpts);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Location = new System.Drawing.Point(378, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(220, 80);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Curve Smoothing";
			// 
			// btnSetSmoothing
			// 
			this.btnSetSmoothing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSetSmoothing.AutoSize = true;
			this.btnSetSmoothing.Location = new System.Drawing.Point(145, 47);
			this.btnSetSmoothing.Name = "btnSetSmoothing";
			this.btnSetSmoothing.Size = new System.Drawing.Size(70, 27);
			this.btnSetSmoothing.TabIndex = 20;
			this.btnSetSmoothing.Text = "&Set All";
			this.toolTip.SetToolTip(this.btnSetSmoothing, "Apply these values to all Output Curves.");
			this.btnSetSmoothing.UseVisualStyleBackColor = true;
			this.btnSetSmoothing.Click += new System.EventHandler(this.btnSetSmoothing_Click);
			// 
			// nudNpts
			// 
			this.nudNpts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudNpts.Location = new System.Drawing.Point(166, 20);
			this.nudNpts.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudNpts.Name = "nudNpts";
			this.nudNpts.Size = new System.Drawing.Size(48, 21);
			this.nudNpts.TabIndex = 0;
			this.toolTip.SetToolTip(this.nudNpts, "This will reset all the Points To Smooth values in the table");
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 22);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(102, 13);
			this.label8.TabIndex = 19;
			this.label8.Text = "Smoothing Window:";
			// 
			// btnRun
			// 
			this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRun.AutoSize = true;
			this.btnRun.Location = new System.Drawing.Point(496, 267);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(102, 27);
			this.btnRun.TabIndex = 26;
			this.btnRun.Text = "&Run Corrections";
			this.toolTip.SetToolTip(this.btnRun, "Run all selected options and generate curves");
			this.btnRun.UseVisualStyleBackColor = true;
			this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
			// 
			// btnSetDispersion
			// 
			this.btnSetDispersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSetDispersion.AutoSize = true;
			this.btnSetDispersion.Location = new System.Drawing.Point(145, 68);
			this.btnSetDispersion.Name = "btnSetDispersion";
			this.btnSetDispersion.Size = new System.Drawing.Size(70, 27);
			this.btnSetDispersion.TabIndex = 4;
			this.btnSetDispersion.Text = "&Set All";
			this.toolTip.SetToolTip(this.btnSetDispersion, "Apply these values to all Output Curves.");
			this.btnSetDispersion.UseVisualStyleBackColor = true;
			this.btnSetDispersion.Click += new System.EventHandler(this.btnSetDispersion_Click);
			// 
			// nudDispersionCorrectionValue
			// 
			this.nudDispersionCorrectionValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudDispersionCorrectionValue.AutoSize = true;
			this.nudDispersionCorrectionValue.DecimalPlaces = 2;
			this.nudDispersionCorrectionValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.nudDispersionCorrectionValue.Location = new System.Drawing.Point(158, 41);
			this.nudDispersionCorrectionValue.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudDispersionCorrectionValue.Name = "nudDispersionCorrectionValue";
			this.nudDispersionCorrectionValue.Size = new System.Drawing.Size(56, 21);
			this.nudDispersionCorrectionValue.TabIndex = 3;
			this.toolTip.SetToolTip(this.nudDispersionCorrectionValue, "This will reset all the Dispersion Correction values in the table");
			// 
			// cbFillGaps
			// 
			this.cbFillGaps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbFillGaps.AutoSize = true;
			this.cbFillGaps.Location = new System.Drawing.Point(9, 20);
			this.cbFillGaps.Name = "cbFillGaps";
			this.cbFillGaps.Size = new System.Drawing.Size(173, 17);
			this.cbFillGaps.TabIndex = 1;
			this.cbFillGaps.Text = "Model missing data (All curves)";
			this.toolTip.SetToolTip(this.cbFillGaps, "Predict missing DTC or DTS using regression");
			this.cbFillGaps.UseVisualStyleBackColor = true;
			this.cbFillGaps.CheckedChanged += new System.EventHandler(this.cbFillGaps_CheckedChanged);
			// 
			// maskedTextBoxSmooth
			// 
			this.maskedTextBoxSmooth.Location = new System.Drawing.Point(259, 239);
			this.maskedTextBoxSmooth.Name = "maskedTextBoxSmooth";
			this.maskedTextBoxSmooth.Size = new System.Drawing.Size(100, 21);
			this.maskedTextBoxSmooth.TabIndex = 6;
			this.maskedTextBoxSmooth.Visible = false;
			this.maskedTextBoxSmooth.Leave += new System.EventHandler(this.maskedTextBoxSmooth_Leave);
			// 
			// maskedTextBoxDispersion
			// 
			this.maskedTextBoxDispersion.Location = new System.Drawing.Point(250, 139);
			this.maskedTextBoxDispersion.Name = "maskedTextBoxDispersion";
			this.maskedTextBoxDispersion.Size = new System.Drawing.Size(100, 21);
			this.maskedTextBoxDispersion.TabIndex = 5;
			this.maskedTextBoxDispersion.Visible = false;
			this.maskedTextBoxDispersion.Leave += new System.EventHandler(this.maskedTextBoxDispersion_Leave);
			// 
			// lvCurves
			// 
			this.lvCurves.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvCurves.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.lvCurves.FullRowSelect = true;
			this.lvCurves.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvCurves.HideSelection = false;
			this.lvCurves.Location = new System.Drawing.Point(0, 1);
			this.lvCurves.Name = "lvCurves";
			this.lvCurves.Size = new System.Drawing.Size(372, 264);
			this.lvCurves.TabIndex = 3;
			this.lvCurves.UseCompatibleStateImageBehavior = false;
			this.lvCurves.View = System.Windows.Forms.View.Details;
			this.lvCurves.Scroll += new System.Windows.Forms.ScrollEventHandler(this.lvCurves_Scroll);
			this.lvCurves.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvCurves_MouseUp);
			this.lvCurves.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Description";
			this.columnHeader1.Width = 125;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Curve Name";
			this.columnHeader2.Width = 125;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Pts. to Smooth";
			this.columnHeader3.Width = 85;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Disp. Cor.";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.btnSetDispersion);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.nudDispersionCorrectionValue);
			this.groupBox2.Controls.Add(this.cbDispersionCorrection);
			this.groupBox2.Location = new System.Drawing.Point(378, 96);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(220, 103);
			this.groupBox2.TabIndex = 27;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Simple Dispersion";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(35, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 13);
			this.label2.TabIndex = 24;
			this.label2.Text = "Correction Value:";
			// 
			// cbDispersionCorrection
			// 
			this.cbDispersionCorrection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbDispersionCorrection.AutoSize = true;
			this.cbDispersionCorrection.Location = new System.Drawing.Point(9, 18);
			this.cbDispersionCorrection.Name = "cbDispersionCorrection";
			this.cbDispersionCorrection.Size = new System.Drawing.Size(179, 17);
			this.cbDispersionCorrection.TabIndex = 2;
			this.cbDispersionCorrection.Text = "Simple Dispersion (DTS_ curves)";
			this.cbDispersionCorrection.UseVisualStyleBackColor = true;
			this.cbDispersionCorrection.CheckedChanged += new System.EventHandler(this.cbDispersionCorrection_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.cbFillGaps);
			this.groupBox3.Location = new System.Drawing.Point(378, 203);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(220, 48);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Gap Fill";
			// 
			// ctrlOutputCurves
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnRun);
			this.Controls.Add(this.maskedTextBoxDispersion);
			this.Controls.Add(this.maskedTextBoxSmooth);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.curveComboBox);
			this.Controls.Add(this.curveSetSelector);
			this.Controls.Add(this.lvCurves);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ctrlOutputCurves";
			this.Size = new System.Drawing.Size(601, 299);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNpts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDispersionCorrectionValue)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
