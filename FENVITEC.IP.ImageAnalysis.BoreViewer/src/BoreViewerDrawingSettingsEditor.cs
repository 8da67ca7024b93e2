/*
 * Copies a bore viewer's drawing settings into a panel of controls and writes them back. Setting
 * the BoreViewer property calls PopulateFromSettings, which fills the tool list for the current
 * view mode, the draw mode, palette, widths, colours, pick filters and length units, then calls
 * EnableDisableControls. UpdateSettings reads every control back into the settings, marks them
 * dirty and repopulates. The change handlers rerun EnableDisableControls so that dependent
 * controls follow the draw mode, the selected tool and QC mode. The Define button commits the
 * panel first, then opens the tool drawing dialog.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.BoreViewer.Misc;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	/// <summary>
	/// Class that is an editor in the Tool Editor Framework.  Presents gui for editing
	/// image analysis tool settings.
	/// </summary>
	public class BoreViewerDrawingSettingsEditor : UserControl
	{
			/// <summary>
		/// Constructor.
		/// </summary>
		public BoreViewerDrawingSettingsEditor()
			: base()
		{
			// Builds the controls and wires their handlers. The viewer field is still null, so the
			// controls show designer defaults until the BoreViewer property is assigned.
			InitializeComponent();
		}

		/// <summary>
		/// Shared by every method except the designer code and Dispose. EnableDisableControls,
		/// FindSelectedTool and IsToolValid dereference it without a null check, so they assume a
		/// viewer has been assigned first.
		/// </summary>
		private BoreViewer boreViewer;

		/// <summary>
		/// Get/Set the bore viewer image this is an editor for.
		/// </summary>
		public BoreViewer BoreViewer
		{
			get { return boreViewer; }
			set
			{
				// Assigning the viewer immediately fills the controls from its settings. Assigning
				// null leaves the controls unchanged.
				boreViewer = value;
				
				//populate the gui controls
				PopulateFromSettings();
			}
		}

		/// <summary>
		/// In QC mode only pad-based tools are listed. A tool that is not a Tool becomes null here
		/// and is excluded in QC mode but kept otherwise.
		/// </summary>
		private bool IsToolValid(Tool imageTool)
		{
			// The mode is read on each call, so the filter follows the viewer's current mode, not
			// the mode at assignment.
			if (this.boreViewer.BoreViewerSettings.ViewDataMode == BoreViewDataMode.QCMode)
			{
				if (imageTool is PadBasedTool)
					return true;
				else
					return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Update the display controls from the image selected.
		/// </summary>
		public void PopulateFromSettings()
		{
			// All later code uses boreViewer without a null check, so this return guards the whole
			// refresh.
			if (this.boreViewer == null) return;
			
			//fill in all the gui detail
			IWell well = this.boreViewer.BoreViewerSettings.Well;
				
			BoreViewerDrawingSettings settings = this.boreViewer.BoreViewerSettings.DrawingSettings;
						
			// Clearing the list can raise SelectedIndexChanged, which calls EnableDisableControls.
			// That call relies on boreViewer being set.
			this.cmbTools.Items.Clear();
			//add image tools to the list
			foreach (ITool tool in well.Get<IImageAnalysisCollections>().ImageTools)
			{
				// Items are FullName strings, not tool objects. FindSelectedTool recovers the tool
				// by name, so two tools sharing a FullName resolve to whichever comes first in
				// ImageTools.
				if (IsToolValid(tool as Tool))
					this.cmbTools.Items.Add(tool.FullName);
			}
			// If the stored tool was filtered out, for example a non-pad-based tool in QC mode,
			// its name is not in the list. The selection is then cleared rather than moved to
			// index 0.
			if (this.boreViewer.BoreViewerSettings.Tool != null)
			{
				// FindStringExact does a case-insensitive whole-name match and returns -1 when nothing
				// matches, which clears the selection. FindSelectedTool later needs an exact,
				// case-sensitive name match.
				this.cmbTools.SelectedIndex = this.cmbTools.FindStringExact(this.boreViewer.BoreViewerSettings.Tool.FullName);
			}
			else if (this.cmbTools.Items.Count > 0)
				this.cmbTools.SelectedIndex = 0;

			//special case, to prevent the combo box from being confusing with items listed that do not apply.
			//remove entry refering to unimplemented mode if not in QC mode
			if (boreViewer.BoreViewerSettings.ViewDataMode != BoreViewDataMode.QCMode && 
				this.cmbDrawWellBoreFrom.Items.Count > 2)
			{
				// Index 2 is the third designer entry. Removing it happens at most once, since the
				// count check fails after the first removal. Indices 0 and 1 keep their meaning,
				// so the enum-to-index mapping below still holds.
				this.cmbDrawWellBoreFrom.Items.RemoveAt(2);
			}

			//general settings
			this.cmbDrawWellBoreFrom.SelectedIndex = Convert.ToInt32(settings.DrawWellFrom);

			// The picker is given the whole viewer rather than a palette value. UpdateSettings
			// later reads PaletteSettings back from the picker.
			this.palettePicker1.BoreViewer = boreViewer;
			
			// NumericUpDown.Value throws if the value is out of range. Line width must be 1 to 10.
			// The bit and tool widths allow 0 to 10, since their minimum is the default 0.
			this.nupLinePointWidth.Value = Convert.ToDecimal(settings.LineDrawingWidth);
			this.colorPickerLinePoint.Color = settings.LineDrawingColor;

			this.checkBoxTransparentStack.Checked = settings.TransparentStack;
			this.checkBoxFillGapsBetweenPads.Checked = settings.FillGapsBetweenPads;
			this.colorPickerFilledLineColor.Color = settings.FillGapLineDrawingColor;
			// Each Checked assignment that changes a value raises that box's CheckedChanged. Where
			// a handler is wired, EnableDisableControls then runs while later controls still hold
			// old values. The final call at the end settles the state.
			this.checkBoxSplineFit.Checked = settings.SplineFitRadiusInformation;
			// Only ToolDepthOnly checks the box. Any other mode is shown unchecked and written
			// back as AllDepths on the next update.
			this.checkBoxCenterOffsetMode.Checked = 
				(settings.CenterOffsetMode == BoreViewerDrawingSettings.OffsetCenterUsing.ToolDepthOnly);

			// Changing this box fires its wired handler mid-fill, so the enable state of the bit
			// colour and width briefly reflects a partly loaded panel.
			this.checkBoxDisplayBitDiameter.Checked = settings.DrawBitDiameter;
			this.colorBitDiameter.Color = settings.BitDrawingColor;
			this.nupBitLineWidth.Value = Convert.ToDecimal(settings.BitDiameterLineThickness);
			this.chkBitOnTop.Checked = settings.DrawBitOnTop;

			this.checkBoxDisplayTool.Checked = settings.DrawTool;
			this.nupToolLineWidth.Value = Convert.ToDecimal(settings.ToolLineThickness);
			this.chkToolOnTop.Checked = settings.DrawToolOnTop;

			this.checkBoxDisplayKeySeats.Checked = settings.DisplayKeySeatPicks;
			this.checkBoxDisplayBreakouts.Checked = settings.DisplayBreakoutPicks;
			this.checkBoxDisplayWellboreParallelFractures.Checked = settings.DisplayWellboreParallelFracturePicks;

			//grab units from the catalogue
			UnitCategory lengthCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length);
			// Clearing removes the two placeholder strings set in the designer. The list is then
			// refilled with Unit objects, which the combo displays through their ToString.
			cmbDrawingUnits.Items.Clear();
			foreach (Unit unit in lengthCategory.Units)
			{
				cmbDrawingUnits.Items.Add(unit);

				// This is a reference comparison, not an equality check. Only the catalogue
				// instance identical to ProcessingUnit is selected. If none matches, nothing is
				// selected and UpdateSettings writes back null.
				if ((object)unit == (object)settings.ProcessingUnit)
					cmbDrawingUnits.SelectedItem = unit;

			}

			// The checkbox shows the inverse of UseCenterOffsets. Checked means offsets are not
			// used.
			if (settings.UseCenterOffsets == false)
			{
				checkBoxUncorrected.Checked = true;
			}
			else
			{
				checkBoxUncorrected.Checked = false;
			}

			// Runs last so that enable and visibility rules see the fully loaded values. It may
			// also change Checked states, such as clearing gap filling under solid lines, which
			// then differ from the stored settings until UpdateSettings runs.
			EnableDisableControls();
		}

		/// <summary>
		/// Returns the first tool whose FullName equals the combo text exactly. Returns null when
		/// there is no well or no match.
		/// </summary>
		private Tool FindSelectedTool()
		{
			// For a DropDownList combo this is the selected item's text, or empty when nothing is
			// selected.
			string toolName = this.cmbTools.Text;
			if (boreViewer.BoreViewerSettings.Well != null)
			{
				// The loop variable is Tool, so each ITool is cast explicitly. An item that is not
				// a Tool raises InvalidCastException here, unlike the listing loop, which uses an
				// as-cast.
				foreach (Tool tool in boreViewer.BoreViewerSettings.Well.Get< IImageAnalysisCollections>().ImageTools)
				{
					if (toolName.Equals(tool.FullName))
					{
						return tool;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Update the processing settings from the controls.
		/// </summary>
		public void UpdateSettings()
		{
			// Same guard as PopulateFromSettings. Without a viewer, nothing is read or written.
			if (boreViewer == null) return;
			IWell well = boreViewer.BoreViewerSettings.Well;
			BoreViewerDrawingSettings settings = boreViewer.BoreViewerSettings.DrawingSettings;
			
			// With no selection, the stored Tool is left as it is. With a selection whose name
			// finds no exact match, FindSelectedTool returns null and the stored Tool becomes
			// null.
			if (this.cmbTools.SelectedItem != null)
			{
				boreViewer.BoreViewerSettings.Tool = FindSelectedTool();
			}

			// The combo index maps straight onto DrawBoreFromSetting. The item order in
			// cmbDrawWellBoreFrom must match the enum's numeric order.
			settings.DrawWellFrom = (BoreViewerDrawingSettings.DrawBoreFromSetting)this.cmbDrawWellBoreFrom.SelectedIndex;
			// The palette value comes from the picker that PopulateFromSettings bound to this
			// viewer.
			settings.PaletteSettings = this.palettePicker1.PaletteSettings;

			// The stored widths are limited by the NumericUpDown ranges set in the designer: 1 to
			// 10 for the line width and 0 to 10 for the bit and tool widths.
			settings.LineDrawingWidth = Convert.ToInt32(this.nupLinePointWidth.Value);
			settings.LineDrawingColor = this.colorPickerLinePoint.Color;

			settings.TransparentStack = this.checkBoxTransparentStack.Checked;
			settings.FillGapsBetweenPads = this.checkBoxFillGapsBetweenPads.Checked;
			settings.FillGapLineDrawingColor = this.colorPickerFilledLineColor.Color;
			settings.SplineFitRadiusInformation = this.checkBoxSplineFit.Checked;
			// Only two offset modes are ever written. Any other stored mode is lost on the first
			// update.
			settings.CenterOffsetMode = this.checkBoxCenterOffsetMode.Checked ?
				BoreViewerDrawingSettings.OffsetCenterUsing.ToolDepthOnly : BoreViewerDrawingSettings.OffsetCenterUsing.AllDepths;

			settings.DrawBitDiameter = this.checkBoxDisplayBitDiameter.Checked;
			settings.BitDrawingColor = this.colorBitDiameter.Color;
			settings.BitDiameterLineThickness = Convert.ToInt32(this.nupBitLineWidth.Value);
			settings.DrawBitOnTop = this.chkBitOnTop.Checked;

			settings.DrawTool = this.checkBoxDisplayTool.Checked;
			settings.ToolLineThickness = Convert.ToInt32(this.nupToolLineWidth.Value);
			settings.DrawToolOnTop = this.chkToolOnTop.Checked;

			settings.DisplayKeySeatPicks = this.checkBoxDisplayKeySeats.Checked;
			settings.DisplayBreakoutPicks = this.checkBoxDisplayBreakouts.Checked;
			settings.DisplayWellboreParallelFracturePicks = this.checkBoxDisplayWellboreParallelFractures.Checked;

			settings.ProcessingUnit = (Unit)this.cmbDrawingUnits.SelectedItem;

			// UseCenterOffsets is written only while the checkbox is visible. Otherwise the stored
			// value is kept.
			if (checkBoxUncorrected.Visible)
			{
				if (checkBoxUncorrected.Checked == true)
				{
					settings.UseCenterOffsets = false;
				}
				else
				{
					settings.UseCenterOffsets = true;
				}
			}

			// Marks the drawing settings for redraw on the next refresh.
			settings.Dirty = true;	//to refresh display

			// Reading back re-applies filtering and enable rules to the controls. It also rebuilds
			// both lists, so selections come from the stored settings again.
			PopulateFromSettings();
		}

		/// <summary>
		/// Derives the enabled, visible and sometimes checked state of dependent controls from the
		/// draw mode, the checkboxes, the selected tool and the view mode. It writes nothing to the
		/// settings. Outside QC mode with no tool selected, the whole tool-dependent block is
		/// skipped, so those controls keep their previous state.
		/// </summary>
		private void EnableDisableControls()
		{
			// Same index-to-enum mapping as UpdateSettings. A value of -1 (no selection) matches
			// neither SolidLines nor ImagePixels, so both colour and palette controls are
			// disabled.
			BoreViewerDrawingSettings.DrawBoreFromSetting drawFromSetting = (BoreViewerDrawingSettings.DrawBoreFromSetting)this.cmbDrawWellBoreFrom.SelectedIndex;
			
			// The line colour applies only to SolidLines and the palette only to ImagePixels. Any
			// other draw mode disables all three controls.
			this.lblLineColor.Enabled = drawFromSetting == BoreViewerDrawingSettings.DrawBoreFromSetting.SolidLines;
			this.colorPickerLinePoint.Enabled = drawFromSetting == BoreViewerDrawingSettings.DrawBoreFromSetting.SolidLines;
			this.palettePicker1.Enabled = drawFromSetting == BoreViewerDrawingSettings.DrawBoreFromSetting.ImagePixels;

			// Disabling these keeps their values, and UpdateSettings still writes them even while
			// bit display is off.
			this.colorBitDiameter.Enabled = this.checkBoxDisplayBitDiameter.Checked;
			this.nupBitLineWidth.Enabled = this.checkBoxDisplayBitDiameter.Checked;
			this.chkBitOnTop.Enabled = this.checkBoxDisplayBitDiameter.Checked;

			this.nupToolLineWidth.Enabled = this.checkBoxDisplayTool.Checked;
			this.chkToolOnTop.Enabled = this.checkBoxDisplayTool.Checked;

			// Define needs both a selected item and a tool whose name matches exactly. A selected
			// name with no match leaves the button disabled.
			this.btnDefineTool.Enabled = ((this.cmbTools.SelectedItem != null)&&(FindSelectedTool() != null));

			// In QC mode these options are disabled whatever tool is selected. Outside QC mode
			// they change only when a tool is selected.
			if (boreViewer.BoreViewerSettings.ViewDataMode == BoreViewDataMode.QCMode)
			{
				// The draw mode is locked in QC mode, so the value loaded from the settings is the
				// one written back.
				this.cmbDrawWellBoreFrom.Enabled = false;
				
				this.checkBoxSplineFit.Enabled = false;
				this.checkBoxFillGapsBetweenPads.Enabled = false;
				this.colorPickerFilledLineColor.Enabled = false;

				this.checkBoxTransparentStack.Enabled = false;


				Tool tool = FindSelectedTool();
				if (tool != null)
				{
					// Single-offset re-projection is offered only when the chosen tool reports
					// center offsets.
					this.checkBoxCenterOffsetMode.Enabled = tool.HasCenterOffsets;
				}
				else
				{
					this.checkBoxCenterOffsetMode.Enabled = false;
				}

				// This visibility also decides whether UpdateSettings writes UseCenterOffsets.
				this.checkBoxUncorrected.Visible = this.boreViewer.BoreViewerSettings.CanToggleCenterCorrected;
				this.checkBoxDisplayKeySeats.Enabled = false;
				this.checkBoxDisplayBreakouts.Enabled = false;
				this.checkBoxDisplayWellboreParallelFractures.Enabled = false;
			}
			else if (this.cmbTools.SelectedItem != null)
			{			
				Tool tool = FindSelectedTool();
				// The type test is false for any tool that is not pad-based, which sends control
				// to the branch that unchecks spline fitting and gap filling.
				bool doPadBased_Options = tool is PadBasedTool;			

				this.checkBoxSplineFit.Enabled = doPadBased_Options;
				this.checkBoxFillGapsBetweenPads.Enabled = doPadBased_Options;
				// The gap colour is editable only for pad-based tools with gap filling checked.
				this.colorPickerFilledLineColor.Enabled = doPadBased_Options && checkBoxFillGapsBetweenPads.Checked;

				if (doPadBased_Options)
				{
					// These assignments override the enable state set just above. Pad-based
					// options apply only when drawing image pixels.
					this.checkBoxFillGapsBetweenPads.Enabled =
						drawFromSetting == BoreViewerDrawingSettings.DrawBoreFromSetting.ImagePixels;
					this.checkBoxSplineFit.Enabled =
						drawFromSetting == BoreViewerDrawingSettings.DrawBoreFromSetting.ImagePixels;

					if (drawFromSetting == BoreViewerDrawingSettings.DrawBoreFromSetting.SolidLines)
					{
						//not supporting these with lines, interpolation would be bad.
						this.checkBoxSplineFit.Checked = false;
						// Changing this checkbox raises its CheckedChanged handler, which
						// re-enters this method. The nested pass sees the boxes already cleared,
						// so it changes nothing further and the recursion ends.
						this.checkBoxFillGapsBetweenPads.Checked = false;
					}
					else
					{

						// Gap filling implies spline fitting. Checking fill gaps disables the
						// spline box and forces it checked. Unchecking fill gaps re-enables it but
						// leaves it checked.
						this.checkBoxSplineFit.Enabled = !this.checkBoxFillGapsBetweenPads.Checked;
						//if gap filling is on, spline fit will be done, so reflect
						//this.
						if (this.checkBoxFillGapsBetweenPads.Checked)
							this.checkBoxSplineFit.Checked = true;
					}
				}
				else
				{
					//do not support these for non pad based tools
					this.checkBoxSplineFit.Checked = false;
					this.checkBoxFillGapsBetweenPads.Checked = false;
				}
				// Applied after the pad-based rules, so center-offset availability depends only on
				// the tool, whatever the draw mode.
				this.checkBoxCenterOffsetMode.Enabled = tool.HasCenterOffsets;

				this.checkBoxUncorrected.Visible = this.boreViewer.BoreViewerSettings.CanToggleCenterCorrected;
			}
		}

		private void cmbDrawWellBoreFrom_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableDisableControls();
		}

		private void checkBoxDisplayBitDiameter_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableControls();
		}

		private void checkBoxDisplayTool_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableControls();
		}

		private void btnDefineTool_Click(object sender, EventArgs e)
		{
			// Commits every pending edit on this panel before the dialog opens, including the tool
			// choice.
			UpdateSettings();
			// Without stored tool settings, the click only commits the panel's edits and no dialog
			// opens.
			if (boreViewer.BoreViewerSettings.ToolSettings != null)
			{
				// UpdateSettings has just rebuilt the tool list and restored its selection, so
				// FindSelectedTool here returns the tool that was just stored.
				FENVITEC.IP.ImageAnalysis.UI.ToolManagement.BoreViewerToolDrawingSettingsForm toolSettingsForm =
					new FENVITEC.IP.ImageAnalysis.UI.ToolManagement.BoreViewerToolDrawingSettingsForm(
					this.boreViewer.BoreViewerSettings.Well, FindSelectedTool(),
					boreViewer.BoreViewerSettings.ToolSettings,
					FENVITEC.IP.ImageAnalysis.Tools.UI.ToolSettingMode.CachedSettingsSensitive);

				//then show it
				if (toolSettingsForm.ShowDialog() == DialogResult.OK)
				{
					// The viewer is marked dirty and redrawn only when the dialog is accepted.
					boreViewer.BoreViewerSettings.Dirty = true;
					// Asks the viewer control to repaint, so the dirty settings are redrawn.
					boreViewer.Refresh();
				}
			}
		}

		private void cmbTools_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableDisableControls();
		}

		private void checkBoxFillGapsBetweenPads_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableControls();
		}

		private void checkBoxFillGapsBetweenPads_CheckedChanged_1(object sender, EventArgs e)
		{
			EnableDisableControls();
		}

		private void checkBoxDisplayBitDiameter_CheckedChanged_1(object sender, EventArgs e)
		{
			EnableDisableControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base Control disposal also disposes the child controls added in
			// InitializeComponent.
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Creates the controls, sets their ranges and wires the handlers. The three-entry
		/// draw-mode list and the NumericUpDown limits here are relied on by PopulateFromSettings
		/// and UpdateSettings. The placeholder strings in the units combo are replaced at runtime.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupData = new System.Windows.Forms.GroupBox();
			this.colorBitDiameter = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
			this.checkBoxDisplayTool = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayBitDiameter = new System.Windows.Forms.CheckBox();
			this.btnDefineTool = new System.Windows.Forms.Button();
			this.cmbTools = new System.Windows.Forms.ComboBox();
			this.lblTool = new System.Windows.Forms.Label();
			this.groupHowToDraw = new System.Windows.Forms.GroupBox();
			this.checkBoxUncorrected = new System.Windows.Forms.CheckBox();
			this.checkBoxCenterOffsetMode = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbDrawingUnits = new System.Windows.Forms.ComboBox();
			this.checkBoxFillGapsBetweenPads = new System.Windows.Forms.CheckBox();
			this.colorPickerFilledLineColor = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
			this.checkBoxSplineFit = new System.Windows.Forms.CheckBox();
			this.checkBoxTransparentStack = new System.Windows.Forms.CheckBox();
			this.lblLineColor = new System.Windows.Forms.Label();
			this.colorPickerLinePoint = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
			this.nupLinePointWidth = new System.Windows.Forms.NumericUpDown();
			this.cmbDrawWellBoreFrom = new System.Windows.Forms.ComboBox();
			this.lblDrawWellBoreFrom = new System.Windows.Forms.Label();
			this.lblLinePointWidth = new System.Windows.Forms.Label();
			this.lblPalette = new System.Windows.Forms.Label();
			this.checkBoxDisplayBreakouts = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayKeySeats = new System.Windows.Forms.CheckBox();
			this.groupPickFilter = new System.Windows.Forms.GroupBox();
			this.lblPickFiltering = new System.Windows.Forms.Label();
			this.checkBoxDisplayWellboreParallelFractures = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.nupBitLineWidth = new System.Windows.Forms.NumericUpDown();
			this.chkBitOnTop = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.nupToolLineWidth = new System.Windows.Forms.NumericUpDown();
			this.chkToolOnTop = new System.Windows.Forms.CheckBox();
			this.palettePicker1 = new FENVITEC.IP.ImageAnalysis.BoreViewer.Misc.PalettePicker();
			this.groupData.SuspendLayout();
			this.groupHowToDraw.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupLinePointWidth)).BeginInit();
			this.groupPickFilter.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupBitLineWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupToolLineWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// groupData
			// 
			this.groupData.Controls.Add(this.chkToolOnTop);
			this.groupData.Controls.Add(this.nupToolLineWidth);
			this.groupData.Controls.Add(this.label3);
			this.groupData.Controls.Add(this.chkBitOnTop);
			this.groupData.Controls.Add(this.nupBitLineWidth);
			this.groupData.Controls.Add(this.label2);
			this.groupData.Controls.Add(this.colorBitDiameter);
			this.groupData.Controls.Add(this.checkBoxDisplayTool);
			this.groupData.Controls.Add(this.checkBoxDisplayBitDiameter);
			this.groupData.Controls.Add(this.btnDefineTool);
			this.groupData.Controls.Add(this.cmbTools);
			this.groupData.Controls.Add(this.lblTool);
			this.groupData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupData.Location = new System.Drawing.Point(3, 3);
			this.groupData.Name = "groupData";
			this.groupData.Size = new System.Drawing.Size(404, 99);
			this.groupData.TabIndex = 0;
			this.groupData.TabStop = false;
			this.groupData.Text = "Tool";
			// 
			// colorBitDiameter
			// 
			this.colorBitDiameter.Location = new System.Drawing.Point(133, 50);
			this.colorBitDiameter.Margin = new System.Windows.Forms.Padding(0);
			this.colorBitDiameter.MaximumSize = new System.Drawing.Size(62, 21);
			this.colorBitDiameter.MinimumSize = new System.Drawing.Size(62, 21);
			this.colorBitDiameter.Name = "colorBitDiameter";
			this.colorBitDiameter.Size = new System.Drawing.Size(62, 21);
			this.colorBitDiameter.TabIndex = 13;
			// 
			// checkBoxDisplayTool
			// 
			this.checkBoxDisplayTool.AutoSize = true;
			this.checkBoxDisplayTool.Location = new System.Drawing.Point(10, 77);
			this.checkBoxDisplayTool.Name = "checkBoxDisplayTool";
			this.checkBoxDisplayTool.Size = new System.Drawing.Size(84, 17);
			this.checkBoxDisplayTool.TabIndex = 6;
			this.checkBoxDisplayTool.Text = "Display Tool";
			this.checkBoxDisplayTool.UseVisualStyleBackColor = true;
			this.checkBoxDisplayTool.CheckedChanged += new System.EventHandler(this.checkBoxDisplayTool_CheckedChanged);
			// 
			// checkBoxDisplayBitDiameter
			// 
			this.checkBoxDisplayBitDiameter.AutoSize = true;
			this.checkBoxDisplayBitDiameter.Location = new System.Drawing.Point(10, 54);
			this.checkBoxDisplayBitDiameter.Name = "checkBoxDisplayBitDiameter";
			this.checkBoxDisplayBitDiameter.Size = new System.Drawing.Size(120, 17);
			this.checkBoxDisplayBitDiameter.TabIndex = 5;
			this.checkBoxDisplayBitDiameter.Text = "Display Bit Diameter";
			this.checkBoxDisplayBitDiameter.UseVisualStyleBackColor = true;
			this.checkBoxDisplayBitDiameter.CheckedChanged += new System.EventHandler(this.checkBoxDisplayBitDiameter_CheckedChanged_1);
			// 
			// btnDefineTool
			// 
			this.btnDefineTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDefineTool.Location = new System.Drawing.Point(335, 20);
			this.btnDefineTool.Name = "btnDefineTool";
			this.btnDefineTool.Size = new System.Drawing.Size(63, 23);
			this.btnDefineTool.TabIndex = 2;
			this.btnDefineTool.Text = "Define";
			this.btnDefineTool.UseVisualStyleBackColor = true;
			this.btnDefineTool.Click += new System.EventHandler(this.btnDefineTool_Click);
			// 
			// cmbTools
			// 
			this.cmbTools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbTools.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTools.FormattingEnabled = true;
			this.cmbTools.Location = new System.Drawing.Point(110, 21);
			this.cmbTools.Name = "cmbTools";
			this.cmbTools.Size = new System.Drawing.Size(219, 21);
			this.cmbTools.TabIndex = 1;
			this.cmbTools.SelectedIndexChanged += new System.EventHandler(this.cmbTools_SelectedIndexChanged);
			// 
			// lblTool
			// 
			this.lblTool.AutoSize = true;
			this.lblTool.Location = new System.Drawing.Point(76, 24);
			this.lblTool.Name = "lblTool";
			this.lblTool.Size = new System.Drawing.Size(28, 13);
			this.lblTool.TabIndex = 0;
			this.lblTool.Text = "Tool";
			// 
			// groupHowToDraw
			// 
			this.groupHowToDraw.Controls.Add(this.checkBoxUncorrected);
			this.groupHowToDraw.Controls.Add(this.checkBoxCenterOffsetMode);
			this.groupHowToDraw.Controls.Add(this.label1);
			this.groupHowToDraw.Controls.Add(this.cmbDrawingUnits);
			this.groupHowToDraw.Controls.Add(this.checkBoxFillGapsBetweenPads);
			this.groupHowToDraw.Controls.Add(this.colorPickerFilledLineColor);
			this.groupHowToDraw.Controls.Add(this.checkBoxSplineFit);
			this.groupHowToDraw.Controls.Add(this.checkBoxTransparentStack);
			this.groupHowToDraw.Controls.Add(this.palettePicker1);
			this.groupHowToDraw.Controls.Add(this.lblLineColor);
			this.groupHowToDraw.Controls.Add(this.colorPickerLinePoint);
			this.groupHowToDraw.Controls.Add(this.nupLinePointWidth);
			this.groupHowToDraw.Controls.Add(this.cmbDrawWellBoreFrom);
			this.groupHowToDraw.Controls.Add(this.lblDrawWellBoreFrom);
			this.groupHowToDraw.Controls.Add(this.lblLinePointWidth);
			this.groupHowToDraw.Controls.Add(this.lblPalette);
			this.groupHowToDraw.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupHowToDraw.Location = new System.Drawing.Point(3, 108);
			this.groupHowToDraw.Name = "groupHowToDraw";
			this.groupHowToDraw.Size = new System.Drawing.Size(404, 241);
			this.groupHowToDraw.TabIndex = 1;
			this.groupHowToDraw.TabStop = false;
			this.groupHowToDraw.Text = "Data Drawing";
			// 
			// checkBoxUncorrected
			// 
			this.checkBoxUncorrected.AutoSize = true;
			this.checkBoxUncorrected.Location = new System.Drawing.Point(110, 219);
			this.checkBoxUncorrected.Name = "checkBoxUncorrected";
			this.checkBoxUncorrected.Size = new System.Drawing.Size(125, 17);
			this.checkBoxUncorrected.TabIndex = 15;
			this.checkBoxUncorrected.Text = "Display Uncorrected ";
			this.checkBoxUncorrected.UseVisualStyleBackColor = true;
			// 
			// checkBoxCenterOffsetMode
			// 
			this.checkBoxCenterOffsetMode.AutoSize = true;
			this.checkBoxCenterOffsetMode.Location = new System.Drawing.Point(110, 196);
			this.checkBoxCenterOffsetMode.Name = "checkBoxCenterOffsetMode";
			this.checkBoxCenterOffsetMode.Size = new System.Drawing.Size(204, 17);
			this.checkBoxCenterOffsetMode.TabIndex = 14;
			this.checkBoxCenterOffsetMode.Text = "Re-project center using a single offset";
			this.checkBoxCenterOffsetMode.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(34, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Draw data as";
			// 
			// cmbDrawingUnits
			// 
			this.cmbDrawingUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDrawingUnits.FormattingEnabled = true;
			this.cmbDrawingUnits.Items.AddRange(new object[] {
			"Processed Image (use button values)",
			"Solid Lines (use caliper data only)"});
			this.cmbDrawingUnits.Location = new System.Drawing.Point(110, 19);
			this.cmbDrawingUnits.Name = "cmbDrawingUnits";
			this.cmbDrawingUnits.Size = new System.Drawing.Size(120, 21);
			this.cmbDrawingUnits.TabIndex = 1;
			// 
			// checkBoxFillGapsBetweenPads
			// 
			this.checkBoxFillGapsBetweenPads.AutoSize = true;
			this.checkBoxFillGapsBetweenPads.Location = new System.Drawing.Point(110, 150);
			this.checkBoxFillGapsBetweenPads.Name = "checkBoxFillGapsBetweenPads";
			this.checkBoxFillGapsBetweenPads.Size = new System.Drawing.Size(208, 17);
			this.checkBoxFillGapsBetweenPads.TabIndex = 11;
			this.checkBoxFillGapsBetweenPads.Text = "Fill Gaps between Pads with Solid Line";
			this.checkBoxFillGapsBetweenPads.UseVisualStyleBackColor = true;
			this.checkBoxFillGapsBetweenPads.CheckedChanged += new System.EventHandler(this.checkBoxFillGapsBetweenPads_CheckedChanged_1);
			// 
			// colorPickerFilledLineColor
			// 
			this.colorPickerFilledLineColor.Location = new System.Drawing.Point(335, 146);
			this.colorPickerFilledLineColor.Margin = new System.Windows.Forms.Padding(0);
			this.colorPickerFilledLineColor.MaximumSize = new System.Drawing.Size(62, 21);
			this.colorPickerFilledLineColor.MinimumSize = new System.Drawing.Size(62, 21);
			this.colorPickerFilledLineColor.Name = "colorPickerFilledLineColor";
			this.colorPickerFilledLineColor.Size = new System.Drawing.Size(62, 21);
			this.colorPickerFilledLineColor.TabIndex = 12;
			// 
			// checkBoxSplineFit
			// 
			this.checkBoxSplineFit.AutoSize = true;
			this.checkBoxSplineFit.Location = new System.Drawing.Point(110, 173);
			this.checkBoxSplineFit.Name = "checkBoxSplineFit";
			this.checkBoxSplineFit.Size = new System.Drawing.Size(166, 17);
			this.checkBoxSplineFit.TabIndex = 13;
			this.checkBoxSplineFit.Text = "Spline Fit Caliper for accuracy";
			this.checkBoxSplineFit.UseVisualStyleBackColor = true;
			// 
			// checkBoxTransparentStack
			// 
			this.checkBoxTransparentStack.AutoSize = true;
			this.checkBoxTransparentStack.Location = new System.Drawing.Point(110, 127);
			this.checkBoxTransparentStack.Name = "checkBoxTransparentStack";
			this.checkBoxTransparentStack.Size = new System.Drawing.Size(165, 17);
			this.checkBoxTransparentStack.TabIndex = 10;
			this.checkBoxTransparentStack.Text = "Display as Transparent Stack";
			this.checkBoxTransparentStack.UseVisualStyleBackColor = true;
			// 
			// lblLineColor
			// 
			this.lblLineColor.AutoSize = true;
			this.lblLineColor.Location = new System.Drawing.Point(176, 103);
			this.lblLineColor.Name = "lblLineColor";
			this.lblLineColor.Size = new System.Drawing.Size(54, 13);
			this.lblLineColor.TabIndex = 8;
			this.lblLineColor.Text = "Line Color";
			// 
			// colorPickerLinePoint
			// 
			this.colorPickerLinePoint.Location = new System.Drawing.Point(233, 98);
			this.colorPickerLinePoint.Margin = new System.Windows.Forms.Padding(0);
			this.colorPickerLinePoint.MaximumSize = new System.Drawing.Size(62, 21);
			this.colorPickerLinePoint.MinimumSize = new System.Drawing.Size(62, 21);
			this.colorPickerLinePoint.Name = "colorPickerLinePoint";
			this.colorPickerLinePoint.Size = new System.Drawing.Size(62, 21);
			this.colorPickerLinePoint.TabIndex = 9;
			// 
			// nupLinePointWidth
			// 
			this.nupLinePointWidth.Location = new System.Drawing.Point(110, 101);
			this.nupLinePointWidth.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nupLinePointWidth.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nupLinePointWidth.Name = "nupLinePointWidth";
			this.nupLinePointWidth.Size = new System.Drawing.Size(47, 20);
			this.nupLinePointWidth.TabIndex = 7;
			this.nupLinePointWidth.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// cmbDrawWellBoreFrom
			// 
			this.cmbDrawWellBoreFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbDrawWellBoreFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDrawWellBoreFrom.FormattingEnabled = true;
			this.cmbDrawWellBoreFrom.Items.AddRange(new object[] {
			"Processed Image (use button values)",
			"Solid Lines (use caliper data only)",
			"Points Only (use caliper data only)"});
			this.cmbDrawWellBoreFrom.Location = new System.Drawing.Point(110, 46);
			this.cmbDrawWellBoreFrom.Name = "cmbDrawWellBoreFrom";
			this.cmbDrawWellBoreFrom.Size = new System.Drawing.Size(206, 21);
			this.cmbDrawWellBoreFrom.TabIndex = 3;
			this.cmbDrawWellBoreFrom.SelectedIndexChanged += new System.EventHandler(this.cmbDrawWellBoreFrom_SelectedIndexChanged);
			// 
			// lblDrawWellBoreFrom
			// 
			this.lblDrawWellBoreFrom.AutoSize = true;
			this.lblDrawWellBoreFrom.Location = new System.Drawing.Point(7, 49);
			this.lblDrawWellBoreFrom.Name = "lblDrawWellBoreFrom";
			this.lblDrawWellBoreFrom.Size = new System.Drawing.Size(97, 13);
			this.lblDrawWellBoreFrom.TabIndex = 2;
			this.lblDrawWellBoreFrom.Text = "Draw wellbore from";
			// 
			// lblLinePointWidth
			// 
			this.lblLinePointWidth.AutoSize = true;
			this.lblLinePointWidth.Location = new System.Drawing.Point(17, 103);
			this.lblLinePointWidth.Name = "lblLinePointWidth";
			this.lblLinePointWidth.Size = new System.Drawing.Size(87, 13);
			this.lblLinePointWidth.TabIndex = 6;
			this.lblLinePointWidth.Text = "Line/Point Width";
			// 
			// lblPalette
			// 
			this.lblPalette.AutoSize = true;
			this.lblPalette.Location = new System.Drawing.Point(64, 76);
			this.lblPalette.Name = "lblPalette";
			this.lblPalette.Size = new System.Drawing.Size(40, 13);
			this.lblPalette.TabIndex = 4;
			this.lblPalette.Text = "Palette";
			// 
			// checkBoxDisplayBreakouts
			// 
			this.checkBoxDisplayBreakouts.AutoSize = true;
			this.checkBoxDisplayBreakouts.Location = new System.Drawing.Point(110, 19);
			this.checkBoxDisplayBreakouts.Name = "checkBoxDisplayBreakouts";
			this.checkBoxDisplayBreakouts.Size = new System.Drawing.Size(111, 17);
			this.checkBoxDisplayBreakouts.TabIndex = 1;
			this.checkBoxDisplayBreakouts.Text = "Display Breakouts";
			this.checkBoxDisplayBreakouts.UseVisualStyleBackColor = true;
			// 
			// checkBoxDisplayKeySeats
			// 
			this.checkBoxDisplayKeySeats.AutoSize = true;
			this.checkBoxDisplayKeySeats.Location = new System.Drawing.Point(110, 42);
			this.checkBoxDisplayKeySeats.Name = "checkBoxDisplayKeySeats";
			this.checkBoxDisplayKeySeats.Size = new System.Drawing.Size(109, 17);
			this.checkBoxDisplayKeySeats.TabIndex = 2;
			this.checkBoxDisplayKeySeats.Text = "Display Key-seats";
			this.checkBoxDisplayKeySeats.UseVisualStyleBackColor = true;
			// 
			// groupPickFilter
			// 
			this.groupPickFilter.Controls.Add(this.lblPickFiltering);
			this.groupPickFilter.Controls.Add(this.checkBoxDisplayWellboreParallelFractures);
			this.groupPickFilter.Controls.Add(this.checkBoxDisplayKeySeats);
			this.groupPickFilter.Controls.Add(this.checkBoxDisplayBreakouts);
			this.groupPickFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupPickFilter.Location = new System.Drawing.Point(3, 355);
			this.groupPickFilter.Name = "groupPickFilter";
			this.groupPickFilter.Size = new System.Drawing.Size(404, 91);
			this.groupPickFilter.TabIndex = 2;
			this.groupPickFilter.TabStop = false;
			this.groupPickFilter.Tag = "";
			this.groupPickFilter.Text = "Pick Filtering";
			// 
			// lblPickFiltering
			// 
			this.lblPickFiltering.AutoSize = true;
			this.lblPickFiltering.Location = new System.Drawing.Point(13, 20);
			this.lblPickFiltering.Name = "lblPickFiltering";
			this.lblPickFiltering.Size = new System.Drawing.Size(91, 13);
			this.lblPickFiltering.TabIndex = 0;
			this.lblPickFiltering.Text = "Select pick types:";
			// 
			// checkBoxDisplayWellboreParallelFractures
			// 
			this.checkBoxDisplayWellboreParallelFractures.AutoSize = true;
			this.checkBoxDisplayWellboreParallelFractures.Location = new System.Drawing.Point(110, 65);
			this.checkBoxDisplayWellboreParallelFractures.Name = "checkBoxDisplayWellboreParallelFractures";
			this.checkBoxDisplayWellboreParallelFractures.Size = new System.Drawing.Size(185, 17);
			this.checkBoxDisplayWellboreParallelFractures.TabIndex = 3;
			this.checkBoxDisplayWellboreParallelFractures.Text = "Display Wellbore-parallel fractures";
			this.checkBoxDisplayWellboreParallelFractures.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.groupData, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.groupPickFilter, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.groupHowToDraw, 0, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 4;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(410, 464);
			this.tableLayoutPanel.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(200, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 14;
			this.label2.Text = "Line Width";
			// 
			// nupBitLineWidth
			// 
			this.nupBitLineWidth.Location = new System.Drawing.Point(264, 53);
			this.nupBitLineWidth.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nupBitLineWidth.Name = "nupBitLineWidth";
			this.nupBitLineWidth.Size = new System.Drawing.Size(31, 20);
			this.nupBitLineWidth.TabIndex = 15;
			// 
			// chkBitOnTop
			// 
			this.chkBitOnTop.AutoSize = true;
			this.chkBitOnTop.Location = new System.Drawing.Point(307, 54);
			this.chkBitOnTop.Name = "chkBitOnTop";
			this.chkBitOnTop.Size = new System.Drawing.Size(90, 17);
			this.chkBitOnTop.TabIndex = 16;
			this.chkBitOnTop.Text = "Draw On Top";
			this.chkBitOnTop.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(99, 78);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 13);
			this.label3.TabIndex = 17;
			this.label3.Text = "Line Width";
			// 
			// nupToolLineWidth
			// 
			this.nupToolLineWidth.Location = new System.Drawing.Point(163, 76);
			this.nupToolLineWidth.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nupToolLineWidth.Name = "nupToolLineWidth";
			this.nupToolLineWidth.Size = new System.Drawing.Size(41, 20);
			this.nupToolLineWidth.TabIndex = 18;
			// 
			// chkToolOnTop
			// 
			this.chkToolOnTop.AutoSize = true;
			this.chkToolOnTop.Location = new System.Drawing.Point(215, 77);
			this.chkToolOnTop.Name = "chkToolOnTop";
			this.chkToolOnTop.Size = new System.Drawing.Size(90, 17);
			this.chkToolOnTop.TabIndex = 19;
			this.chkToolOnTop.Text = "Draw On Top";
			this.chkToolOnTop.UseVisualStyleBackColor = true;
			// 
			// palettePicker1
			// 
			this.palettePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.palettePicker1.BoreViewer = null;
			this.palettePicker1.Location = new System.Drawing.Point(110, 72);
			this.palettePicker1.Name = "palettePicker1";
			this.palettePicker1.Size = new System.Drawing.Size(288, 23);
			this.palettePicker1.TabIndex = 5;
			// 
			// BoreViewerDrawingSettingsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "BoreViewerDrawingSettingsEditor";
			this.Size = new System.Drawing.Size(410, 464);
			this.groupData.ResumeLayout(false);
			this.groupData.PerformLayout();
			this.groupHowToDraw.ResumeLayout(false);
			this.groupHowToDraw.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupLinePointWidth)).EndInit();
			this.groupPickFilter.ResumeLayout(false);
			this.groupPickFilter.PerformLayout();
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nupBitLineWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupToolLineWidth)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupData;
		private System.Windows.Forms.ComboBox cmbTools;
		private System.Windows.Forms.Label lblTool;
		private System.Windows.Forms.GroupBox groupHowToDraw;
		private System.Windows.Forms.Label lblPalette;
		private System.Windows.Forms.Label lblLinePointWidth;
		private System.Windows.Forms.Button btnDefineTool;
		private System.Windows.Forms.NumericUpDown nupLinePointWidth;
		/// <summary>
		/// Its selected index doubles as the DrawBoreFromSetting value in three methods, so its
		/// item order carries meaning.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbDrawWellBoreFrom;
		private System.Windows.Forms.Label lblDrawWellBoreFrom;
		private FENVITEC.IP.UI.WinForms.Components.ColorPicker colorPickerLinePoint;
		private System.Windows.Forms.CheckBox checkBoxDisplayBreakouts;
		private System.Windows.Forms.CheckBox checkBoxDisplayKeySeats;
		private System.Windows.Forms.GroupBox groupPickFilter;
		private System.Windows.Forms.CheckBox checkBoxDisplayWellboreParallelFractures;
		private System.Windows.Forms.Label lblLineColor;
		private FENVITEC.IP.ImageAnalysis.BoreViewer.Misc.PalettePicker palettePicker1;
		private System.Windows.Forms.CheckBox checkBoxTransparentStack;
		private System.Windows.Forms.CheckBox checkBoxSplineFit;
		private FENVITEC.IP.UI.WinForms.Components.ColorPicker colorPickerFilledLineColor;
		private System.Windows.Forms.CheckBox checkBoxFillGapsBetweenPads;
		/// <summary>
		/// Holds Unit objects at runtime. Its SelectedItem is cast to Unit when writing back.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbDrawingUnits;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBoxDisplayTool;
		private System.Windows.Forms.CheckBox checkBoxDisplayBitDiameter;
		private System.Windows.Forms.Label lblPickFiltering;
		private FENVITEC.IP.UI.WinForms.Components.ColorPicker colorBitDiameter;
		private System.Windows.Forms.CheckBox checkBoxCenterOffsetMode;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		/// <summary>
		/// Shows the inverse of UseCenterOffsets and is written back only while visible.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxUncorrected;
		private System.Windows.Forms.CheckBox chkToolOnTop;
		private System.Windows.Forms.NumericUpDown nupToolLineWidth;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkBitOnTop;
		private System.Windows.Forms.NumericUpDown nupBitLineWidth;
		private System.Windows.Forms.Label label2;
	}
}
