/*
 * A WinForms control that edits well diagram display settings: width mode, whether values come
 * from thickness or metal-loss sections, which elements are drawn, labels, and a grid with one row
 * per plot element holding Display, Values and curve X dimension. PopulateFromSettings copies a
 * settings object into the controls and binds grid rows built from the diagram's cylindrical
 * sections, merged with saved per-element entries. GetCurrentSettings reads the controls and grid
 * back into a new settings object. The grid handlers commit Display clicks at once, make the
 * Values cell read-only and unchecked whenever Display is off, and keep the X dimension between 0
 * and the row's NumberofXDimensions.
 */
using FENVITEC.IP.API;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FENVITEC.IP.Charting.WellDiagram
{
	public class WellDiagramDisplaySettingsControl : UserControl
	{
		/// <summary>
		/// True while PopulateFromSettings sets the radio buttons, so rbThickness_CheckedChanged
		/// does not rebuild the grid halfway through loading.
		/// </summary>
		private bool loading;
		/// <summary>
		/// The last diagram loaded. It is the source of the plot elements and the guard that skips
		/// reloading the same instance.
		/// </summary>
		private IWellDiagram wellDiagram;
		/// <summary>
		/// The settings loaded last. Their saved per-element entries are merged into the rows each
		/// time the grid is rebuilt.
		/// </summary>
		private WellDiagramDisplaySettings settings;
		/// <summary>
		/// Set on every PopulateFromSettings call, even when the same diagram makes the call return
		/// early, and passed to the description builder for row names.
		/// </summary>
		private IWell well;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dgWellDiagramDisplayItems;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbPercentageLoss;
		private System.Windows.Forms.RadioButton rbThickness;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkHardware;
		private System.Windows.Forms.CheckBox chkPerforations;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton rbNarrowWidth;
		private System.Windows.Forms.RadioButton rbFullWidth;
		private System.Windows.Forms.CheckBox chkCollars;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnItemName;
		private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnDisplay;
		private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnValues;
		private System.Windows.Forms.DataGridViewTextBoxColumn XDimension;
		private System.Windows.Forms.CheckBox checkBoxShowLabels;

		public WellDiagramDisplaySettingsControl()
		{
			InitializeComponent();
		}

		public void PopulateFromSettings(IWellDiagram wellDiagram, WellDiagramDisplaySettings settings, IWell well)
		{
			this.well = well;
			// Reference check: passing the same diagram instance again leaves the controls and any
			// unsaved grid edits untouched.
			if (this.wellDiagram != null && this.wellDiagram == wellDiagram)
			{
				return;
			}

			loading = true;

			try
			{
				// Only the designer columns, bound by DataPropertyName, are shown.
				dgWellDiagramDisplayItems.AutoGenerateColumns = false;

				this.wellDiagram = wellDiagram;

				// A null argument is replaced by default settings so the reads below need no null
				// checks.
				if (settings == null)
				{
					settings = new WellDiagramDisplaySettings();
				}

				this.settings = settings;

				if (settings.HorizontalDisplay == HorizontalDisplayMode.Full)
				{
					rbFullWidth.Checked = true;
				}
				else
				{
					rbNarrowWidth.Checked = true;
				}

				if (settings.PlotSectionType == PlotSectionType.CylindricalSection)
				{
					rbThickness.Checked = true;
				}
				else
				{
					rbPercentageLoss.Checked = true;
				}

				// Each checkbox reflects one flag bit; for example, ElementsToRender =
				// Perforations | Collars checks chkPerforations and chkCollars and leaves
				// chkHardware clear.
				chkPerforations.Checked = (settings.ElementsToRender & WellDiagramRenderingElements.Perforations) == WellDiagramRenderingElements.Perforations;
				chkHardware.Checked = (settings.ElementsToRender & WellDiagramRenderingElements.Hardware) == WellDiagramRenderingElements.Hardware;
				chkCollars.Checked = (settings.ElementsToRender & WellDiagramRenderingElements.Collars) == WellDiagramRenderingElements.Collars;

				rbPercentageLoss.CheckedChanged += new EventHandler(rbThickness_CheckedChanged);

				// This must come after rbThickness is set above, because
				// GetWellDiagramDisplayItems picks the section type from that radio button.
				dgWellDiagramDisplayItems.DataSource = GetWellDiagramDisplayItems(well);

				checkBoxShowLabels.Checked = settings.DisplayLabels;
			}
			finally
			{
				// Reset even if a step throws, so later radio changes still rebuild the grid.
				loading = false;
			}
		}

		public WellDiagramDisplaySettings GetCurrentSettings()
		{
			// Builds a fresh object rather than changing the stored settings; only the section
			// type goes through the constructor.
			WellDiagramDisplaySettings settings = new WellDiagramDisplaySettings(this.rbThickness.Checked ? PlotSectionType.CylindricalSection : PlotSectionType.PercentageLoss);

			settings.HorizontalDisplay = this.rbFullWidth.Checked ? HorizontalDisplayMode.Full : HorizontalDisplayMode.Narrow;

			// Each checkbox either sets or clears its bit, so the result does not depend on any
			// flags the constructor puts in ElementsToRender.
			if (chkHardware.Checked)
			{
				settings.ElementsToRender |= WellDiagramRenderingElements.Hardware;
			}
			else
			{
				settings.ElementsToRender &= ~WellDiagramRenderingElements.Hardware;
			}

			if (chkPerforations.Checked)
			{
				settings.ElementsToRender |= WellDiagramRenderingElements.Perforations;
			}
			else
			{
				settings.ElementsToRender &= ~WellDiagramRenderingElements.Perforations;
			}

			if (chkCollars.Checked)
			{
				settings.ElementsToRender |= WellDiagramRenderingElements.Collars;
			}
			else
			{
				settings.ElementsToRender &= ~WellDiagramRenderingElements.Collars;
			}
      
      // The grid must already be bound by PopulateFromSettings; the cast expects the list assigned
      // there.
      IList<WellDiagramDisplayItem> displayItems = (IList<WellDiagramDisplayItem>)dgWellDiagramDisplayItems.DataSource;

			// The grid is bound to these objects, so the user's edits are read straight from their
			// properties.
			foreach (WellDiagramDisplayItem displayItem in displayItems)
			{
				settings.DisplaySections.Add(new WellDiagramDisplaySettingsItem()
				{
					Id = displayItem.Id,
					Display = displayItem.Display,
					DisplayValues = displayItem.DisplayValues,
          CurveXDimension = displayItem.CurveXDimension
				});
			}

			settings.DisplayLabels = checkBoxShowLabels.Checked;

			return settings;
		}

		private IList<WellDiagramDisplayItem> GetWellDiagramDisplayItems(IWell well)
		{
      // The section type comes from the radio button, not from the stored settings, so toggling it
      // lists the other section type's elements.
      IEnumerable<IPlotElement> plotElementCollection = this.rbThickness.Checked ? GetWellDiagramPlotElementCollection(PlotSectionType.CylindricalSection) : GetWellDiagramPlotElementCollection(PlotSectionType.PercentageLoss);

			List<WellDiagramDisplayItem> displayItems = new List<WellDiagramDisplayItem>();

			foreach (IPlotElement plotElement in plotElementCollection)
			{
        // Rows start with the curve's X dimension, or 1 if no curve is found, unless a saved entry
        // overrides it below.
        int xDimension = GetCurveXDimension(plotElement);

        WellDiagramDisplayItem displayItem = new WellDiagramDisplayItem(PlotElementDescriptionBuilder.GetPlotElementDescription(well, plotElement), xDimension, new WellDiagramDisplaySettingsItem()
				{
					Id = plotElement.Id.ToString(),
					Display = true,
					DisplayValues = true
				});

				WellDiagramDisplaySettingsItem settingsItem = null;

        // Linear search of the saved entries for this diagram; the first entry whose Id string
        // matches wins.
        foreach (WellDiagramDisplaySettingsItem item in settings.GetDisplaySectionsForDiagram(this.wellDiagram))
				{
					if (plotElement.Id.ToString() == item.Id)
					{
						settingsItem = item;
						break;
					}
				}

				// A saved entry replaces the defaults; for example, an entry with Display false
				// gives an unchecked row whose Values cell DataBindingComplete then locks.
				if (settingsItem != null)
				{
					displayItem.Display = settingsItem.Display;
					displayItem.DisplayValues = settingsItem.DisplayValues;
          displayItem.CurveXDimension = settingsItem.CurveXDimension;
				}

				displayItems.Add(displayItem);
			}

			return displayItems;
		}

    /// <summary>
    /// Get the curve X dimension for the plot element.
    /// </summary>
    /// <param name="plotElement">Plot element to get the curve X dimension from.</param>
    /// <returns>Curve X dimension, or 1 if not found.</returns>
    private static int GetCurveXDimension(IPlotElement plotElement)
    {
      int xDimension = 1;

      FenleVexAPI api = new FenleVexAPI();

      IDatabase database = api.GetService<IDatabaseFactory>().GetConnectedDatabase();

      // The curve is looked up in the connected database's active well, not in the well field.
      ICurve curve = database.ActiveWell.FindCurveByNumberThenByName(plotElement.CurveId, plotElement.CurveName, true);

      if (curve != null)
      {
        xDimension = curve.XDimension;
      }

      return xDimension;
    }

    /// <summary>
    /// Lazily yields, for each cylindrical section, its curve element of the given section type.
    /// Sections without one are skipped, and a null diagram yields nothing, leaving an empty grid.
    /// </summary>
    private IEnumerable<IPlotElement> GetWellDiagramPlotElementCollection(PlotSectionType plotSectionType)
		{
			if (this.wellDiagram != null)
			{
				foreach (ICylindricalSection cylindricalSection in wellDiagram.CylindricalSections)
				{
					var element = cylindricalSection.FindElement(PlotElementType.Curve, plotSectionType);

					if (element != null)
					{
						yield return element;
					}
				}
			}
		}

		private void rbThickness_CheckedChanged(object sender, EventArgs e)
		{
			if (!loading)
			{
				// Rows are rebuilt from the stored settings, so grid edits not yet read by
				// GetCurrentSettings are replaced.
				dgWellDiagramDisplayItems.DataSource = GetWellDiagramDisplayItems(well);
			}
		}

		private void dgWellDiagramDisplayItems_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Ends the edit so the bound value is settled before the row rule reads it.
			dgWellDiagramDisplayItems.EndEdit();

			if (e.ColumnIndex == ColumnDisplay.Index && dgWellDiagramDisplayItems.CurrentCell != null)
			{
				UpdateDisplayValuesCheckboxForRow(e.RowIndex);
			}
		}

		private void UpdateDisplayValuesCheckboxForRow(int rowIndex)
		{
			bool display;

			// Works from the cell's text; for example, "False" makes the Values cell read-only,
			// grey and unchecked, and "True" restores it.
			if (bool.TryParse(dgWellDiagramDisplayItems.Rows[rowIndex].Cells[ColumnDisplay.Index].Value.ToString(), out display))
			{
				var valuesCell = dgWellDiagramDisplayItems.Rows[rowIndex].Cells[ColumnValues.Index];

				ChangeCellReadOnly(valuesCell, !display);

				if (!display)
				{
					valuesCell.Value = false;
				}
			}
		}

		private void ChangeCellReadOnly(DataGridViewCell cell, bool readOnly)
		{
			cell.ReadOnly = readOnly;
			// When the cell becomes editable again, the colours revert to the owning column's
			// defaults.
			cell.Style.BackColor = readOnly ? Color.LightGray : cell.OwningColumn.DefaultCellStyle.BackColor;
			cell.Style.ForeColor = readOnly ? Color.DarkGray : cell.OwningColumn.DefaultCellStyle.ForeColor;
		}

		private void dgWellDiagramDisplayItems_SelectionChanged(object sender, EventArgs e)
		{
			// Clears every selection so no row or cell stays highlighted.
			dgWellDiagramDisplayItems.ClearSelection();
		}

		private void dgWellDiagramDisplayItems_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
		{
			var currentCell = dgWellDiagramDisplayItems.CurrentCell;
			if (currentCell != null &&  currentCell.OwningColumn == ColumnDisplay)
			{
				// A checkbox cell would otherwise commit only when focus leaves it. Committing on
				// the first dirty change raises CellValueChanged at once, so the Values cell
				// follows the click.
				dgWellDiagramDisplayItems.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		private void dgWellDiagramDisplayItems_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			// Read-only state and colours are per cell, not part of the bound data, so they are
			// reapplied to every row after each binding.
			for (int i = 0; i < dgWellDiagramDisplayItems.Rows.Count; i++)
			{
				UpdateDisplayValuesCheckboxForRow(i);
			}
		}

    private void dgWellDiagramDisplayItems_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      // Column X Dimension
      if (e.ColumnIndex == 3)
      {
        MessageBox.Show("Invalid curve x-dimension entered. Please try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void dgWellDiagramDisplayItems_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      // Column X Dimension
      if (e.ColumnIndex == XDimension.Index)
      {        
        var displayItem = dgWellDiagramDisplayItems.Rows[e.RowIndex].DataBoundItem as WellDiagramDisplayItem;

        if (displayItem != null)
        {
          int xDimension;

          try
          {
            // Unparsable text becomes 0 and passes the range check; for example, "abc" clears the
            // row error, but the bound integer property then fails to take it, which raises
            // DataError and its message box.
            xDimension = Convert.ToInt32(e.FormattedValue);
          }
          catch (Exception)
          {
            xDimension = 0;
          }

          // The valid range is 0 to NumberofXDimensions inclusive; with 3, the value 4 is rejected
          // and e.Cancel keeps the cell in edit mode.
          if (xDimension > displayItem.NumberofXDimensions || xDimension < 0)
          {
            dgWellDiagramDisplayItems.Rows[e.RowIndex].ErrorText = string.Format("Invalid curve x-dimension entered. Valid range is 0 to {0}", displayItem.NumberofXDimensions);

            e.Cancel = true;

            return;
          }

          // Clears an error left by an earlier rejected value.
          dgWellDiagramDisplayItems.Rows[e.RowIndex].ErrorText = string.Empty;
        }
      }
    }

    /// <summary>
    /// Handles Escape key for canceling text box editing.
    /// </summary>
    /// <param name="sender">Text box.</param>
    /// <param name="e">Escape key.</param>
    private void DataGridViewTextBoxEditingControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Cancel editing
      if (e.KeyCode == Keys.Escape)
      {
        // RefreshEdit puts the stored cell value back into the editor before EndEdit, so Escape
        // discards the typed text.
        this.dgWellDiagramDisplayItems.RefreshEdit();
        this.dgWellDiagramDisplayItems.EndEdit();
      }
    }

    /// <summary>
    /// Subscribe to the PreviewKeyDown events, so hitting Escape key cancels cell editing.
    /// </summary>
    private void dgWellDiagramDisplayItems_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      // Only text box editors get the handler; the Item column is read-only, so in practice this
      // is the X Dimension editor.
      if (e.Control is DataGridViewTextBoxEditingControl)
      {
        (e.Control as DataGridViewTextBoxEditingControl).PreviewKeyDown += new PreviewKeyDownEventHandler(DataGridViewTextBoxEditingControl_PreviewKeyDown);
      }
    }

    /// <summary>
    /// Setup shortcut keys.
    /// </summary>
    /// <param name="msg">Windows message.</param>
    /// <param name="keyData">Keys that are used as shortcuts.</param>
    /// <returns>Returns true if the message was processed.</returns>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Escape pressed while a cell is being edited is consumed here, so it is not passed to the
      // base class's command-key handling; the PreviewKeyDown handler does the cancel.
      if (keyData == Keys.Escape && this.dgWellDiagramDisplayItems.EditingControl != null)
      {
        return true;
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer's component container only on an explicit Dispose, then lets the
      // base class release the child controls.
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.dgWellDiagramDisplayItems = new System.Windows.Forms.DataGridView();
        this.ColumnItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ColumnDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.ColumnValues = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.XDimension = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.rbPercentageLoss = new System.Windows.Forms.RadioButton();
        this.rbThickness = new System.Windows.Forms.RadioButton();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.chkCollars = new System.Windows.Forms.CheckBox();
        this.chkHardware = new System.Windows.Forms.CheckBox();
        this.chkPerforations = new System.Windows.Forms.CheckBox();
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.rbNarrowWidth = new System.Windows.Forms.RadioButton();
        this.rbFullWidth = new System.Windows.Forms.RadioButton();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.checkBoxShowLabels = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.dgWellDiagramDisplayItems)).BeginInit();
        this.groupBox1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // dgWellDiagramDisplayItems
        // 
        this.dgWellDiagramDisplayItems.AllowUserToAddRows = false;
        this.dgWellDiagramDisplayItems.AllowUserToDeleteRows = false;
        this.dgWellDiagramDisplayItems.AllowUserToResizeRows = false;
        this.dgWellDiagramDisplayItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.dgWellDiagramDisplayItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnItemName,
            this.ColumnDisplay,
            this.ColumnValues,
            this.XDimension});
        this.dgWellDiagramDisplayItems.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgWellDiagramDisplayItems.Location = new System.Drawing.Point(2, 155);
        this.dgWellDiagramDisplayItems.Margin = new System.Windows.Forms.Padding(2);
        this.dgWellDiagramDisplayItems.MultiSelect = false;
        this.dgWellDiagramDisplayItems.Name = "dgWellDiagramDisplayItems";
        this.dgWellDiagramDisplayItems.RowHeadersWidth = 40;
        this.dgWellDiagramDisplayItems.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dgWellDiagramDisplayItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.dgWellDiagramDisplayItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
        this.dgWellDiagramDisplayItems.ShowEditingIcon = false;
        this.dgWellDiagramDisplayItems.Size = new System.Drawing.Size(419, 242);
        this.dgWellDiagramDisplayItems.TabIndex = 13;
        this.dgWellDiagramDisplayItems.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgWellDiagramDisplayItems_CellValidating);
        this.dgWellDiagramDisplayItems.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgWellDiagramDisplayItems_CellValueChanged);
        this.dgWellDiagramDisplayItems.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgWellDiagramDisplayItems_CurrentCellDirtyStateChanged);
        this.dgWellDiagramDisplayItems.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgWellDiagramDisplayItems_DataBindingComplete);
        this.dgWellDiagramDisplayItems.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgWellDiagramDisplayItems_DataError);
        this.dgWellDiagramDisplayItems.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgWellDiagramDisplayItems_EditingControlShowing);
        this.dgWellDiagramDisplayItems.SelectionChanged += new System.EventHandler(this.dgWellDiagramDisplayItems_SelectionChanged);
        // 
        // ColumnItemName
        // 
        this.ColumnItemName.DataPropertyName = "DisplayName";
        this.ColumnItemName.HeaderText = "Item";
        this.ColumnItemName.Name = "ColumnItemName";
        this.ColumnItemName.ReadOnly = true;
        this.ColumnItemName.Width = 230;
        // 
        // ColumnDisplay
        // 
        this.ColumnDisplay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
        this.ColumnDisplay.DataPropertyName = "Display";
        this.ColumnDisplay.HeaderText = "Display";
        this.ColumnDisplay.Name = "ColumnDisplay";
        this.ColumnDisplay.Width = 47;
        // 
        // ColumnValues
        // 
        this.ColumnValues.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
        this.ColumnValues.DataPropertyName = "DisplayValues";
        this.ColumnValues.HeaderText = "Values";
        this.ColumnValues.Name = "ColumnValues";
        this.ColumnValues.Width = 45;
        // 
        // XDimension
        // 
        this.XDimension.DataPropertyName = "CurveXDimension";
        this.XDimension.HeaderText = "X Dimension";
        this.XDimension.Name = "XDimension";
        this.XDimension.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.XDimension.Width = 75;
        // 
        // groupBox1
        // 
        this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox1.Controls.Add(this.rbPercentageLoss);
        this.groupBox1.Controls.Add(this.rbThickness);
        this.groupBox1.Location = new System.Drawing.Point(2, 104);
        this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
        this.groupBox1.Size = new System.Drawing.Size(419, 47);
        this.groupBox1.TabIndex = 10;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Values from";
        // 
        // rbPercentageLoss
        // 
        this.rbPercentageLoss.AutoSize = true;
        this.rbPercentageLoss.Location = new System.Drawing.Point(110, 20);
        this.rbPercentageLoss.Margin = new System.Windows.Forms.Padding(2);
        this.rbPercentageLoss.Name = "rbPercentageLoss";
        this.rbPercentageLoss.Size = new System.Drawing.Size(76, 17);
        this.rbPercentageLoss.TabIndex = 12;
        this.rbPercentageLoss.Text = "Metal Loss";
        this.rbPercentageLoss.UseVisualStyleBackColor = true;
        this.rbPercentageLoss.CheckedChanged += new System.EventHandler(this.rbThickness_CheckedChanged);
        // 
        // rbThickness
        // 
        this.rbThickness.AutoSize = true;
        this.rbThickness.Checked = true;
        this.rbThickness.Location = new System.Drawing.Point(12, 20);
        this.rbThickness.Margin = new System.Windows.Forms.Padding(2);
        this.rbThickness.Name = "rbThickness";
        this.rbThickness.Size = new System.Drawing.Size(74, 17);
        this.rbThickness.TabIndex = 11;
        this.rbThickness.TabStop = true;
        this.rbThickness.Text = "Thickness";
        this.rbThickness.UseVisualStyleBackColor = true;
        this.rbThickness.CheckedChanged += new System.EventHandler(this.rbThickness_CheckedChanged);
        // 
        // groupBox2
        // 
        this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox2.Controls.Add(this.checkBoxShowLabels);
        this.groupBox2.Controls.Add(this.chkCollars);
        this.groupBox2.Controls.Add(this.chkHardware);
        this.groupBox2.Controls.Add(this.chkPerforations);
        this.groupBox2.Location = new System.Drawing.Point(2, 53);
        this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
        this.groupBox2.Size = new System.Drawing.Size(419, 47);
        this.groupBox2.TabIndex = 6;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Show/Hide";
        // 
        // chkCollars
        // 
        this.chkCollars.AutoSize = true;
        this.chkCollars.Location = new System.Drawing.Point(216, 20);
        this.chkCollars.Margin = new System.Windows.Forms.Padding(2);
        this.chkCollars.Name = "chkCollars";
        this.chkCollars.Size = new System.Drawing.Size(57, 17);
        this.chkCollars.TabIndex = 9;
        this.chkCollars.Text = "Collars";
        this.chkCollars.UseVisualStyleBackColor = true;
        // 
        // chkHardware
        // 
        this.chkHardware.AutoSize = true;
        this.chkHardware.Location = new System.Drawing.Point(110, 20);
        this.chkHardware.Margin = new System.Windows.Forms.Padding(2);
        this.chkHardware.Name = "chkHardware";
        this.chkHardware.Size = new System.Drawing.Size(76, 17);
        this.chkHardware.TabIndex = 8;
        this.chkHardware.Text = "Equipment";
        this.chkHardware.UseVisualStyleBackColor = true;
        // 
        // chkPerforations
        // 
        this.chkPerforations.AutoSize = true;
        this.chkPerforations.Location = new System.Drawing.Point(12, 20);
        this.chkPerforations.Margin = new System.Windows.Forms.Padding(2);
        this.chkPerforations.Name = "chkPerforations";
        this.chkPerforations.Size = new System.Drawing.Size(82, 17);
        this.chkPerforations.TabIndex = 7;
        this.chkPerforations.Text = "Perforations";
        this.chkPerforations.UseVisualStyleBackColor = true;
        // 
        // groupBox4
        // 
        this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox4.Controls.Add(this.rbNarrowWidth);
        this.groupBox4.Controls.Add(this.rbFullWidth);
        this.groupBox4.Location = new System.Drawing.Point(2, 2);
        this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
        this.groupBox4.Size = new System.Drawing.Size(419, 47);
        this.groupBox4.TabIndex = 3;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = "Width";
        // 
        // rbNarrowWidth
        // 
        this.rbNarrowWidth.AutoSize = true;
        this.rbNarrowWidth.Location = new System.Drawing.Point(110, 20);
        this.rbNarrowWidth.Margin = new System.Windows.Forms.Padding(2);
        this.rbNarrowWidth.Name = "rbNarrowWidth";
        this.rbNarrowWidth.Size = new System.Drawing.Size(59, 17);
        this.rbNarrowWidth.TabIndex = 5;
        this.rbNarrowWidth.Text = "Narrow";
        this.rbNarrowWidth.UseVisualStyleBackColor = true;
        // 
        // rbFullWidth
        // 
        this.rbFullWidth.AutoSize = true;
        this.rbFullWidth.Checked = true;
        this.rbFullWidth.Location = new System.Drawing.Point(12, 20);
        this.rbFullWidth.Margin = new System.Windows.Forms.Padding(2);
        this.rbFullWidth.Name = "rbFullWidth";
        this.rbFullWidth.Size = new System.Drawing.Size(41, 17);
        this.rbFullWidth.TabIndex = 4;
        this.rbFullWidth.TabStop = true;
        this.rbFullWidth.Text = "Full";
        this.rbFullWidth.UseVisualStyleBackColor = true;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.dgWellDiagramDisplayItems, 0, 4);
        this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 1);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 5;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(423, 399);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // checkBoxShowLabels
        // 
        this.checkBoxShowLabels.AutoSize = true;
        this.checkBoxShowLabels.Location = new System.Drawing.Point(297, 20);
        this.checkBoxShowLabels.Margin = new System.Windows.Forms.Padding(2);
        this.checkBoxShowLabels.Name = "checkBoxShowLabels";
        this.checkBoxShowLabels.Size = new System.Drawing.Size(57, 17);
        this.checkBoxShowLabels.TabIndex = 10;
        this.checkBoxShowLabels.Text = "Labels";
        this.checkBoxShowLabels.UseVisualStyleBackColor = true;
        // 
        // WellDiagramDisplaySettingsControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Margin = new System.Windows.Forms.Padding(0);
        this.Name = "WellDiagramDisplaySettingsControl";
        this.Size = new System.Drawing.Size(423, 399);
        ((System.ComponentModel.ISupportInitialize)(this.dgWellDiagramDisplayItems)).EndInit();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    }
}
