using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DALDELIO.Common.Controls.WinForms.MultiPane;
using DALDELIO.Common.Utils;
using FENVITEC.Core;
using FENVITEC.Core.Services;
using FENVITEC.Core.UI.Services;
using FENVITEC.IP;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI;
using FENVITEC.IP.UI.Services;
using FENVITEC.IP.UI.WinForms;
using FENVITEC.UI;
using FENVITEC.Utils;
using Font = System.Drawing.Font;
using PRIRORA.Common.Modules.EventResults.EventAggregation;
using PRIRORA.Common.Modules.Services;
using PRIRORA.IP.Kingdom.Common;
using UserControl = System.Windows.Forms.UserControl;
using PRIRORA.IP.Kingdom.DataLink.Events;
using PRIRORA.IP.Kingdom.Common.Interfaces;
using DALDELIO.Common.Utils.Classes;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
	/// <summary>
	/// New 7-step Kingdom Export form
	/// </summary>
	public partial class KingdomExportForm : BaseVclConversionForm
	{
		#region Private Methods

		/// <summary>
		/// Builds the controls of all six wizard pages plus the left step panel and bottom
		/// navigation bar. The check box grids share one context menu and commit check edits
		/// immediately through a CurrentCellDirtyStateChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			formationTopsDataGridView = new System.Windows.Forms.DataGridView();
			includeFormationTopColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			sourceTopNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			numWellsFormationTopsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			GridViewContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
			selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			PicksSetGridView = new System.Windows.Forms.DataGridView();
			PicksSetSelectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			PicksSetColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			panel1 = new System.Windows.Forms.Panel();
			selectFormationTopsBtn = new System.Windows.Forms.Button();
			selectFormationTopsTickImage = new System.Windows.Forms.PictureBox();
			summaryBtn = new System.Windows.Forms.Button();
			groupBox1 = new System.Windows.Forms.GroupBox();
			formationTopsSelectedSummaryLabel = new System.Windows.Forms.Label();
			label18 = new System.Windows.Forms.Label();
			curvesSelectedSummaryLabel = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			wellsSelectedSummaryLabel = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			databaseAuthorLabel = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			databasePathLabel = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			selectLogDataBtn = new System.Windows.Forms.Button();
			selectLogDataTickImage = new System.Windows.Forms.PictureBox();
			matchWellsBtn = new System.Windows.Forms.Button();
			matchWellsTickImage = new System.Windows.Forms.PictureBox();
			selectDatabaseBtn = new System.Windows.Forms.Button();
			selectDatabaseTickImage = new System.Windows.Forms.PictureBox();
			multiPaneControl1 = new MultiPaneControl();
			connectToDatabasePage = new MultiPanePage();
			authorListBox = new System.Windows.Forms.ListBox();
			label12 = new System.Windows.Forms.Label();
			databaseStatusLabel = new System.Windows.Forms.Label();
			connectToDatabaseBtn = new System.Windows.Forms.Button();
			databasePasswordTextBox = new System.Windows.Forms.TextBox();
			label10 = new System.Windows.Forms.Label();
			databaseUsernameTextBox = new System.Windows.Forms.TextBox();
			label9 = new System.Windows.Forms.Label();
			browseBtn = new System.Windows.Forms.Button();
			databasePathTextBox = new System.Windows.Forms.TextBox();
			label8 = new System.Windows.Forms.Label();
			welcomeLabel = new System.Windows.Forms.Label();
			wellMatchingPage = new MultiPanePage();
			wellMatchingMainPanel = new System.Windows.Forms.Panel();
			wellMatchDataGridView = new System.Windows.Forms.DataGridView();
			wellMatchIncludeWellColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			wellMatchSourceWellColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			wellMatchDestWellColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			wellMatchOverwriteColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			matchWellsTopPanel = new System.Windows.Forms.Panel();
			allWellsBtn = new System.Windows.Forms.Button();
			wellListsButton = new System.Windows.Forms.Button();
			wellListsLabel = new System.Windows.Forms.Label();
			matchWellsFilterTextBox = new System.Windows.Forms.TextBox();
			label14 = new System.Windows.Forms.Label();
			overwriteHeaderDataCheckBox = new System.Windows.Forms.CheckBox();
			showUnmatchedWellsCheckBox = new System.Windows.Forms.CheckBox();
			label15 = new System.Windows.Forms.Label();
			showMatchedWellsCheckBox = new System.Windows.Forms.CheckBox();
			matchWellsBottomPanel = new System.Windows.Forms.Panel();
			wellsSelectedLabel = new System.Windows.Forms.Label();
			deselectAllWellsBtn = new System.Windows.Forms.Button();
			selectAllWellsBtn = new System.Windows.Forms.Button();
			selectLogDataPage = new MultiPanePage();
			curveMainPanel = new System.Windows.Forms.Panel();
			CurvesSplitContainer = new System.Windows.Forms.SplitContainer();
			CurveSetsGrid = new System.Windows.Forms.DataGridView();
			CurveSetsSelectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			CurveSetsNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			panel6 = new System.Windows.Forms.Panel();
			NoCurveSetsButtons = new System.Windows.Forms.Button();
			AllCurveSetsButton = new System.Windows.Forms.Button();
			curveDataGridView = new System.Windows.Forms.DataGridView();
			includeCurveColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			sourceCurveNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			includeSetNameColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			destinationCurveNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			curveBottomPanel = new System.Windows.Forms.Panel();
			numCurvesSelectedLabel = new System.Windows.Forms.Label();
			deselectAllCurvesBtn = new System.Windows.Forms.Button();
			selectAllCurvesBtn = new System.Windows.Forms.Button();
			curveTopPanel = new System.Windows.Forms.Panel();
			includeSetNameCheckBox = new System.Windows.Forms.CheckBox();
			curveExportInfoLabel = new System.Windows.Forms.Label();
			includeDepthCurvesCheckBox = new System.Windows.Forms.CheckBox();
			label17 = new System.Windows.Forms.Label();
			filterCurvesTextBox = new System.Windows.Forms.TextBox();
			label16 = new System.Windows.Forms.Label();
			showUnmatchedCurvesCheckBox = new System.Windows.Forms.CheckBox();
			showMatchedCurvesCheckBox = new System.Windows.Forms.CheckBox();
			selectTopsPage = new MultiPanePage();
			panel3 = new System.Windows.Forms.Panel();
			FormationTopsSplitContainer = new System.Windows.Forms.SplitContainer();
			panel7 = new System.Windows.Forms.Panel();
			NoPicksSetsButton = new System.Windows.Forms.Button();
			AllPicksSetsButton = new System.Windows.Forms.Button();
			panel5 = new System.Windows.Forms.Panel();
			numTopsSelectedLabel = new System.Windows.Forms.Label();
			deselectAllTopsBtn = new System.Windows.Forms.Button();
			selectAllTopsBtn = new System.Windows.Forms.Button();
			panel4 = new System.Windows.Forms.Panel();
			topsExportInfoLabel = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			filterFormationTopsTextBox = new System.Windows.Forms.TextBox();
			exportSummaryPage = new MultiPanePage();
			exportSummaryLabel2 = new System.Windows.Forms.Label();
			exportSummaryTextBox = new System.Windows.Forms.TextBox();
			exportSummaryLabel1 = new System.Windows.Forms.Label();
			progressPage = new MultiPanePage();
			progressMainPanel = new System.Windows.Forms.Panel();
			exportErrorsTextBox = new System.Windows.Forms.TextBox();
			exportErrorsLabelPanel = new System.Windows.Forms.Panel();
			exportErrorsLabel = new System.Windows.Forms.Label();
			progressProgressPanel = new System.Windows.Forms.Panel();
			importLabel2 = new System.Windows.Forms.Label();
			currentItemLabel = new System.Windows.Forms.Label();
			exportProgressBar = new System.Windows.Forms.ProgressBar();
			progressTopPanel = new System.Windows.Forms.Panel();
			exportLabel1 = new System.Windows.Forms.Label();
			panel2 = new System.Windows.Forms.Panel();
			helpBtn = new System.Windows.Forms.Button();
			stepLabel = new System.Windows.Forms.Label();
			cancelBtn = new System.Windows.Forms.Button();
			nextBtn = new System.Windows.Forms.Button();
			backBtn = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(formationTopsDataGridView)).BeginInit();
			GridViewContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(PicksSetGridView)).BeginInit();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(selectFormationTopsTickImage)).BeginInit();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(selectLogDataTickImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(matchWellsTickImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(selectDatabaseTickImage)).BeginInit();
			multiPaneControl1.SuspendLayout();
			connectToDatabasePage.SuspendLayout();
			wellMatchingPage.SuspendLayout();
			wellMatchingMainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(wellMatchDataGridView)).BeginInit();
			matchWellsTopPanel.SuspendLayout();
			matchWellsBottomPanel.SuspendLayout();
			selectLogDataPage.SuspendLayout();
			curveMainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(CurvesSplitContainer)).BeginInit();
			CurvesSplitContainer.Panel1.SuspendLayout();
			CurvesSplitContainer.Panel2.SuspendLayout();
			CurvesSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(CurveSetsGrid)).BeginInit();
			panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(curveDataGridView)).BeginInit();
			curveBottomPanel.SuspendLayout();
			curveTopPanel.SuspendLayout();
			selectTopsPage.SuspendLayout();
			panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(FormationTopsSplitContainer)).BeginInit();
			FormationTopsSplitContainer.Panel1.SuspendLayout();
			FormationTopsSplitContainer.Panel2.SuspendLayout();
			FormationTopsSplitContainer.SuspendLayout();
			panel7.SuspendLayout();
			panel5.SuspendLayout();
			panel4.SuspendLayout();
			exportSummaryPage.SuspendLayout();
			progressPage.SuspendLayout();
			progressMainPanel.SuspendLayout();
			exportErrorsLabelPanel.SuspendLayout();
			progressProgressPanel.SuspendLayout();
			progressTopPanel.SuspendLayout();
			panel2.SuspendLayout();
			SuspendLayout();
			// 
			// formationTopsDataGridView
			// 
			formationTopsDataGridView.AllowUserToAddRows = false;
			formationTopsDataGridView.AllowUserToDeleteRows = false;
			formationTopsDataGridView.AllowUserToResizeRows = false;
			formationTopsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			formationTopsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { includeFormationTopColumn, sourceTopNameColumn, numWellsFormationTopsColumn });
			formationTopsDataGridView.ContextMenuStrip = GridViewContextMenu;
			formationTopsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			formationTopsDataGridView.Location = new System.Drawing.Point(0, 0);
			formationTopsDataGridView.MultiSelect = false;
			formationTopsDataGridView.Name = "formationTopsDataGridView";
			formationTopsDataGridView.RowHeadersVisible = false;
			formationTopsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			formationTopsDataGridView.Size = new System.Drawing.Size(286, 121);
			formationTopsDataGridView.TabIndex = 13;
            formationTopsDataGridView.CellValueChanged += formationTopsDataGridView_CellValueChanged;
			formationTopsDataGridView.CurrentCellDirtyStateChanged += baseDataGridView_CurrentCellDirtyStateChanged;
			// 
			// includeFormationTopColumn
			// 
			includeFormationTopColumn.HeaderText = "Export";
			includeFormationTopColumn.Name = "includeFormationTopColumn";
			includeFormationTopColumn.Width = 50;
			// 
			// sourceTopNameColumn
			// 
			sourceTopNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			sourceTopNameColumn.FillWeight = 75F;
			sourceTopNameColumn.HeaderText = "Source Top Name";
			sourceTopNameColumn.Name = "sourceTopNameColumn";
			sourceTopNameColumn.ReadOnly = true;
			// 
			// numWellsFormationTopsColumn
			// 
			numWellsFormationTopsColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			numWellsFormationTopsColumn.FillWeight = 15F;
			numWellsFormationTopsColumn.HeaderText = "# Wells";
			numWellsFormationTopsColumn.Name = "numWellsFormationTopsColumn";
			numWellsFormationTopsColumn.ReadOnly = true;
			// 
			// GridViewContextMenu
			// 
			GridViewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { selectAllToolStripMenuItem, deselectAllToolStripMenuItem });
			GridViewContextMenu.Name = "GridViewContextMenu";
			GridViewContextMenu.Size = new System.Drawing.Size(136, 48);
			// 
			// selectAllToolStripMenuItem
			// 
			selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			selectAllToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
			selectAllToolStripMenuItem.Text = "Select All";
			selectAllToolStripMenuItem.Click += new System.EventHandler(SelectAllMenu_Clicked);
			// 
			// deselectAllToolStripMenuItem
			// 
			deselectAllToolStripMenuItem.Name = "deselectAllToolStripMenuItem";
			deselectAllToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
			deselectAllToolStripMenuItem.Text = "Deselect All";
			deselectAllToolStripMenuItem.Click += new System.EventHandler(DeselectAllMenu_Clicked);
			// 
			// PicksSetGridView
			// 
			PicksSetGridView.AllowUserToAddRows = false;
			PicksSetGridView.AllowUserToDeleteRows = false;
			PicksSetGridView.AllowUserToResizeRows = false;
			PicksSetGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			PicksSetGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { PicksSetSelectedColumn, PicksSetColumn });
			PicksSetGridView.ContextMenuStrip = GridViewContextMenu;
			PicksSetGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			PicksSetGridView.Location = new System.Drawing.Point(0, 0);
			PicksSetGridView.MinimumSize = new System.Drawing.Size(160, 0);
			PicksSetGridView.MultiSelect = false;
			PicksSetGridView.Name = "PicksSetGridView";
			PicksSetGridView.RowHeadersVisible = false;
			PicksSetGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			PicksSetGridView.Size = new System.Drawing.Size(160, 121);
			PicksSetGridView.TabIndex = 14;
            PicksSetGridView.CellValueChanged += PicksSetGridView_CellValueChanged;
			PicksSetGridView.CurrentCellDirtyStateChanged += baseDataGridView_CurrentCellDirtyStateChanged;
			// 
			// PicksSetSelectedColumn
			// 
			PicksSetSelectedColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			PicksSetSelectedColumn.FillWeight = 10F;
			PicksSetSelectedColumn.HeaderText = "+";
			PicksSetSelectedColumn.Name = "PicksSetSelectedColumn";
			PicksSetSelectedColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			PicksSetSelectedColumn.ToolTipText = "Click to restrict export to these Picks Sets";
			PicksSetSelectedColumn.Width = 21;
			// 
			// PicksSetColumn
			// 
			PicksSetColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			PicksSetColumn.HeaderText = "Picks Set";
			PicksSetColumn.Name = "PicksSetColumn";
			PicksSetColumn.ReadOnly = true;
			PicksSetColumn.ToolTipText = "Select the Picks Set to Filter Exported Tops";
			// 
			// panel1
			// 
			panel1.Controls.Add(selectFormationTopsBtn);
			panel1.Controls.Add(selectFormationTopsTickImage);
			panel1.Controls.Add(summaryBtn);
			panel1.Controls.Add(groupBox1);
			panel1.Controls.Add(selectLogDataBtn);
			panel1.Controls.Add(selectLogDataTickImage);
			panel1.Controls.Add(matchWellsBtn);
			panel1.Controls.Add(matchWellsTickImage);
			panel1.Controls.Add(selectDatabaseBtn);
			panel1.Controls.Add(selectDatabaseTickImage);
			panel1.Dock = System.Windows.Forms.DockStyle.Left;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(223, 450);
			panel1.TabIndex = 0;
			// 
			// selectFormationTopsBtn
			// 
			selectFormationTopsBtn.Location = new System.Drawing.Point(46, 114);
			selectFormationTopsBtn.Name = "selectFormationTopsBtn";
			selectFormationTopsBtn.Size = new System.Drawing.Size(166, 28);
			selectFormationTopsBtn.TabIndex = 12;
			selectFormationTopsBtn.Text = "Select &formation tops";
			selectFormationTopsBtn.UseVisualStyleBackColor = true;
			selectFormationTopsBtn.Click += selectFormationTopsBtn_Click;
			// 
			// selectFormationTopsTickImage
			// 
			selectFormationTopsTickImage.Location = new System.Drawing.Point(12, 114);
			selectFormationTopsTickImage.Name = "selectFormationTopsTickImage";
			selectFormationTopsTickImage.Size = new System.Drawing.Size(28, 28);
			selectFormationTopsTickImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			selectFormationTopsTickImage.TabIndex = 11;
			selectFormationTopsTickImage.TabStop = false;
			// 
			// summaryBtn
			// 
			summaryBtn.Location = new System.Drawing.Point(46, 148);
			summaryBtn.Name = "summaryBtn";
			summaryBtn.Size = new System.Drawing.Size(166, 28);
			summaryBtn.TabIndex = 10;
			summaryBtn.Text = "S&ummary";
			summaryBtn.UseVisualStyleBackColor = true;
			summaryBtn.Click += summaryBtn_Click;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(formationTopsSelectedSummaryLabel);
			groupBox1.Controls.Add(label18);
			groupBox1.Controls.Add(curvesSelectedSummaryLabel);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(wellsSelectedSummaryLabel);
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(databaseAuthorLabel);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(databasePathLabel);
			groupBox1.Controls.Add(label1);
			groupBox1.Location = new System.Drawing.Point(12, 216);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(200, 222);
			groupBox1.TabIndex = 8;
			groupBox1.TabStop = false;
			groupBox1.Text = "Summary";
			// 
			// formationTopsSelectedSummaryLabel
			// 
			formationTopsSelectedSummaryLabel.AutoEllipsis = true;
			formationTopsSelectedSummaryLabel.Location = new System.Drawing.Point(7, 185);
			formationTopsSelectedSummaryLabel.Name = "formationTopsSelectedSummaryLabel";
			formationTopsSelectedSummaryLabel.Size = new System.Drawing.Size(187, 20);
			formationTopsSelectedSummaryLabel.TabIndex = 9;
			formationTopsSelectedSummaryLabel.Text = "0 formation tops selected";
			// 
			// label18
			// 
			label18.AutoSize = true;
			label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label18.Location = new System.Drawing.Point(7, 168);
			label18.Name = "label18";
			label18.Size = new System.Drawing.Size(93, 13);
			label18.TabIndex = 8;
			label18.Text = "Formation tops";
			// 
			// curvesSelectedSummaryLabel
			// 
			curvesSelectedSummaryLabel.AutoEllipsis = true;
			curvesSelectedSummaryLabel.Location = new System.Drawing.Point(7, 148);
			curvesSelectedSummaryLabel.Name = "curvesSelectedSummaryLabel";
			curvesSelectedSummaryLabel.Size = new System.Drawing.Size(187, 20);
			curvesSelectedSummaryLabel.TabIndex = 7;
			curvesSelectedSummaryLabel.Text = "0 curves selected";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label3.Location = new System.Drawing.Point(7, 131);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(46, 13);
			label3.TabIndex = 6;
			label3.Text = "Curves";
			// 
			// wellsSelectedSummaryLabel
			// 
			wellsSelectedSummaryLabel.AutoEllipsis = true;
			wellsSelectedSummaryLabel.Location = new System.Drawing.Point(7, 111);
			wellsSelectedSummaryLabel.Name = "wellsSelectedSummaryLabel";
			wellsSelectedSummaryLabel.Size = new System.Drawing.Size(187, 20);
			wellsSelectedSummaryLabel.TabIndex = 5;
			wellsSelectedSummaryLabel.Text = "0 wells selected";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label6.Location = new System.Drawing.Point(7, 94);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(37, 13);
			label6.TabIndex = 4;
			label6.Text = "Wells";
			// 
			// databaseAuthorLabel
			// 
			databaseAuthorLabel.AutoEllipsis = true;
			databaseAuthorLabel.Location = new System.Drawing.Point(6, 74);
			databaseAuthorLabel.Name = "databaseAuthorLabel";
			databaseAuthorLabel.Size = new System.Drawing.Size(187, 20);
			databaseAuthorLabel.TabIndex = 3;
			databaseAuthorLabel.Text = "(not selected)";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label4.Location = new System.Drawing.Point(6, 57);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(46, 13);
			label4.TabIndex = 2;
			label4.Text = "Author";
			// 
			// databasePathLabel
			// 
			databasePathLabel.AutoEllipsis = true;
			databasePathLabel.Location = new System.Drawing.Point(7, 37);
			databasePathLabel.Name = "databasePathLabel";
			databasePathLabel.Size = new System.Drawing.Size(187, 20);
			databasePathLabel.TabIndex = 1;
			databasePathLabel.Text = "(not selected)";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label1.Location = new System.Drawing.Point(7, 20);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(61, 13);
			label1.TabIndex = 0;
			label1.Text = "Database";
			// 
			// selectLogDataBtn
			// 
			selectLogDataBtn.Location = new System.Drawing.Point(46, 80);
			selectLogDataBtn.Name = "selectLogDataBtn";
			selectLogDataBtn.Size = new System.Drawing.Size(166, 28);
			selectLogDataBtn.TabIndex = 7;
			selectLogDataBtn.Text = "Select &log data";
			selectLogDataBtn.UseVisualStyleBackColor = true;
			selectLogDataBtn.Click += selectLogDataBtn_Click;
			// 
			// selectLogDataTickImage
			// 
			selectLogDataTickImage.Location = new System.Drawing.Point(12, 80);
			selectLogDataTickImage.Name = "selectLogDataTickImage";
			selectLogDataTickImage.Size = new System.Drawing.Size(28, 28);
			selectLogDataTickImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			selectLogDataTickImage.TabIndex = 6;
			selectLogDataTickImage.TabStop = false;
			// 
			// matchWellsBtn
			// 
			matchWellsBtn.Location = new System.Drawing.Point(46, 46);
			matchWellsBtn.Name = "matchWellsBtn";
			matchWellsBtn.Size = new System.Drawing.Size(166, 28);
			matchWellsBtn.TabIndex = 5;
			matchWellsBtn.Text = "&Match wells";
			matchWellsBtn.UseVisualStyleBackColor = true;
			matchWellsBtn.Click += matchWellsBtn_Click;
			// 
			// matchWellsTickImage
			// 
			matchWellsTickImage.Location = new System.Drawing.Point(12, 46);
			matchWellsTickImage.Name = "matchWellsTickImage";
			matchWellsTickImage.Size = new System.Drawing.Size(28, 28);
			matchWellsTickImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			matchWellsTickImage.TabIndex = 4;
			matchWellsTickImage.TabStop = false;
			// 
			// selectDatabaseBtn
			// 
			selectDatabaseBtn.Location = new System.Drawing.Point(46, 12);
			selectDatabaseBtn.Name = "selectDatabaseBtn";
			selectDatabaseBtn.Size = new System.Drawing.Size(166, 28);
			selectDatabaseBtn.TabIndex = 1;
			selectDatabaseBtn.Text = "Select &database";
			selectDatabaseBtn.UseVisualStyleBackColor = true;
			selectDatabaseBtn.Click += selectDatabaseBtn_Click;
			// 
			// selectDatabaseTickImage
			// 
			selectDatabaseTickImage.Location = new System.Drawing.Point(12, 12);
			selectDatabaseTickImage.Name = "selectDatabaseTickImage";
			selectDatabaseTickImage.Size = new System.Drawing.Size(28, 28);
			selectDatabaseTickImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			selectDatabaseTickImage.TabIndex = 0;
			selectDatabaseTickImage.TabStop = false;
			// 
			// multiPaneControl1
			// 
			multiPaneControl1.BackColor = System.Drawing.Color.Transparent;
			multiPaneControl1.Controls.Add(connectToDatabasePage);
			multiPaneControl1.Controls.Add(wellMatchingPage);
			multiPaneControl1.Controls.Add(selectLogDataPage);
			multiPaneControl1.Controls.Add(selectTopsPage);
			multiPaneControl1.Controls.Add(exportSummaryPage);
			multiPaneControl1.Controls.Add(progressPage);
			multiPaneControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			multiPaneControl1.Location = new System.Drawing.Point(223, 0);
			multiPaneControl1.Name = "multiPaneControl1";
			multiPaneControl1.SelectedPage = connectToDatabasePage;
			multiPaneControl1.Size = new System.Drawing.Size(577, 421);
			multiPaneControl1.TabIndex = 1;
			multiPaneControl1.Text = "multiPaneControl1";
			// 
			// connectToDatabasePage
			// 
			connectToDatabasePage.Controls.Add(authorListBox);
			connectToDatabasePage.Controls.Add(label12);
			connectToDatabasePage.Controls.Add(databaseStatusLabel);
			connectToDatabasePage.Controls.Add(connectToDatabaseBtn);
			connectToDatabasePage.Controls.Add(databasePasswordTextBox);
			connectToDatabasePage.Controls.Add(label10);
			connectToDatabasePage.Controls.Add(databaseUsernameTextBox);
			connectToDatabasePage.Controls.Add(label9);
			connectToDatabasePage.Controls.Add(browseBtn);
			connectToDatabasePage.Controls.Add(databasePathTextBox);
			connectToDatabasePage.Controls.Add(label8);
			connectToDatabasePage.Controls.Add(welcomeLabel);
			connectToDatabasePage.Name = "connectToDatabasePage";
			connectToDatabasePage.Size = new System.Drawing.Size(577, 421);
			connectToDatabasePage.TabIndex = 0;
			// 
			// authorListBox
			// 
			authorListBox.Enabled = false;
			authorListBox.Location = new System.Drawing.Point(11, 248);
			authorListBox.Name = "authorListBox";
			authorListBox.Size = new System.Drawing.Size(467, 95);
			authorListBox.TabIndex = 11;
			authorListBox.SelectedIndexChanged += authorListBox_SelectedIndexChanged;
			authorListBox.MouseDoubleClick += authorListBox_MouseDoubleClick;
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Location = new System.Drawing.Point(8, 232);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(75, 13);
			label12.TabIndex = 10;
			label12.Text = "Select &author:";
			// 
			// databaseStatusLabel
			// 
			databaseStatusLabel.AutoSize = true;
			databaseStatusLabel.Location = new System.Drawing.Point(134, 195);
			databaseStatusLabel.Name = "databaseStatusLabel";
			databaseStatusLabel.Size = new System.Drawing.Size(115, 13);
			databaseStatusLabel.TabIndex = 9;
			databaseStatusLabel.Text = "Status: Not connected";
			// 
			// connectToDatabaseBtn
			// 
			connectToDatabaseBtn.Enabled = false;
			connectToDatabaseBtn.Location = new System.Drawing.Point(10, 190);
			connectToDatabaseBtn.Name = "connectToDatabaseBtn";
			connectToDatabaseBtn.Size = new System.Drawing.Size(117, 24);
			connectToDatabaseBtn.TabIndex = 8;
			connectToDatabaseBtn.Text = "&Connect to database";
			connectToDatabaseBtn.UseVisualStyleBackColor = true;
			connectToDatabaseBtn.Click += connectToDatabaseBtn_Click;
			// 
			// databasePasswordTextBox
			// 
			databasePasswordTextBox.Location = new System.Drawing.Point(10, 162);
			databasePasswordTextBox.Name = "databasePasswordTextBox";
			databasePasswordTextBox.Size = new System.Drawing.Size(468, 21);
			databasePasswordTextBox.TabIndex = 7;
			databasePasswordTextBox.UseSystemPasswordChar = true;
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(8, 145);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(155, 13);
			label10.TabIndex = 6;
			label10.Text = "Database &password (optional):";
			// 
			// databaseUsernameTextBox
			// 
			databaseUsernameTextBox.Location = new System.Drawing.Point(10, 111);
			databaseUsernameTextBox.Name = "databaseUsernameTextBox";
			databaseUsernameTextBox.Size = new System.Drawing.Size(468, 21);
			databaseUsernameTextBox.TabIndex = 5;
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(7, 95);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(156, 13);
			label9.TabIndex = 4;
			label9.Text = "Database &username (optional):";
			// 
			// browseBtn
			// 
			browseBtn.Location = new System.Drawing.Point(484, 61);
			browseBtn.Name = "browseBtn";
			browseBtn.Size = new System.Drawing.Size(75, 24);
			browseBtn.TabIndex = 3;
			browseBtn.Text = "&Browse...";
			browseBtn.UseVisualStyleBackColor = true;
			browseBtn.Click += browseBtn_Click;
			// 
			// databasePathTextBox
			// 
			databasePathTextBox.Location = new System.Drawing.Point(10, 63);
			databasePathTextBox.Name = "databasePathTextBox";
			databasePathTextBox.Size = new System.Drawing.Size(468, 21);
			databasePathTextBox.TabIndex = 2;
			databasePathTextBox.TextChanged += databasePathTextBox_TextChanged;
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(7, 46);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(82, 13);
			label8.TabIndex = 1;
			label8.Text = "Database &path:";
			// 
			// welcomeLabel
			// 
			welcomeLabel.Location = new System.Drawing.Point(7, 12);
			welcomeLabel.Name = "welcomeLabel";
			welcomeLabel.Size = new System.Drawing.Size(565, 28);
			welcomeLabel.TabIndex = 0;
			welcomeLabel.Text = "{ProductName} supports exporting data to [KingdomVersion] databases. Please select an existing database and author to export to.";
			// 
			// wellMatchingPage
			// 
			wellMatchingPage.Controls.Add(wellMatchingMainPanel);
			wellMatchingPage.Controls.Add(matchWellsTopPanel);
			wellMatchingPage.Controls.Add(matchWellsBottomPanel);
			wellMatchingPage.Name = "wellMatchingPage";
			wellMatchingPage.Size = new System.Drawing.Size(200, 100);
			wellMatchingPage.TabIndex = 2;
			// 
			// wellMatchingMainPanel
			// 
			wellMatchingMainPanel.Controls.Add(wellMatchDataGridView);
			wellMatchingMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			wellMatchingMainPanel.Location = new System.Drawing.Point(0, 99);
			wellMatchingMainPanel.Name = "wellMatchingMainPanel";
			wellMatchingMainPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			wellMatchingMainPanel.Size = new System.Drawing.Size(200, 0);
			wellMatchingMainPanel.TabIndex = 14;
			// 
			// wellMatchDataGridView
			// 
			wellMatchDataGridView.AllowUserToAddRows = false;
			wellMatchDataGridView.AllowUserToDeleteRows = false;
			wellMatchDataGridView.AllowUserToResizeRows = false;
			wellMatchDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			wellMatchDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { wellMatchIncludeWellColumn, wellMatchSourceWellColumn, wellMatchDestWellColumn, wellMatchOverwriteColumn });
			wellMatchDataGridView.ContextMenuStrip = GridViewContextMenu;
			wellMatchDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			wellMatchDataGridView.Location = new System.Drawing.Point(10, 0);
			wellMatchDataGridView.MultiSelect = false;
			wellMatchDataGridView.Name = "wellMatchDataGridView";
			wellMatchDataGridView.RowHeadersVisible = false;
			wellMatchDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			wellMatchDataGridView.Size = new System.Drawing.Size(180, 0);
			wellMatchDataGridView.TabIndex = 7;
			wellMatchDataGridView.CellValueChanged += wellMatchDataGridView_CellValueChanged;
			wellMatchDataGridView.CurrentCellDirtyStateChanged += wellMatchDataGridView_CurrentCellDirtyStateChanged;
			// 
			// wellMatchIncludeWellColumn
			// 
			wellMatchIncludeWellColumn.HeaderText = "Include";
			wellMatchIncludeWellColumn.Name = "wellMatchIncludeWellColumn";
			wellMatchIncludeWellColumn.Width = 60;
			// 
			// wellMatchSourceWellColumn
			// 
			wellMatchSourceWellColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			wellMatchSourceWellColumn.FillWeight = 45F;
			wellMatchSourceWellColumn.HeaderText = "Source Well";
			wellMatchSourceWellColumn.Name = "wellMatchSourceWellColumn";
			wellMatchSourceWellColumn.ReadOnly = true;
			// 
			// wellMatchDestWellColumn
			// 
			wellMatchDestWellColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			wellMatchDestWellColumn.FillWeight = 45F;
			wellMatchDestWellColumn.HeaderText = "Destination Well";
			wellMatchDestWellColumn.Name = "wellMatchDestWellColumn";
			// 
			// wellMatchOverwriteColumn
			// 
			wellMatchOverwriteColumn.HeaderText = "Overwrite Header Data";
			wellMatchOverwriteColumn.Name = "wellMatchOverwriteColumn";
			wellMatchOverwriteColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			wellMatchOverwriteColumn.Width = 140;
			// 
			// matchWellsTopPanel
			// 
			matchWellsTopPanel.Controls.Add(allWellsBtn);
			matchWellsTopPanel.Controls.Add(wellListsButton);
			matchWellsTopPanel.Controls.Add(wellListsLabel);
			matchWellsTopPanel.Controls.Add(matchWellsFilterTextBox);
			matchWellsTopPanel.Controls.Add(label14);
			matchWellsTopPanel.Controls.Add(overwriteHeaderDataCheckBox);
			matchWellsTopPanel.Controls.Add(showUnmatchedWellsCheckBox);
			matchWellsTopPanel.Controls.Add(label15);
			matchWellsTopPanel.Controls.Add(showMatchedWellsCheckBox);
			matchWellsTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			matchWellsTopPanel.Location = new System.Drawing.Point(0, 0);
			matchWellsTopPanel.Name = "matchWellsTopPanel";
			matchWellsTopPanel.Size = new System.Drawing.Size(200, 99);
			matchWellsTopPanel.TabIndex = 13;
			// 
			// allWellsBtn
			// 
			allWellsBtn.Location = new System.Drawing.Point(290, 4);
			allWellsBtn.Name = "allWellsBtn";
			allWellsBtn.Size = new System.Drawing.Size(75, 23);
			allWellsBtn.TabIndex = 14;
			allWellsBtn.Text = "&All wells";
			allWellsBtn.UseVisualStyleBackColor = true;
			allWellsBtn.Click += allWellsBtn_Click;
			// 
			// wellListsButton
			// 
			wellListsButton.Location = new System.Drawing.Point(371, 4);
			wellListsButton.Name = "wellListsButton";
			wellListsButton.Size = new System.Drawing.Size(75, 23);
			wellListsButton.TabIndex = 13;
			wellListsButton.Text = "Well &lists...";
			wellListsButton.UseVisualStyleBackColor = true;
			wellListsButton.Click += wellListsButton_Click;
			// 
			// wellListsLabel
			// 
			wellListsLabel.AutoSize = true;
			wellListsLabel.Location = new System.Drawing.Point(6, 9);
			wellListsLabel.Name = "wellListsLabel";
			wellListsLabel.Size = new System.Drawing.Size(278, 13);
			wellListsLabel.TabIndex = 12;
			wellListsLabel.Text = "Select from All Wells or restrict to one or more Well Lists:";
			// 
			// matchWellsFilterTextBox
			// 
			matchWellsFilterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			matchWellsFilterTextBox.Location = new System.Drawing.Point(6, 51);
			matchWellsFilterTextBox.Name = "matchWellsFilterTextBox";
			matchWellsFilterTextBox.Size = new System.Drawing.Size(182, 21);
			matchWellsFilterTextBox.TabIndex = 6;
			matchWellsFilterTextBox.TextChanged += matchWellsFilterTextBox_TextChanged;
			// 
			// label14
			// 
			label14.AutoSize = true;
			label14.Location = new System.Drawing.Point(7, 35);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(61, 13);
			label14.TabIndex = 5;
			label14.Text = "&Filter wells:";
			// 
			// overwriteHeaderDataCheckBox
			// 
			overwriteHeaderDataCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			overwriteHeaderDataCheckBox.AutoSize = true;
			overwriteHeaderDataCheckBox.Location = new System.Drawing.Point(47, 78);
			overwriteHeaderDataCheckBox.Name = "overwriteHeaderDataCheckBox";
			overwriteHeaderDataCheckBox.Size = new System.Drawing.Size(150, 17);
			overwriteHeaderDataCheckBox.TabIndex = 11;
			overwriteHeaderDataCheckBox.Text = "Overwrite all well &headers";
			overwriteHeaderDataCheckBox.UseVisualStyleBackColor = true;
			overwriteHeaderDataCheckBox.CheckedChanged += overwriteHeaderDataCheckBox_CheckedChanged;
			// 
			// showUnmatchedWellsCheckBox
			// 
			showUnmatchedWellsCheckBox.AutoSize = true;
			showUnmatchedWellsCheckBox.Checked = true;
			showUnmatchedWellsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			showUnmatchedWellsCheckBox.Location = new System.Drawing.Point(42, 78);
			showUnmatchedWellsCheckBox.Name = "showUnmatchedWellsCheckBox";
			showUnmatchedWellsCheckBox.Size = new System.Drawing.Size(106, 17);
			showUnmatchedWellsCheckBox.TabIndex = 8;
			showUnmatchedWellsCheckBox.Text = "&Unmatched wells";
			showUnmatchedWellsCheckBox.UseVisualStyleBackColor = true;
			showUnmatchedWellsCheckBox.CheckedChanged += showUnmatchedWellsCheckBox_CheckedChanged;
			// 
			// label15
			// 
			label15.AutoSize = true;
			label15.Location = new System.Drawing.Point(4, 79);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(37, 13);
			label15.TabIndex = 10;
			label15.Text = "Show:";
			// 
			// showMatchedWellsCheckBox
			// 
			showMatchedWellsCheckBox.AutoSize = true;
			showMatchedWellsCheckBox.Checked = true;
			showMatchedWellsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			showMatchedWellsCheckBox.Location = new System.Drawing.Point(154, 78);
			showMatchedWellsCheckBox.Name = "showMatchedWellsCheckBox";
			showMatchedWellsCheckBox.Size = new System.Drawing.Size(93, 17);
			showMatchedWellsCheckBox.TabIndex = 9;
			showMatchedWellsCheckBox.Text = "Ma&tched wells";
			showMatchedWellsCheckBox.UseVisualStyleBackColor = true;
			showMatchedWellsCheckBox.CheckedChanged += showMatchedWellsCheckBox_CheckedChanged;
			// 
			// matchWellsBottomPanel
			// 
			matchWellsBottomPanel.Controls.Add(wellsSelectedLabel);
			matchWellsBottomPanel.Controls.Add(deselectAllWellsBtn);
			matchWellsBottomPanel.Controls.Add(selectAllWellsBtn);
			matchWellsBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			matchWellsBottomPanel.Location = new System.Drawing.Point(0, 66);
			matchWellsBottomPanel.Name = "matchWellsBottomPanel";
			matchWellsBottomPanel.Size = new System.Drawing.Size(200, 34);
			matchWellsBottomPanel.TabIndex = 12;
			// 
			// wellsSelectedLabel
			// 
			wellsSelectedLabel.AutoSize = true;
			wellsSelectedLabel.Location = new System.Drawing.Point(172, 10);
			wellsSelectedLabel.Name = "wellsSelectedLabel";
			wellsSelectedLabel.Size = new System.Drawing.Size(123, 13);
			wellsSelectedLabel.TabIndex = 2;
			wellsSelectedLabel.Text = "Total wells selected: 0/0";
			// 
			// deselectAllWellsBtn
			// 
			deselectAllWellsBtn.Location = new System.Drawing.Point(91, 5);
			deselectAllWellsBtn.Name = "deselectAllWellsBtn";
			deselectAllWellsBtn.Size = new System.Drawing.Size(75, 23);
			deselectAllWellsBtn.TabIndex = 1;
			deselectAllWellsBtn.Text = "&Deselect all";
			deselectAllWellsBtn.UseVisualStyleBackColor = true;
			deselectAllWellsBtn.Click += deselectAllWellsBtn_Click;
			// 
			// selectAllWellsBtn
			// 
			selectAllWellsBtn.Location = new System.Drawing.Point(10, 5);
			selectAllWellsBtn.Name = "selectAllWellsBtn";
			selectAllWellsBtn.Size = new System.Drawing.Size(75, 23);
			selectAllWellsBtn.TabIndex = 0;
			selectAllWellsBtn.Text = "Select &all";
			selectAllWellsBtn.UseVisualStyleBackColor = true;
			selectAllWellsBtn.Click += selectAllWellsBtn_Click;
			// 
			// selectLogDataPage
			// 
			selectLogDataPage.Controls.Add(curveMainPanel);
			selectLogDataPage.Controls.Add(curveTopPanel);
			selectLogDataPage.Name = "selectLogDataPage";
			selectLogDataPage.Size = new System.Drawing.Size(200, 100);
			selectLogDataPage.TabIndex = 3;
			// 
			// curveMainPanel
			// 
			curveMainPanel.Controls.Add(CurvesSplitContainer);
			curveMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			curveMainPanel.Location = new System.Drawing.Point(0, 88);
			curveMainPanel.Name = "curveMainPanel";
			curveMainPanel.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
			curveMainPanel.Size = new System.Drawing.Size(200, 12);
			curveMainPanel.TabIndex = 24;
			// 
			// CurvesSplitContainer
			// 
			CurvesSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			CurvesSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			CurvesSplitContainer.Location = new System.Drawing.Point(9, 0);
			CurvesSplitContainer.MinimumSize = new System.Drawing.Size(450, 100);
			CurvesSplitContainer.Name = "CurvesSplitContainer";
			// 
			// CurvesSplitContainer.Panel1
			// 
			CurvesSplitContainer.Panel1.Controls.Add(CurveSetsGrid);
			CurvesSplitContainer.Panel1.Controls.Add(panel6);
			CurvesSplitContainer.Panel1MinSize = 160;
			// 
			// CurvesSplitContainer.Panel2
			// 
			CurvesSplitContainer.Panel2.Controls.Add(curveDataGridView);
			CurvesSplitContainer.Panel2.Controls.Add(curveBottomPanel);
			CurvesSplitContainer.Panel2MinSize = 250;
			CurvesSplitContainer.Size = new System.Drawing.Size(450, 100);
			CurvesSplitContainer.SplitterDistance = 160;
			CurvesSplitContainer.TabIndex = 15;
			// 
			// CurveSetsGrid
			// 
			CurveSetsGrid.AllowUserToAddRows = false;
			CurveSetsGrid.AllowUserToDeleteRows = false;
			CurveSetsGrid.AllowUserToResizeRows = false;
			CurveSetsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			CurveSetsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { CurveSetsSelectedColumn, CurveSetsNameColumn });
			CurveSetsGrid.ContextMenuStrip = GridViewContextMenu;
			CurveSetsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			CurveSetsGrid.Location = new System.Drawing.Point(0, 0);
			CurveSetsGrid.Name = "CurveSetsGrid";
			CurveSetsGrid.RowHeadersVisible = false;
			CurveSetsGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			CurveSetsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			CurveSetsGrid.Size = new System.Drawing.Size(160, 69);
			CurveSetsGrid.TabIndex = 14;
            CurveSetsGrid.CellValueChanged += CurveSetsGrid_CellValueChanged;
			CurveSetsGrid.CurrentCellDirtyStateChanged += baseDataGridView_CurrentCellDirtyStateChanged;
			// 
			// CurveSetsSelectedColumn
			// 
			CurveSetsSelectedColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			CurveSetsSelectedColumn.FillWeight = 10F;
			CurveSetsSelectedColumn.HeaderText = "+";
			CurveSetsSelectedColumn.Name = "CurveSetsSelectedColumn";
			CurveSetsSelectedColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			CurveSetsSelectedColumn.Width = 21;
			// 
			// CurveSetsNameColumn
			// 
			CurveSetsNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			CurveSetsNameColumn.HeaderText = "Curve Set";
			CurveSetsNameColumn.Name = "CurveSetsNameColumn";
			// 
			// panel6
			// 
			panel6.Controls.Add(NoCurveSetsButtons);
			panel6.Controls.Add(AllCurveSetsButton);
			panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel6.Location = new System.Drawing.Point(0, 69);
			panel6.Name = "panel6";
			panel6.Size = new System.Drawing.Size(160, 31);
			panel6.TabIndex = 15;
			// 
			// NoCurveSetsButtons
			// 
			NoCurveSetsButtons.Location = new System.Drawing.Point(81, 3);
			NoCurveSetsButtons.Name = "NoCurveSetsButtons";
			NoCurveSetsButtons.Size = new System.Drawing.Size(75, 23);
			NoCurveSetsButtons.TabIndex = 21;
			NoCurveSetsButtons.Text = "Deselect A&ll";
			NoCurveSetsButtons.UseVisualStyleBackColor = true;
			NoCurveSetsButtons.Click += NoCurveSetsButton_Click;
			// 
			// AllCurveSetsButton
			// 
			AllCurveSetsButton.Location = new System.Drawing.Point(0, 3);
			AllCurveSetsButton.Name = "AllCurveSetsButton";
			AllCurveSetsButton.Size = new System.Drawing.Size(75, 23);
			AllCurveSetsButton.TabIndex = 20;
			AllCurveSetsButton.Text = "Select &All";
			AllCurveSetsButton.UseVisualStyleBackColor = true;
			AllCurveSetsButton.Click += AllCurveSetsButton_Click;
			// 
			// curveDataGridView
			// 
			curveDataGridView.AllowUserToAddRows = false;
			curveDataGridView.AllowUserToDeleteRows = false;
			curveDataGridView.AllowUserToResizeRows = false;
			curveDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			curveDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { includeCurveColumn, sourceCurveNameColumn, includeSetNameColumn, destinationCurveNameColumn });
			curveDataGridView.ContextMenuStrip = GridViewContextMenu;
			curveDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			curveDataGridView.Location = new System.Drawing.Point(0, 0);
			curveDataGridView.MultiSelect = false;
			curveDataGridView.Name = "curveDataGridView";
			curveDataGridView.RowHeadersVisible = false;
			curveDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			curveDataGridView.Size = new System.Drawing.Size(286, 69);
			curveDataGridView.TabIndex = 13;
			curveDataGridView.CellValueChanged += curveDataGridView_CellValueChanged;
			curveDataGridView.CurrentCellDirtyStateChanged += baseDataGridView_CurrentCellDirtyStateChanged;
			// 
			// includeCurveColumn
			// 
			includeCurveColumn.HeaderText = "Export";
			includeCurveColumn.Name = "includeCurveColumn";
			includeCurveColumn.Width = 50;
			// 
			// sourceCurveNameColumn
			// 
			sourceCurveNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			sourceCurveNameColumn.FillWeight = 40F;
			sourceCurveNameColumn.HeaderText = "Source Curve Name";
			sourceCurveNameColumn.Name = "sourceCurveNameColumn";
			sourceCurveNameColumn.ReadOnly = true;
			// 
			// includeSetNameColumn
			// 
			includeSetNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			includeSetNameColumn.FillWeight = 20F;
			includeSetNameColumn.HeaderText = "Include Set Name";
			includeSetNameColumn.Name = "includeSetNameColumn";
			// 
			// destinationCurveNameColumn
			// 
			destinationCurveNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			destinationCurveNameColumn.FillWeight = 40F;
			destinationCurveNameColumn.HeaderText = "Destination Curve Name";
			destinationCurveNameColumn.Name = "destinationCurveNameColumn";
			// 
			// curveBottomPanel
			// 
			curveBottomPanel.Controls.Add(numCurvesSelectedLabel);
			curveBottomPanel.Controls.Add(deselectAllCurvesBtn);
			curveBottomPanel.Controls.Add(selectAllCurvesBtn);
			curveBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			curveBottomPanel.Location = new System.Drawing.Point(0, 69);
			curveBottomPanel.Name = "curveBottomPanel";
			curveBottomPanel.Size = new System.Drawing.Size(286, 31);
			curveBottomPanel.TabIndex = 22;
			// 
			// numCurvesSelectedLabel
			// 
			numCurvesSelectedLabel.AutoSize = true;
			numCurvesSelectedLabel.Location = new System.Drawing.Point(169, 8);
			numCurvesSelectedLabel.Name = "numCurvesSelectedLabel";
			numCurvesSelectedLabel.Size = new System.Drawing.Size(113, 13);
			numCurvesSelectedLabel.TabIndex = 17;
			numCurvesSelectedLabel.Text = "25/30 curves selected";
			numCurvesSelectedLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// deselectAllCurvesBtn
			// 
			deselectAllCurvesBtn.Location = new System.Drawing.Point(81, 3);
			deselectAllCurvesBtn.Name = "deselectAllCurvesBtn";
			deselectAllCurvesBtn.Size = new System.Drawing.Size(75, 23);
			deselectAllCurvesBtn.TabIndex = 20;
			deselectAllCurvesBtn.Text = "Deselect A&ll";
			deselectAllCurvesBtn.UseVisualStyleBackColor = true;
			deselectAllCurvesBtn.Click += deselectAllCurvesBtn_Click;
			// 
			// selectAllCurvesBtn
			// 
			selectAllCurvesBtn.Location = new System.Drawing.Point(0, 3);
			selectAllCurvesBtn.Name = "selectAllCurvesBtn";
			selectAllCurvesBtn.Size = new System.Drawing.Size(75, 23);
			selectAllCurvesBtn.TabIndex = 19;
			selectAllCurvesBtn.Text = "Select &All";
			selectAllCurvesBtn.UseVisualStyleBackColor = true;
			selectAllCurvesBtn.Click += selectAllCurvesBtn_Click;
			// 
			// curveTopPanel
			// 
			curveTopPanel.Controls.Add(includeSetNameCheckBox);
			curveTopPanel.Controls.Add(curveExportInfoLabel);
			curveTopPanel.Controls.Add(includeDepthCurvesCheckBox);
			curveTopPanel.Controls.Add(label17);
			curveTopPanel.Controls.Add(filterCurvesTextBox);
			curveTopPanel.Controls.Add(label16);
			curveTopPanel.Controls.Add(showUnmatchedCurvesCheckBox);
			curveTopPanel.Controls.Add(showMatchedCurvesCheckBox);
			curveTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			curveTopPanel.Location = new System.Drawing.Point(0, 0);
			curveTopPanel.Name = "curveTopPanel";
			curveTopPanel.Size = new System.Drawing.Size(200, 88);
			curveTopPanel.TabIndex = 23;
			// 
			// includeSetNameCheckBox
			// 
			includeSetNameCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			includeSetNameCheckBox.AutoSize = true;
			includeSetNameCheckBox.Checked = true;
			includeSetNameCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			includeSetNameCheckBox.Location = new System.Drawing.Point(-80, 67);
			includeSetNameCheckBox.Name = "includeSetNameCheckBox";
			includeSetNameCheckBox.Size = new System.Drawing.Size(138, 17);
			includeSetNameCheckBox.TabIndex = 22;
			includeSetNameCheckBox.Text = "Include set name for all";
			includeSetNameCheckBox.UseVisualStyleBackColor = true;
			includeSetNameCheckBox.CheckedChanged += includeSetNameCheckBox_CheckedChanged;
			// 
			// curveExportInfoLabel
			// 
			curveExportInfoLabel.AutoSize = true;
			curveExportInfoLabel.Location = new System.Drawing.Point(6, 8);
			curveExportInfoLabel.Name = "curveExportInfoLabel";
			curveExportInfoLabel.Size = new System.Drawing.Size(569, 13);
			curveExportInfoLabel.TabIndex = 21;
			curveExportInfoLabel.Text = "The curves selected below will be exported from all selected {ProductName} wells into their respective Kingdom wells.";
			// 
			// includeDepthCurvesCheckBox
			// 
			includeDepthCurvesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			includeDepthCurvesCheckBox.AutoSize = true;
			includeDepthCurvesCheckBox.Location = new System.Drawing.Point(64, 67);
			includeDepthCurvesCheckBox.Name = "includeDepthCurvesCheckBox";
			includeDepthCurvesCheckBox.Size = new System.Drawing.Size(127, 17);
			includeDepthCurvesCheckBox.TabIndex = 21;
			includeDepthCurvesCheckBox.Text = "Include depth curves";
			includeDepthCurvesCheckBox.UseVisualStyleBackColor = true;
			includeDepthCurvesCheckBox.CheckedChanged += showCurvesCheckBoxes_CheckedChanged;
			// 
			// label17
			// 
			label17.AutoSize = true;
			label17.Location = new System.Drawing.Point(6, 26);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(70, 13);
			label17.TabIndex = 11;
			label17.Text = "&Filter curves:";
			// 
			// filterCurvesTextBox
			// 
			filterCurvesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			filterCurvesTextBox.Location = new System.Drawing.Point(9, 42);
			filterCurvesTextBox.Name = "filterCurvesTextBox";
			filterCurvesTextBox.Size = new System.Drawing.Size(182, 21);
			filterCurvesTextBox.TabIndex = 12;
			filterCurvesTextBox.TextChanged += filterCurvesTextBox_TextChanged;
			// 
			// label16
			// 
			label16.AutoSize = true;
			label16.Location = new System.Drawing.Point(7, 68);
			label16.Name = "label16";
			label16.Size = new System.Drawing.Size(37, 13);
			label16.TabIndex = 16;
			label16.Text = "Show:";
			// 
			// showUnmatchedCurvesCheckBox
			// 
			showUnmatchedCurvesCheckBox.AutoSize = true;
			showUnmatchedCurvesCheckBox.Checked = true;
			showUnmatchedCurvesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			showUnmatchedCurvesCheckBox.Location = new System.Drawing.Point(50, 67);
			showUnmatchedCurvesCheckBox.Name = "showUnmatchedCurvesCheckBox";
			showUnmatchedCurvesCheckBox.Size = new System.Drawing.Size(80, 17);
			showUnmatchedCurvesCheckBox.TabIndex = 14;
			showUnmatchedCurvesCheckBox.Text = "Unmatched";
			showUnmatchedCurvesCheckBox.UseVisualStyleBackColor = true;
			showUnmatchedCurvesCheckBox.CheckedChanged += showCurvesCheckBoxes_CheckedChanged;
			// 
			// showMatchedCurvesCheckBox
			// 
			showMatchedCurvesCheckBox.AutoSize = true;
			showMatchedCurvesCheckBox.Checked = true;
			showMatchedCurvesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			showMatchedCurvesCheckBox.Location = new System.Drawing.Point(131, 67);
			showMatchedCurvesCheckBox.Name = "showMatchedCurvesCheckBox";
			showMatchedCurvesCheckBox.Size = new System.Drawing.Size(102, 17);
			showMatchedCurvesCheckBox.TabIndex = 15;
			showMatchedCurvesCheckBox.Text = "Matched curves";
			showMatchedCurvesCheckBox.UseVisualStyleBackColor = true;
			showMatchedCurvesCheckBox.CheckedChanged += showCurvesCheckBoxes_CheckedChanged;
			// 
			// selectTopsPage
			// 
			selectTopsPage.Controls.Add(panel3);
			selectTopsPage.Controls.Add(panel4);
			selectTopsPage.Name = "selectTopsPage";
			selectTopsPage.Size = new System.Drawing.Size(200, 100);
			selectTopsPage.TabIndex = 6;
			// 
			// panel3
			// 
			panel3.Controls.Add(FormationTopsSplitContainer);
			panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			panel3.Location = new System.Drawing.Point(0, 92);
			panel3.Name = "panel3";
			panel3.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
			panel3.Size = new System.Drawing.Size(200, 8);
			panel3.TabIndex = 27;
			// 
			// FormationTopsSplitContainer
			// 
			FormationTopsSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			FormationTopsSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			FormationTopsSplitContainer.Location = new System.Drawing.Point(9, 0);
			FormationTopsSplitContainer.MinimumSize = new System.Drawing.Size(450, 150);
			FormationTopsSplitContainer.Name = "FormationTopsSplitContainer";
			// 
			// FormationTopsSplitContainer.Panel1
			// 
			FormationTopsSplitContainer.Panel1.Controls.Add(PicksSetGridView);
			FormationTopsSplitContainer.Panel1.Controls.Add(panel7);
			FormationTopsSplitContainer.Panel1MinSize = 160;
			// 
			// FormationTopsSplitContainer.Panel2
			// 
			FormationTopsSplitContainer.Panel2.Controls.Add(formationTopsDataGridView);
			FormationTopsSplitContainer.Panel2.Controls.Add(panel5);
			FormationTopsSplitContainer.Panel2MinSize = 250;
			FormationTopsSplitContainer.Size = new System.Drawing.Size(450, 150);
			FormationTopsSplitContainer.SplitterDistance = 160;
			FormationTopsSplitContainer.TabIndex = 15;
			// 
			// panel7
			// 
			panel7.Controls.Add(NoPicksSetsButton);
			panel7.Controls.Add(AllPicksSetsButton);
			panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel7.Location = new System.Drawing.Point(0, 121);
			panel7.Name = "panel7";
			panel7.Size = new System.Drawing.Size(160, 29);
			panel7.TabIndex = 15;
			// 
			// NoPicksSetsButton
			// 
			NoPicksSetsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			NoPicksSetsButton.Location = new System.Drawing.Point(81, 3);
			NoPicksSetsButton.Name = "NoPicksSetsButton";
			NoPicksSetsButton.Size = new System.Drawing.Size(75, 23);
			NoPicksSetsButton.TabIndex = 21;
			NoPicksSetsButton.Text = "Deselect A&ll";
			NoPicksSetsButton.UseVisualStyleBackColor = true;
			NoPicksSetsButton.Click += NoPicksSetsButton_Click;
			// 
			// AllPicksSetsButton
			// 
			AllPicksSetsButton.Location = new System.Drawing.Point(0, 3);
			AllPicksSetsButton.Name = "AllPicksSetsButton";
			AllPicksSetsButton.Size = new System.Drawing.Size(75, 23);
			AllPicksSetsButton.TabIndex = 20;
			AllPicksSetsButton.Text = "Select &All";
			AllPicksSetsButton.UseVisualStyleBackColor = true;
			AllPicksSetsButton.Click += AllPicksSetsButton_Click;
			// 
			// panel5
			// 
			panel5.Controls.Add(numTopsSelectedLabel);
			panel5.Controls.Add(deselectAllTopsBtn);
			panel5.Controls.Add(selectAllTopsBtn);
			panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel5.Location = new System.Drawing.Point(0, 121);
			panel5.Name = "panel5";
			panel5.Size = new System.Drawing.Size(286, 29);
			panel5.TabIndex = 25;
			// 
			// numTopsSelectedLabel
			// 
			numTopsSelectedLabel.AutoSize = true;
			numTopsSelectedLabel.Location = new System.Drawing.Point(169, 8);
			numTopsSelectedLabel.Name = "numTopsSelectedLabel";
			numTopsSelectedLabel.Size = new System.Drawing.Size(102, 13);
			numTopsSelectedLabel.TabIndex = 17;
			numTopsSelectedLabel.Text = "25/30 tops selected";
			numTopsSelectedLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// deselectAllTopsBtn
			// 
			deselectAllTopsBtn.Location = new System.Drawing.Point(81, 3);
			deselectAllTopsBtn.Name = "deselectAllTopsBtn";
			deselectAllTopsBtn.Size = new System.Drawing.Size(75, 23);
			deselectAllTopsBtn.TabIndex = 20;
			deselectAllTopsBtn.Text = "Deselect A&ll";
			deselectAllTopsBtn.UseVisualStyleBackColor = true;
			deselectAllTopsBtn.Click += deselectAllTopsBtn_Click;
			// 
			// selectAllTopsBtn
			// 
			selectAllTopsBtn.Location = new System.Drawing.Point(0, 3);
			selectAllTopsBtn.Name = "selectAllTopsBtn";
			selectAllTopsBtn.Size = new System.Drawing.Size(75, 23);
			selectAllTopsBtn.TabIndex = 19;
			selectAllTopsBtn.Text = "Select &All";
			selectAllTopsBtn.UseVisualStyleBackColor = true;
			selectAllTopsBtn.Click += selectAllTopsBtn_Click;
			// 
			// panel4
			// 
			panel4.Controls.Add(topsExportInfoLabel);
			panel4.Controls.Add(label5);
			panel4.Controls.Add(filterFormationTopsTextBox);
			panel4.Dock = System.Windows.Forms.DockStyle.Top;
			panel4.Location = new System.Drawing.Point(0, 0);
			panel4.Name = "panel4";
			panel4.Size = new System.Drawing.Size(200, 92);
			panel4.TabIndex = 26;
			// 
			// topsExportInfoLabel
			// 
			topsExportInfoLabel.Location = new System.Drawing.Point(6, 8);
			topsExportInfoLabel.Name = "topsExportInfoLabel";
			topsExportInfoLabel.Size = new System.Drawing.Size(556, 29);
			topsExportInfoLabel.TabIndex = 21;
			topsExportInfoLabel.Text = "The picks selected below will be exported from all selected IP wells into their respective {ProductName} wells as formation tops.";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(7, 46);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(108, 13);
			label5.TabIndex = 11;
			label5.Text = "&Filter formation tops:";
			// 
			// filterFormationTopsTextBox
			// 
			filterFormationTopsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			filterFormationTopsTextBox.Location = new System.Drawing.Point(10, 62);
			filterFormationTopsTextBox.Name = "filterFormationTopsTextBox";
			filterFormationTopsTextBox.Size = new System.Drawing.Size(182, 21);
			filterFormationTopsTextBox.TabIndex = 12;
			filterFormationTopsTextBox.TextChanged += filterFormationTopsTextBox_TextChanged;
			// 
			// exportSummaryPage
			// 
			exportSummaryPage.Controls.Add(exportSummaryLabel2);
			exportSummaryPage.Controls.Add(exportSummaryTextBox);
			exportSummaryPage.Controls.Add(exportSummaryLabel1);
			exportSummaryPage.Name = "exportSummaryPage";
			exportSummaryPage.Size = new System.Drawing.Size(200, 100);
			exportSummaryPage.TabIndex = 4;
			// 
			// exportSummaryLabel2
			// 
			exportSummaryLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			exportSummaryLabel2.AutoSize = true;
			exportSummaryLabel2.Location = new System.Drawing.Point(10, 81);
			exportSummaryLabel2.Name = "exportSummaryLabel2";
			exportSummaryLabel2.Size = new System.Drawing.Size(155, 13);
			exportSummaryLabel2.TabIndex = 2;
			exportSummaryLabel2.Text = "To start the export, click Next.";
			// 
			// exportSummaryTextBox
			// 
			exportSummaryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			exportSummaryTextBox.BackColor = System.Drawing.SystemColors.Window;
			exportSummaryTextBox.Location = new System.Drawing.Point(7, 29);
			exportSummaryTextBox.Multiline = true;
			exportSummaryTextBox.Name = "exportSummaryTextBox";
			exportSummaryTextBox.ReadOnly = true;
			exportSummaryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			exportSummaryTextBox.Size = new System.Drawing.Size(181, 46);
			exportSummaryTextBox.TabIndex = 1;
			// 
			// exportSummaryLabel1
			// 
			exportSummaryLabel1.AutoSize = true;
			exportSummaryLabel1.Location = new System.Drawing.Point(7, 12);
			exportSummaryLabel1.Name = "exportSummaryLabel1";
			exportSummaryLabel1.Size = new System.Drawing.Size(178, 13);
			exportSummaryLabel1.TabIndex = 0;
			exportSummaryLabel1.Text = "The following data will be exported:";
			// 
			// progressPage
			// 
			progressPage.Controls.Add(progressMainPanel);
			progressPage.Controls.Add(progressProgressPanel);
			progressPage.Controls.Add(progressTopPanel);
			progressPage.Name = "progressPage";
			progressPage.Size = new System.Drawing.Size(200, 100);
			progressPage.TabIndex = 5;
			// 
			// progressMainPanel
			// 
			progressMainPanel.Controls.Add(exportErrorsTextBox);
			progressMainPanel.Controls.Add(exportErrorsLabelPanel);
			progressMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			progressMainPanel.Location = new System.Drawing.Point(0, 99);
			progressMainPanel.Name = "progressMainPanel";
			progressMainPanel.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
			progressMainPanel.Size = new System.Drawing.Size(200, 1);
			progressMainPanel.TabIndex = 8;
			// 
			// exportErrorsTextBox
			// 
			exportErrorsTextBox.BackColor = System.Drawing.SystemColors.Window;
			exportErrorsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			exportErrorsTextBox.Location = new System.Drawing.Point(10, 20);
			exportErrorsTextBox.Multiline = true;
			exportErrorsTextBox.Name = "exportErrorsTextBox";
			exportErrorsTextBox.ReadOnly = true;
			exportErrorsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			exportErrorsTextBox.Size = new System.Drawing.Size(185, 0);
			exportErrorsTextBox.TabIndex = 4;
			// 
			// exportErrorsLabelPanel
			// 
			exportErrorsLabelPanel.Controls.Add(exportErrorsLabel);
			exportErrorsLabelPanel.Dock = System.Windows.Forms.DockStyle.Top;
			exportErrorsLabelPanel.Location = new System.Drawing.Point(10, 0);
			exportErrorsLabelPanel.Name = "exportErrorsLabelPanel";
			exportErrorsLabelPanel.Size = new System.Drawing.Size(185, 20);
			exportErrorsLabelPanel.TabIndex = 6;
			// 
			// exportErrorsLabel
			// 
			exportErrorsLabel.AutoSize = true;
			exportErrorsLabel.Location = new System.Drawing.Point(0, 3);
			exportErrorsLabel.Name = "exportErrorsLabel";
			exportErrorsLabel.Size = new System.Drawing.Size(75, 13);
			exportErrorsLabel.TabIndex = 5;
			exportErrorsLabel.Text = "Export errors:";
			// 
			// progressProgressPanel
			// 
			progressProgressPanel.Controls.Add(importLabel2);
			progressProgressPanel.Controls.Add(currentItemLabel);
			progressProgressPanel.Controls.Add(exportProgressBar);
			progressProgressPanel.Dock = System.Windows.Forms.DockStyle.Top;
			progressProgressPanel.Location = new System.Drawing.Point(0, 35);
			progressProgressPanel.Name = "progressProgressPanel";
			progressProgressPanel.Size = new System.Drawing.Size(200, 64);
			progressProgressPanel.TabIndex = 7;
			// 
			// importLabel2
			// 
			importLabel2.AutoSize = true;
			importLabel2.Location = new System.Drawing.Point(10, 11);
			importLabel2.Name = "importLabel2";
			importLabel2.Size = new System.Drawing.Size(71, 13);
			importLabel2.TabIndex = 1;
			importLabel2.Text = "Current item:";
			// 
			// currentItemLabel
			// 
			currentItemLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			currentItemLabel.AutoEllipsis = true;
			currentItemLabel.Location = new System.Drawing.Point(96, 11);
			currentItemLabel.Name = "currentItemLabel";
			currentItemLabel.Size = new System.Drawing.Size(119, 14);
			currentItemLabel.TabIndex = 2;
			// 
			// exportProgressBar
			// 
			exportProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			exportProgressBar.Location = new System.Drawing.Point(10, 28);
			exportProgressBar.Name = "exportProgressBar";
			exportProgressBar.Size = new System.Drawing.Size(208, 23);
			exportProgressBar.TabIndex = 3;
			// 
			// progressTopPanel
			// 
			progressTopPanel.Controls.Add(exportLabel1);
			progressTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			progressTopPanel.Location = new System.Drawing.Point(0, 0);
			progressTopPanel.Name = "progressTopPanel";
			progressTopPanel.Size = new System.Drawing.Size(200, 35);
			progressTopPanel.TabIndex = 6;
			// 
			// exportLabel1
			// 
			exportLabel1.AutoSize = true;
			exportLabel1.Location = new System.Drawing.Point(10, 12);
			exportLabel1.Name = "exportLabel1";
			exportLabel1.Size = new System.Drawing.Size(90, 13);
			exportLabel1.TabIndex = 0;
			exportLabel1.Text = "Exporting data...";
			// 
			// panel2
			// 
			panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			panel2.Controls.Add(helpBtn);
			panel2.Controls.Add(stepLabel);
			panel2.Controls.Add(cancelBtn);
			panel2.Controls.Add(nextBtn);
			panel2.Controls.Add(backBtn);
			panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel2.Location = new System.Drawing.Point(223, 421);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(577, 29);
			panel2.TabIndex = 2;
			// 
			// helpBtn
			// 
			helpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			helpBtn.Location = new System.Drawing.Point(250, 3);
			helpBtn.Name = "helpBtn";
			helpBtn.Size = new System.Drawing.Size(75, 24);
			helpBtn.TabIndex = 0;
			helpBtn.Text = "&Help";
			helpBtn.UseVisualStyleBackColor = true;
			helpBtn.Click += helpBtn_Click;
			// 
			// stepLabel
			// 
			stepLabel.AutoSize = true;
			stepLabel.Location = new System.Drawing.Point(7, 8);
			stepLabel.Name = "stepLabel";
			stepLabel.Size = new System.Drawing.Size(60, 13);
			stepLabel.TabIndex = 4;
			stepLabel.Text = "Step 1 of 7";
			// 
			// cancelBtn
			// 
			cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			cancelBtn.Location = new System.Drawing.Point(497, 3);
			cancelBtn.Name = "cancelBtn";
			cancelBtn.Size = new System.Drawing.Size(75, 23);
			cancelBtn.TabIndex = 3;
			cancelBtn.Text = "Cancel";
			cancelBtn.UseVisualStyleBackColor = true;
			cancelBtn.Click += cancelBtn_Click;
			// 
			// nextBtn
			// 
			nextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			nextBtn.Enabled = false;
			nextBtn.Location = new System.Drawing.Point(416, 3);
			nextBtn.Name = "nextBtn";
			nextBtn.Size = new System.Drawing.Size(75, 23);
			nextBtn.TabIndex = 2;
			nextBtn.Text = "&Next";
			nextBtn.UseVisualStyleBackColor = true;
			nextBtn.Click += nextBtn_Click;
			// 
			// backBtn
			// 
			backBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			backBtn.Location = new System.Drawing.Point(335, 3);
			backBtn.Name = "backBtn";
			backBtn.Size = new System.Drawing.Size(75, 23);
			backBtn.TabIndex = 1;
			backBtn.Text = "&Back";
			backBtn.UseVisualStyleBackColor = true;
			backBtn.Click += backBtn_Click;
			// 
			// KingdomExportForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(800, 450);
			Controls.Add(multiPaneControl1);
			Controls.Add(panel2);
			Controls.Add(panel1);
			MdiChild = true;
			MinimumSize = new System.Drawing.Size(816, 489);
			Name = "KingdomExportForm";
			Text = "Export Kingdom Data";
			((System.ComponentModel.ISupportInitialize)(formationTopsDataGridView)).EndInit();
			GridViewContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(PicksSetGridView)).EndInit();
			panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(selectFormationTopsTickImage)).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(selectLogDataTickImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(matchWellsTickImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(selectDatabaseTickImage)).EndInit();
			multiPaneControl1.ResumeLayout(false);
			connectToDatabasePage.ResumeLayout(false);
			connectToDatabasePage.PerformLayout();
			wellMatchingPage.ResumeLayout(false);
			wellMatchingMainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(wellMatchDataGridView)).EndInit();
			matchWellsTopPanel.ResumeLayout(false);
			matchWellsTopPanel.PerformLayout();
			matchWellsBottomPanel.ResumeLayout(false);
			matchWellsBottomPanel.PerformLayout();
			selectLogDataPage.ResumeLayout(false);
			curveMainPanel.ResumeLayout(false);
			CurvesSplitContainer.Panel1.ResumeLayout(false);
			CurvesSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(CurvesSplitContainer)).EndInit();
			CurvesSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(CurveSetsGrid)).EndInit();
			panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(curveDataGridView)).EndInit();
			curveBottomPanel.ResumeLayout(false);
			curveBottomPanel.PerformLayout();
			curveTopPanel.ResumeLayout(false);
			curveTopPanel.PerformLayout();
			selectTopsPage.ResumeLayout(false);
			panel3.ResumeLayout(false);
			FormationTopsSplitContainer.Panel1.ResumeLayout(false);
			FormationTopsSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(FormationTopsSplitContainer)).EndInit();
			FormationTopsSplitContainer.ResumeLayout(false);
			panel7.ResumeLayout(false);
			panel5.ResumeLayout(false);
			panel5.PerformLayout();
			panel4.ResumeLayout(false);
			panel4.PerformLayout();
			exportSummaryPage.ResumeLayout(false);
			exportSummaryPage.PerformLayout();
			progressPage.ResumeLayout(false);
			progressMainPanel.ResumeLayout(false);
			progressMainPanel.PerformLayout();
			exportErrorsLabelPanel.ResumeLayout(false);
			exportErrorsLabelPanel.PerformLayout();
			progressProgressPanel.ResumeLayout(false);
			progressProgressPanel.PerformLayout();
			progressTopPanel.ResumeLayout(false);
			progressTopPanel.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			ResumeLayout(false);

		}

		#endregion
	}
}
