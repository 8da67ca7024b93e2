using System.Drawing;
using System.Windows.Forms;
using DALDELIO.Common.Controls.WinForms.MultiPane;
using FENVITEC.IP.UI.WinForms;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    /// <summary>
    /// Form for importing Kingdom data
    /// </summary>
    public partial class KingdomImportForm : BaseVclConversionForm
    {
        /// <summary>
        /// Designer layout: all layout is suspended until every control is added, then resumed once
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            selectFormationTopsBtn = new Button();
            selectFormationTopsTickImage = new PictureBox();
            summaryBtn = new Button();
            groupBox1 = new GroupBox();
            formationTopsSelectedSummaryLabel = new Label();
            label18 = new Label();
            curvesSelectedSummaryLabel = new Label();
            label3 = new Label();
            wellsSelectedSummaryLabel = new Label();
            label6 = new Label();
            databaseAuthorLabel = new Label();
            label4 = new Label();
            databasePathLabel = new Label();
            label1 = new Label();
            selectLogDataBtn = new Button();
            selectLogDataTickImage = new PictureBox();
            matchWellsBtn = new Button();
            matchWellsTickImage = new PictureBox();
            selectWellsBtn = new Button();
            selectWellsTickImage = new PictureBox();
            selectDatabaseBtn = new Button();
            selectDatabaseTickImage = new PictureBox();
            multiPaneControl1 = new MultiPaneControl();
            connectToDatabasePage = new MultiPanePage();
            authorListBox = new ListBox();
            label12 = new Label();
            databaseStatusLabel = new Label();
            connectToDatabaseBtn = new Button();
            databasePasswordTextBox = new TextBox();
            label10 = new Label();
            databaseUsernameTextBox = new TextBox();
            label9 = new Label();
            browseBtn = new Button();
            databasePathTextBox = new TextBox();
            label8 = new Label();
            welcomeLabel = new Label();
            selectWellsPage = new MultiPanePage();
            mainSplitContainer = new SplitContainer();
            groupDataGridView = new DataGridView();
            groupSelectedColumn = new DataGridViewCheckBoxColumn();
            groupNameColumn = new DataGridViewTextBoxColumn();
            groupButtonPanel = new Panel();
            groupDeselectAllBtn = new Button();
            groupSelectAllBtn = new Button();
            groupHeaderPanel = new Panel();
            wellSubsetFilterTextBox = new TextBox();
            groupLabel = new Label();
            wellsDataGridView = new DataGridView();
            wellSelectedColumn = new DataGridViewCheckBoxColumn();
            wellNameColumn = new DataGridViewTextBoxColumn();
            wellUwiColumn = new DataGridViewTextBoxColumn();
            wellsButtonPanel = new Panel();
            wellsSelectedLabel = new Label();
            wellsDeselectAllBtn = new Button();
            wellsSelectAllBtn = new Button();
            wellsHeaderPanel = new Panel();
            wellFilterTextBox = new TextBox();
            wellsLabel = new Label();
            wellMatchingPage = new MultiPanePage();
            overwriteHeaderDataCheckBox = new CheckBox();
            label15 = new Label();
            showMatchedWellsCheckBox = new CheckBox();
            showUnmatchedWellsCheckBox = new CheckBox();
            wellMatchDataGridView = new DataGridView();
            wellMatchSourceWellColumn = new DataGridViewTextBoxColumn();
            wellMatchDestWellColumn = new DataGridViewComboBoxColumn();
            wellMatchOverwriteColumn = new DataGridViewCheckBoxColumn();
            matchWellsFilterTextBox = new TextBox();
            label14 = new Label();
            selectLogDataPage = new MultiPanePage();
            curveMainPanel = new Panel();
            curveDataGridView = new DataGridView();
            importCurveColumn = new DataGridViewCheckBoxColumn();
            sourceCurveNameColumn = new DataGridViewTextBoxColumn();
            destinationSetColumn = new DataGridViewTextBoxColumn();
            destinationCurveNameColumn = new DataGridViewTextBoxColumn();
            curveTopPanel = new Panel();
            curveImportInfoLabel = new Label();
            label17 = new Label();
            filterCurvesTextBox = new TextBox();
            label16 = new Label();
            showUnmatchedCurvesCheckBox = new CheckBox();
            showMatchedCurvesCheckBox = new CheckBox();
            curveBottomPanel = new Panel();
            selectDestinationSetBtn = new Button();
            numCurvesSelectedLabel = new Label();
            deselectAllCurvesBtn = new Button();
            selectAllCurvesBtn = new Button();
            selectTopsPage = new MultiPanePage();
            panel3 = new Panel();
            formationTopsDataGridView = new DataGridView();
            importFormationTopColumn = new DataGridViewCheckBoxColumn();
            sourceTopNameColumn = new DataGridViewTextBoxColumn();
            numWellsFormationTopsColumn = new DataGridViewTextBoxColumn();
            panel4 = new Panel();
            stratColumnComboBox = new ComboBox();
            label13 = new Label();
            aliasModePrimaryTopRadioButton = new RadioButton();
            aliasModeAuthorPriorityRadioButton = new RadioButton();
            aliasModeNoneRadioButton = new RadioButton();
            label7 = new Label();
            topsImportInfoLabel = new Label();
            label5 = new Label();
            filterFormationTopsTextBox = new TextBox();
            panel5 = new Panel();
            destinationPickSetTextBox = new TextBox();
            label2 = new Label();
            numTopsSelectedLabel = new Label();
            deselectAllTopsBtn = new Button();
            selectAllTopsBtn = new Button();
            importSummaryPage = new MultiPanePage();
            importSummaryLabel2 = new Label();
            importSummaryTextBox = new TextBox();
            importSummaryLabel1 = new Label();
            progressPage = new MultiPanePage();
            progressMainPanel = new Panel();
            importErrorsLabel = new Label();
            importErrorsTextBox = new TextBox();
            progressProgressPanel = new Panel();
            importLabel2 = new Label();
            currentItemLabel = new Label();
            importProgressBar = new ProgressBar();
            progressTopPanel = new Panel();
            importLabel1 = new Label();
            panel2 = new Panel();
            helpBtn = new Button();
            stepLabel = new Label();
            cancelBtn = new Button();
            nextBtn = new Button();
            backBtn = new Button();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)selectFormationTopsTickImage).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)selectLogDataTickImage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)matchWellsTickImage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)selectWellsTickImage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)selectDatabaseTickImage).BeginInit();
            multiPaneControl1.SuspendLayout();
            connectToDatabasePage.SuspendLayout();
            selectWellsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)mainSplitContainer).BeginInit();
            mainSplitContainer.Panel1.SuspendLayout();
            mainSplitContainer.Panel2.SuspendLayout();
            mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupDataGridView).BeginInit();
            groupButtonPanel.SuspendLayout();
            groupHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)wellsDataGridView).BeginInit();
            wellsButtonPanel.SuspendLayout();
            wellsHeaderPanel.SuspendLayout();
            wellMatchingPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)wellMatchDataGridView).BeginInit();
            selectLogDataPage.SuspendLayout();
            curveMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)curveDataGridView).BeginInit();
            curveTopPanel.SuspendLayout();
            curveBottomPanel.SuspendLayout();
            selectTopsPage.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)formationTopsDataGridView).BeginInit();
            panel4.SuspendLayout();
            panel5.SuspendLayout();
            importSummaryPage.SuspendLayout();
            progressPage.SuspendLayout();
            progressMainPanel.SuspendLayout();
            progressProgressPanel.SuspendLayout();
            progressTopPanel.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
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
            panel1.Controls.Add(selectWellsBtn);
            panel1.Controls.Add(selectWellsTickImage);
            panel1.Controls.Add(selectDatabaseBtn);
            panel1.Controls.Add(selectDatabaseTickImage);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(223, 450);
            panel1.TabIndex = 0;
            // 
            // selectFormationTopsBtn
            // 
            selectFormationTopsBtn.Location = new Point(46, 148);
            selectFormationTopsBtn.Name = "selectFormationTopsBtn";
            selectFormationTopsBtn.Size = new Size(166, 28);
            selectFormationTopsBtn.TabIndex = 12;
            selectFormationTopsBtn.Text = "Select &formation tops";
            selectFormationTopsBtn.UseVisualStyleBackColor = true;
            selectFormationTopsBtn.Click += selectFormationTopsBtn_Click;
            // 
            // selectFormationTopsTickImage
            // 
            selectFormationTopsTickImage.Location = new Point(12, 148);
            selectFormationTopsTickImage.Name = "selectFormationTopsTickImage";
            selectFormationTopsTickImage.Size = new Size(28, 28);
            selectFormationTopsTickImage.SizeMode = PictureBoxSizeMode.CenterImage;
            selectFormationTopsTickImage.TabIndex = 11;
            selectFormationTopsTickImage.TabStop = false;
            // 
            // summaryBtn
            // 
            summaryBtn.Location = new Point(46, 182);
            summaryBtn.Name = "summaryBtn";
            summaryBtn.Size = new Size(166, 28);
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
            groupBox1.Location = new Point(12, 216);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(200, 222);
            groupBox1.TabIndex = 8;
            groupBox1.TabStop = false;
            groupBox1.Text = "Summary";
            // 
            // formationTopsSelectedSummaryLabel
            // 
            formationTopsSelectedSummaryLabel.AutoEllipsis = true;
            formationTopsSelectedSummaryLabel.Location = new Point(7, 185);
            formationTopsSelectedSummaryLabel.Name = "formationTopsSelectedSummaryLabel";
            formationTopsSelectedSummaryLabel.Size = new Size(187, 20);
            formationTopsSelectedSummaryLabel.TabIndex = 9;
            formationTopsSelectedSummaryLabel.Text = "0 formation tops selected";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label18.Location = new Point(7, 168);
            label18.Name = "label18";
            label18.Size = new Size(93, 13);
            label18.TabIndex = 8;
            label18.Text = "Formation tops";
            // 
            // curvesSelectedSummaryLabel
            // 
            curvesSelectedSummaryLabel.AutoEllipsis = true;
            curvesSelectedSummaryLabel.Location = new Point(7, 148);
            curvesSelectedSummaryLabel.Name = "curvesSelectedSummaryLabel";
            curvesSelectedSummaryLabel.Size = new Size(187, 20);
            curvesSelectedSummaryLabel.TabIndex = 7;
            curvesSelectedSummaryLabel.Text = "0 curves selected";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(7, 131);
            label3.Name = "label3";
            label3.Size = new Size(46, 13);
            label3.TabIndex = 6;
            label3.Text = "Curves";
            // 
            // wellsSelectedSummaryLabel
            // 
            wellsSelectedSummaryLabel.AutoEllipsis = true;
            wellsSelectedSummaryLabel.Location = new Point(7, 111);
            wellsSelectedSummaryLabel.Name = "wellsSelectedSummaryLabel";
            wellsSelectedSummaryLabel.Size = new Size(187, 20);
            wellsSelectedSummaryLabel.TabIndex = 5;
            wellsSelectedSummaryLabel.Text = "0 wells selected";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.Location = new Point(7, 94);
            label6.Name = "label6";
            label6.Size = new Size(37, 13);
            label6.TabIndex = 4;
            label6.Text = "Wells";
            // 
            // databaseAuthorLabel
            // 
            databaseAuthorLabel.AutoEllipsis = true;
            databaseAuthorLabel.Location = new Point(6, 74);
            databaseAuthorLabel.Name = "databaseAuthorLabel";
            databaseAuthorLabel.Size = new Size(187, 20);
            databaseAuthorLabel.TabIndex = 3;
            databaseAuthorLabel.Text = "(not selected)";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.Location = new Point(6, 57);
            label4.Name = "label4";
            label4.Size = new Size(46, 13);
            label4.TabIndex = 2;
            label4.Text = "Author";
            // 
            // databasePathLabel
            // 
            databasePathLabel.AutoEllipsis = true;
            databasePathLabel.Location = new Point(7, 37);
            databasePathLabel.Name = "databasePathLabel";
            databasePathLabel.Size = new Size(187, 20);
            databasePathLabel.TabIndex = 1;
            databasePathLabel.Text = "(not selected)";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(7, 20);
            label1.Name = "label1";
            label1.Size = new Size(61, 13);
            label1.TabIndex = 0;
            label1.Text = "Database";
            // 
            // selectLogDataBtn
            // 
            selectLogDataBtn.Location = new Point(46, 114);
            selectLogDataBtn.Name = "selectLogDataBtn";
            selectLogDataBtn.Size = new Size(166, 28);
            selectLogDataBtn.TabIndex = 7;
            selectLogDataBtn.Text = "Select &log data";
            selectLogDataBtn.UseVisualStyleBackColor = true;
            selectLogDataBtn.Click += selectLogDataBtn_Click;
            // 
            // selectLogDataTickImage
            // 
            selectLogDataTickImage.Location = new Point(12, 114);
            selectLogDataTickImage.Name = "selectLogDataTickImage";
            selectLogDataTickImage.Size = new Size(28, 28);
            selectLogDataTickImage.SizeMode = PictureBoxSizeMode.CenterImage;
            selectLogDataTickImage.TabIndex = 6;
            selectLogDataTickImage.TabStop = false;
            // 
            // matchWellsBtn
            // 
            matchWellsBtn.Location = new Point(46, 80);
            matchWellsBtn.Name = "matchWellsBtn";
            matchWellsBtn.Size = new Size(166, 28);
            matchWellsBtn.TabIndex = 5;
            matchWellsBtn.Text = "&Match wells";
            matchWellsBtn.UseVisualStyleBackColor = true;
            matchWellsBtn.Click += matchWellsBtn_Click;
            // 
            // matchWellsTickImage
            // 
            matchWellsTickImage.Location = new Point(12, 80);
            matchWellsTickImage.Name = "matchWellsTickImage";
            matchWellsTickImage.Size = new Size(28, 28);
            matchWellsTickImage.SizeMode = PictureBoxSizeMode.CenterImage;
            matchWellsTickImage.TabIndex = 4;
            matchWellsTickImage.TabStop = false;
            // 
            // selectWellsBtn
            // 
            selectWellsBtn.Location = new Point(46, 46);
            selectWellsBtn.Name = "selectWellsBtn";
            selectWellsBtn.Size = new Size(166, 28);
            selectWellsBtn.TabIndex = 3;
            selectWellsBtn.Text = "Select &wells";
            selectWellsBtn.UseVisualStyleBackColor = true;
            selectWellsBtn.Click += selectWellsBtn_Click;
            // 
            // selectWellsTickImage
            // 
            selectWellsTickImage.Location = new Point(12, 46);
            selectWellsTickImage.Name = "selectWellsTickImage";
            selectWellsTickImage.Size = new Size(28, 28);
            selectWellsTickImage.SizeMode = PictureBoxSizeMode.CenterImage;
            selectWellsTickImage.TabIndex = 2;
            selectWellsTickImage.TabStop = false;
            // 
            // selectDatabaseBtn
            // 
            selectDatabaseBtn.Location = new Point(46, 12);
            selectDatabaseBtn.Name = "selectDatabaseBtn";
            selectDatabaseBtn.Size = new Size(166, 28);
            selectDatabaseBtn.TabIndex = 1;
            selectDatabaseBtn.Text = "Select &database";
            selectDatabaseBtn.UseVisualStyleBackColor = true;
            selectDatabaseBtn.Click += selectDatabaseBtn_Click;
            // 
            // selectDatabaseTickImage
            // 
            selectDatabaseTickImage.Location = new Point(12, 12);
            selectDatabaseTickImage.Name = "selectDatabaseTickImage";
            selectDatabaseTickImage.Size = new Size(28, 28);
            selectDatabaseTickImage.SizeMode = PictureBoxSizeMode.CenterImage;
            selectDatabaseTickImage.TabIndex = 0;
            selectDatabaseTickImage.TabStop = false;
            // 
            // multiPaneControl1
            // 
            multiPaneControl1.BackColor = Color.Transparent;
            multiPaneControl1.Controls.Add(connectToDatabasePage);
            multiPaneControl1.Controls.Add(selectWellsPage);
            multiPaneControl1.Controls.Add(wellMatchingPage);
            multiPaneControl1.Controls.Add(selectLogDataPage);
            multiPaneControl1.Controls.Add(selectTopsPage);
            multiPaneControl1.Controls.Add(importSummaryPage);
            multiPaneControl1.Controls.Add(progressPage);
            multiPaneControl1.Dock = DockStyle.Fill;
            multiPaneControl1.Location = new Point(223, 0);
            multiPaneControl1.Name = "multiPaneControl1";
            multiPaneControl1.SelectedPage = connectToDatabasePage;
            multiPaneControl1.Size = new Size(577, 418);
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
            connectToDatabasePage.Size = new Size(577, 418);
            connectToDatabasePage.TabIndex = 0;
            // 
            // authorListBox
            // 
            authorListBox.Enabled = false;
            authorListBox.Location = new Point(11, 248);
            authorListBox.Name = "authorListBox";
            authorListBox.Size = new Size(467, 95);
            authorListBox.TabIndex = 11;
            authorListBox.SelectedIndexChanged += authorListBox_SelectedIndexChanged;
            authorListBox.MouseDoubleClick += authorListBox_MouseDoubleClick;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(8, 232);
            label12.Name = "label12";
            label12.Size = new Size(75, 13);
            label12.TabIndex = 10;
            label12.Text = "Select &author:";
            // 
            // databaseStatusLabel
            // 
            databaseStatusLabel.AutoSize = true;
            databaseStatusLabel.Location = new Point(134, 195);
            databaseStatusLabel.Name = "databaseStatusLabel";
            databaseStatusLabel.Size = new Size(115, 13);
            databaseStatusLabel.TabIndex = 9;
            databaseStatusLabel.Text = "Status: Not connected";
            // 
            // connectToDatabaseBtn
            // 
            connectToDatabaseBtn.Enabled = false;
            connectToDatabaseBtn.Location = new Point(10, 190);
            connectToDatabaseBtn.Name = "connectToDatabaseBtn";
            connectToDatabaseBtn.Size = new Size(117, 24);
            connectToDatabaseBtn.TabIndex = 8;
            connectToDatabaseBtn.Text = "&Connect to database";
            connectToDatabaseBtn.UseVisualStyleBackColor = true;
            connectToDatabaseBtn.Click += connectToDatabaseBtn_Click;
            // 
            // databasePasswordTextBox
            // 
            databasePasswordTextBox.Location = new Point(10, 162);
            databasePasswordTextBox.Name = "databasePasswordTextBox";
            databasePasswordTextBox.Size = new Size(468, 21);
            databasePasswordTextBox.TabIndex = 7;
            databasePasswordTextBox.UseSystemPasswordChar = true;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(8, 145);
            label10.Name = "label10";
            label10.Size = new Size(155, 13);
            label10.TabIndex = 6;
            label10.Text = "Database &password (optional):";
            // 
            // databaseUsernameTextBox
            // 
            databaseUsernameTextBox.Location = new Point(10, 111);
            databaseUsernameTextBox.Name = "databaseUsernameTextBox";
            databaseUsernameTextBox.Size = new Size(468, 21);
            databaseUsernameTextBox.TabIndex = 5;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(7, 95);
            label9.Name = "label9";
            label9.Size = new Size(156, 13);
            label9.TabIndex = 4;
            label9.Text = "Database &username (optional):";
            // 
            // browseBtn
            // 
            browseBtn.Location = new Point(484, 61);
            browseBtn.Name = "browseBtn";
            browseBtn.Size = new Size(75, 24);
            browseBtn.TabIndex = 3;
            browseBtn.Text = "&Browse...";
            browseBtn.UseVisualStyleBackColor = true;
            browseBtn.Click += browseBtn_Click;
            // 
            // databasePathTextBox
            // 
            databasePathTextBox.Location = new Point(10, 63);
            databasePathTextBox.Name = "databasePathTextBox";
            databasePathTextBox.Size = new Size(468, 21);
            databasePathTextBox.TabIndex = 2;
            databasePathTextBox.TextChanged += databasePathTextBox_TextChanged;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(7, 46);
            label8.Name = "label8";
            label8.Size = new Size(82, 13);
            label8.TabIndex = 1;
            label8.Text = "Database &path:";
            // 
            // welcomeLabel
            // 
            welcomeLabel.AutoSize = true;
            welcomeLabel.Location = new Point(7, 12);
            welcomeLabel.Name = "welcomeLabel";
            welcomeLabel.Size = new Size(565, 13);
            welcomeLabel.TabIndex = 0;
            welcomeLabel.Text = "{ProductName} supports importing data from [KingdomVersion] databases. Please select a database and author to use.";
            // 
            // selectWellsPage
            // 
            selectWellsPage.Controls.Add(mainSplitContainer);
            selectWellsPage.Name = "selectWellsPage";
            selectWellsPage.Padding = new Padding(7, 5, 5, 10);
            selectWellsPage.Size = new Size(577, 418);
            selectWellsPage.TabIndex = 1;
            // 
            // mainSplitContainer
            // 
            mainSplitContainer.Dock = DockStyle.Fill;
            mainSplitContainer.Location = new Point(7, 5);
            mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            mainSplitContainer.Panel1.Controls.Add(groupDataGridView);
            mainSplitContainer.Panel1.Controls.Add(groupButtonPanel);
            mainSplitContainer.Panel1.Controls.Add(groupHeaderPanel);
            // 
            // mainSplitContainer.Panel2
            // 
            mainSplitContainer.Panel2.Controls.Add(wellsDataGridView);
            mainSplitContainer.Panel2.Controls.Add(wellsButtonPanel);
            mainSplitContainer.Panel2.Controls.Add(wellsHeaderPanel);
            mainSplitContainer.Size = new Size(565, 403);
            mainSplitContainer.SplitterDistance = 162;
            mainSplitContainer.TabIndex = 4;
            // 
            // groupDataGridView
            // 
            groupDataGridView.AllowUserToAddRows = false;
            groupDataGridView.AllowUserToDeleteRows = false;
            groupDataGridView.AllowUserToResizeRows = false;
            groupDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            groupDataGridView.Columns.AddRange(new DataGridViewColumn[] { groupSelectedColumn, groupNameColumn });
            groupDataGridView.Dock = DockStyle.Fill;
            groupDataGridView.Location = new Point(0, 50);
            groupDataGridView.MultiSelect = false;
            groupDataGridView.Name = "groupDataGridView";
            groupDataGridView.RowHeadersVisible = false;
            groupDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            groupDataGridView.Size = new Size(162, 324);
            groupDataGridView.TabIndex = 5;
            groupDataGridView.CellValueChanged += groupDataGridView_CellValueChanged;
            groupDataGridView.CurrentCellDirtyStateChanged += DataGridView_CurrentCellDirtyStateChanged;
            // 
            // groupSelectedColumn
            // 
            groupSelectedColumn.HeaderText = "";
            groupSelectedColumn.Name = "groupSelectedColumn";
            groupSelectedColumn.Resizable = DataGridViewTriState.False;
            groupSelectedColumn.Width = 30;
            // 
            // groupNameColumn
            // 
            groupNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            groupNameColumn.FillWeight = 70F;
            groupNameColumn.HeaderText = "Name";
            groupNameColumn.Name = "groupNameColumn";
            groupNameColumn.ReadOnly = true;
            // 
            // groupButtonPanel
            // 
            groupButtonPanel.Controls.Add(groupDeselectAllBtn);
            groupButtonPanel.Controls.Add(groupSelectAllBtn);
            groupButtonPanel.Dock = DockStyle.Bottom;
            groupButtonPanel.Location = new Point(0, 374);
            groupButtonPanel.Name = "groupButtonPanel";
            groupButtonPanel.Size = new Size(162, 29);
            groupButtonPanel.TabIndex = 2;
            // 
            // groupDeselectAllBtn
            // 
            groupDeselectAllBtn.Location = new Point(87, 3);
            groupDeselectAllBtn.Name = "groupDeselectAllBtn";
            groupDeselectAllBtn.Size = new Size(75, 23);
            groupDeselectAllBtn.TabIndex = 7;
            groupDeselectAllBtn.Text = "&Deselect All";
            groupDeselectAllBtn.UseVisualStyleBackColor = true;
            groupDeselectAllBtn.Click += groupDeselectAllBtn_Click;
            // 
            // groupSelectAllBtn
            // 
            groupSelectAllBtn.Location = new Point(6, 3);
            groupSelectAllBtn.Name = "groupSelectAllBtn";
            groupSelectAllBtn.Size = new Size(75, 23);
            groupSelectAllBtn.TabIndex = 6;
            groupSelectAllBtn.Text = "&Select All";
            groupSelectAllBtn.UseVisualStyleBackColor = true;
            groupSelectAllBtn.Click += groupSelectAllBtn_Click;
            // 
            // groupHeaderPanel
            // 
            groupHeaderPanel.Controls.Add(wellSubsetFilterTextBox);
            groupHeaderPanel.Controls.Add(groupLabel);
            groupHeaderPanel.Dock = DockStyle.Top;
            groupHeaderPanel.Location = new Point(0, 0);
            groupHeaderPanel.Name = "groupHeaderPanel";
            groupHeaderPanel.Size = new Size(162, 50);
            groupHeaderPanel.TabIndex = 0;
            // 
            // wellSubsetFilterTextBox
            // 
            wellSubsetFilterTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            wellSubsetFilterTextBox.Location = new Point(0, 20);
            wellSubsetFilterTextBox.Name = "wellSubsetFilterTextBox";
            wellSubsetFilterTextBox.Size = new Size(162, 21);
            wellSubsetFilterTextBox.TabIndex = 3;
            wellSubsetFilterTextBox.TextChanged += wellSubsetFilterTextBox_TextChanged;
            // 
            // groupLabel
            // 
            groupLabel.AutoSize = true;
            groupLabel.Location = new Point(0, 4);
            groupLabel.Name = "groupLabel";
            groupLabel.Size = new Size(96, 13);
            groupLabel.TabIndex = 0;
            groupLabel.Text = "Filter well &subsets:";
            // 
            // wellsDataGridView
            // 
            wellsDataGridView.AllowUserToAddRows = false;
            wellsDataGridView.AllowUserToDeleteRows = false;
            wellsDataGridView.AllowUserToResizeRows = false;
            wellsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            wellsDataGridView.Columns.AddRange(new DataGridViewColumn[] { wellSelectedColumn, wellNameColumn, wellUwiColumn });
            wellsDataGridView.Dock = DockStyle.Fill;
            wellsDataGridView.Location = new Point(0, 50);
            wellsDataGridView.MultiSelect = false;
            wellsDataGridView.Name = "wellsDataGridView";
            wellsDataGridView.RowHeadersVisible = false;
            wellsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            wellsDataGridView.Size = new Size(399, 324);
            wellsDataGridView.TabIndex = 4;
            wellsDataGridView.CellValueChanged += wellsDataGridView_CellValueChanged;
            wellsDataGridView.CurrentCellDirtyStateChanged += DataGridView_CurrentCellDirtyStateChanged;
            // 
            // wellSelectedColumn
            // 
            wellSelectedColumn.HeaderText = "";
            wellSelectedColumn.Name = "wellSelectedColumn";
            wellSelectedColumn.Resizable = DataGridViewTriState.False;
            wellSelectedColumn.Width = 30;
            // 
            // wellNameColumn
            // 
            wellNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            wellNameColumn.FillWeight = 60F;
            wellNameColumn.HeaderText = "Name";
            wellNameColumn.Name = "wellNameColumn";
            wellNameColumn.ReadOnly = true;
            // 
            // wellUwiColumn
            // 
            wellUwiColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            wellUwiColumn.FillWeight = 40F;
            wellUwiColumn.HeaderText = "UWI";
            wellUwiColumn.Name = "wellUwiColumn";
            wellUwiColumn.ReadOnly = true;
            // 
            // wellsButtonPanel
            // 
            wellsButtonPanel.Controls.Add(wellsSelectedLabel);
            wellsButtonPanel.Controls.Add(wellsDeselectAllBtn);
            wellsButtonPanel.Controls.Add(wellsSelectAllBtn);
            wellsButtonPanel.Dock = DockStyle.Bottom;
            wellsButtonPanel.Location = new Point(0, 374);
            wellsButtonPanel.Name = "wellsButtonPanel";
            wellsButtonPanel.Size = new Size(399, 29);
            wellsButtonPanel.TabIndex = 3;
            // 
            // wellsSelectedLabel
            // 
            wellsSelectedLabel.AutoSize = true;
            wellsSelectedLabel.Location = new Point(168, 8);
            wellsSelectedLabel.Name = "wellsSelectedLabel";
            wellsSelectedLabel.Size = new Size(123, 13);
            wellsSelectedLabel.TabIndex = 8;
            wellsSelectedLabel.Text = "Total wells selected: 0/0";
            // 
            // wellsDeselectAllBtn
            // 
            wellsDeselectAllBtn.Location = new Point(87, 3);
            wellsDeselectAllBtn.Name = "wellsDeselectAllBtn";
            wellsDeselectAllBtn.Size = new Size(75, 23);
            wellsDeselectAllBtn.TabIndex = 7;
            wellsDeselectAllBtn.Text = "Deselect A&ll";
            wellsDeselectAllBtn.UseVisualStyleBackColor = true;
            wellsDeselectAllBtn.Click += wellsDeselectAllBtn_Click;
            // 
            // wellsSelectAllBtn
            // 
            wellsSelectAllBtn.Location = new Point(6, 3);
            wellsSelectAllBtn.Name = "wellsSelectAllBtn";
            wellsSelectAllBtn.Size = new Size(75, 23);
            wellsSelectAllBtn.TabIndex = 6;
            wellsSelectAllBtn.Text = "Select &All";
            wellsSelectAllBtn.UseVisualStyleBackColor = true;
            wellsSelectAllBtn.Click += wellsSelectAllBtn_Click;
            // 
            // wellsHeaderPanel
            // 
            wellsHeaderPanel.Controls.Add(wellFilterTextBox);
            wellsHeaderPanel.Controls.Add(wellsLabel);
            wellsHeaderPanel.Dock = DockStyle.Top;
            wellsHeaderPanel.Location = new Point(0, 0);
            wellsHeaderPanel.Name = "wellsHeaderPanel";
            wellsHeaderPanel.Size = new Size(399, 50);
            wellsHeaderPanel.TabIndex = 0;
            // 
            // wellFilterTextBox
            // 
            wellFilterTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            wellFilterTextBox.Location = new Point(0, 20);
            wellFilterTextBox.Name = "wellFilterTextBox";
            wellFilterTextBox.Size = new Size(397, 21);
            wellFilterTextBox.TabIndex = 2;
            wellFilterTextBox.TextChanged += wellFilterTextBox_TextChanged;
            // 
            // wellsLabel
            // 
            wellsLabel.AutoSize = true;
            wellsLabel.Location = new Point(2, 4);
            wellsLabel.Name = "wellsLabel";
            wellsLabel.Size = new Size(61, 13);
            wellsLabel.TabIndex = 1;
            wellsLabel.Text = "&Filter wells:";
            // 
            // wellMatchingPage
            // 
            wellMatchingPage.Controls.Add(overwriteHeaderDataCheckBox);
            wellMatchingPage.Controls.Add(label15);
            wellMatchingPage.Controls.Add(showMatchedWellsCheckBox);
            wellMatchingPage.Controls.Add(showUnmatchedWellsCheckBox);
            wellMatchingPage.Controls.Add(wellMatchDataGridView);
            wellMatchingPage.Controls.Add(matchWellsFilterTextBox);
            wellMatchingPage.Controls.Add(label14);
            wellMatchingPage.Name = "wellMatchingPage";
            wellMatchingPage.Size = new Size(200, 100);
            wellMatchingPage.TabIndex = 2;
            // 
            // overwriteHeaderDataCheckBox
            // 
            overwriteHeaderDataCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            overwriteHeaderDataCheckBox.AutoSize = true;
            overwriteHeaderDataCheckBox.Location = new Point(38, 45);
            overwriteHeaderDataCheckBox.Name = "overwriteHeaderDataCheckBox";
            overwriteHeaderDataCheckBox.Size = new Size(150, 17);
            overwriteHeaderDataCheckBox.TabIndex = 11;
            overwriteHeaderDataCheckBox.Text = "Overwrite all well &headers";
            overwriteHeaderDataCheckBox.UseVisualStyleBackColor = true;
            overwriteHeaderDataCheckBox.CheckedChanged += overwriteHeaderDataCheckBox_CheckedChanged;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(10, 46);
            label15.Name = "label15";
            label15.Size = new Size(37, 13);
            label15.TabIndex = 10;
            label15.Text = "Show:";
            // 
            // showMatchedWellsCheckBox
            // 
            showMatchedWellsCheckBox.AutoSize = true;
            showMatchedWellsCheckBox.Checked = true;
            showMatchedWellsCheckBox.CheckState = CheckState.Checked;
            showMatchedWellsCheckBox.Location = new Point(164, 45);
            showMatchedWellsCheckBox.Name = "showMatchedWellsCheckBox";
            showMatchedWellsCheckBox.Size = new Size(93, 17);
            showMatchedWellsCheckBox.TabIndex = 9;
            showMatchedWellsCheckBox.Text = "Ma&tched wells";
            showMatchedWellsCheckBox.UseVisualStyleBackColor = true;
            showMatchedWellsCheckBox.CheckedChanged += showMatchedWellsCheckBox_CheckedChanged;
            // 
            // showUnmatchedWellsCheckBox
            // 
            showUnmatchedWellsCheckBox.AutoSize = true;
            showUnmatchedWellsCheckBox.Checked = true;
            showUnmatchedWellsCheckBox.CheckState = CheckState.Checked;
            showUnmatchedWellsCheckBox.Location = new Point(51, 45);
            showUnmatchedWellsCheckBox.Name = "showUnmatchedWellsCheckBox";
            showUnmatchedWellsCheckBox.Size = new Size(106, 17);
            showUnmatchedWellsCheckBox.TabIndex = 8;
            showUnmatchedWellsCheckBox.Text = "&Unmatched wells";
            showUnmatchedWellsCheckBox.UseVisualStyleBackColor = true;
            showUnmatchedWellsCheckBox.CheckedChanged += showUnmatchedWellsCheckBox_CheckedChanged;
            // 
            // wellMatchDataGridView
            // 
            wellMatchDataGridView.AllowUserToAddRows = false;
            wellMatchDataGridView.AllowUserToDeleteRows = false;
            wellMatchDataGridView.AllowUserToResizeRows = false;
            wellMatchDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            wellMatchDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            wellMatchDataGridView.Columns.AddRange(new DataGridViewColumn[] { wellMatchSourceWellColumn, wellMatchDestWellColumn, wellMatchOverwriteColumn });
            wellMatchDataGridView.Location = new Point(10, 63);
            wellMatchDataGridView.MultiSelect = false;
            wellMatchDataGridView.Name = "wellMatchDataGridView";
            wellMatchDataGridView.RowHeadersVisible = false;
            wellMatchDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            wellMatchDataGridView.Size = new Size(178, 23);
            wellMatchDataGridView.TabIndex = 7;
            wellMatchDataGridView.CurrentCellDirtyStateChanged += DataGridView_CurrentCellDirtyStateChanged;
            // 
            // wellMatchSourceWellColumn
            // 
            wellMatchSourceWellColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            wellMatchSourceWellColumn.FillWeight = 45F;
            wellMatchSourceWellColumn.HeaderText = "Source Well";
            wellMatchSourceWellColumn.Name = "wellMatchSourceWellColumn";
            wellMatchSourceWellColumn.ReadOnly = true;
            // 
            // wellMatchDestWellColumn
            // 
            wellMatchDestWellColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            wellMatchDestWellColumn.FillWeight = 45F;
            wellMatchDestWellColumn.HeaderText = "Destination Well";
            wellMatchDestWellColumn.Name = "wellMatchDestWellColumn";
            // 
            // wellMatchOverwriteColumn
            // 
            wellMatchOverwriteColumn.HeaderText = "Overwrite Header Data";
            wellMatchOverwriteColumn.Name = "wellMatchOverwriteColumn";
            wellMatchOverwriteColumn.Resizable = DataGridViewTriState.False;
            wellMatchOverwriteColumn.Width = 150;
            // 
            // matchWellsFilterTextBox
            // 
            matchWellsFilterTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            matchWellsFilterTextBox.Location = new Point(10, 20);
            matchWellsFilterTextBox.Name = "matchWellsFilterTextBox";
            matchWellsFilterTextBox.Size = new Size(178, 21);
            matchWellsFilterTextBox.TabIndex = 6;
            matchWellsFilterTextBox.TextChanged += matchWellsFilterTextBox_TextChanged;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(8, 4);
            label14.Name = "label14";
            label14.Size = new Size(61, 13);
            label14.TabIndex = 5;
            label14.Text = "&Filter wells:";
            // 
            // selectLogDataPage
            // 
            selectLogDataPage.Controls.Add(curveMainPanel);
            selectLogDataPage.Controls.Add(curveTopPanel);
            selectLogDataPage.Controls.Add(curveBottomPanel);
            selectLogDataPage.Name = "selectLogDataPage";
            selectLogDataPage.Size = new Size(200, 100);
            selectLogDataPage.TabIndex = 3;
            // 
            // curveMainPanel
            // 
            curveMainPanel.Controls.Add(curveDataGridView);
            curveMainPanel.Dock = DockStyle.Fill;
            curveMainPanel.Location = new Point(0, 88);
            curveMainPanel.Name = "curveMainPanel";
            curveMainPanel.Padding = new Padding(9, 0, 9, 0);
            curveMainPanel.Size = new Size(200, 0);
            curveMainPanel.TabIndex = 24;
            // 
            // curveDataGridView
            // 
            curveDataGridView.AllowUserToAddRows = false;
            curveDataGridView.AllowUserToDeleteRows = false;
            curveDataGridView.AllowUserToResizeRows = false;
            curveDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            curveDataGridView.Columns.AddRange(new DataGridViewColumn[] { importCurveColumn, sourceCurveNameColumn, destinationSetColumn, destinationCurveNameColumn });
            curveDataGridView.Dock = DockStyle.Fill;
            curveDataGridView.Location = new Point(9, 0);
            curveDataGridView.MultiSelect = false;
            curveDataGridView.Name = "curveDataGridView";
            curveDataGridView.RowHeadersVisible = false;
            curveDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            curveDataGridView.Size = new Size(182, 0);
            curveDataGridView.TabIndex = 13;
            curveDataGridView.CellValueChanged += curveDataGridView_CellValueChanged;
            curveDataGridView.CurrentCellDirtyStateChanged += DataGridView_CurrentCellDirtyStateChanged;
            // 
            // importCurveColumn
            // 
            importCurveColumn.HeaderText = "Import";
            importCurveColumn.Name = "importCurveColumn";
            importCurveColumn.Width = 50;
            // 
            // sourceCurveNameColumn
            // 
            sourceCurveNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            sourceCurveNameColumn.FillWeight = 34F;
            sourceCurveNameColumn.HeaderText = "Source Curve Name";
            sourceCurveNameColumn.Name = "sourceCurveNameColumn";
            sourceCurveNameColumn.ReadOnly = true;
            // 
            // destinationSetColumn
            // 
            destinationSetColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            destinationSetColumn.FillWeight = 33F;
            destinationSetColumn.HeaderText = "Destination Set";
            destinationSetColumn.Name = "destinationSetColumn";
            // 
            // destinationCurveNameColumn
            // 
            destinationCurveNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            destinationCurveNameColumn.FillWeight = 33F;
            destinationCurveNameColumn.HeaderText = "Destination Curve Name";
            destinationCurveNameColumn.Name = "destinationCurveNameColumn";
            // 
            // curveTopPanel
            // 
            curveTopPanel.Controls.Add(curveImportInfoLabel);
            curveTopPanel.Controls.Add(label17);
            curveTopPanel.Controls.Add(filterCurvesTextBox);
            curveTopPanel.Controls.Add(label16);
            curveTopPanel.Controls.Add(showUnmatchedCurvesCheckBox);
            curveTopPanel.Controls.Add(showMatchedCurvesCheckBox);
            curveTopPanel.Dock = DockStyle.Top;
            curveTopPanel.Location = new Point(0, 0);
            curveTopPanel.Name = "curveTopPanel";
            curveTopPanel.Size = new Size(200, 88);
            curveTopPanel.TabIndex = 23;
            // 
            // curveImportInfoLabel
            // 
            curveImportInfoLabel.AutoSize = true;
            curveImportInfoLabel.Location = new Point(6, 8);
            curveImportInfoLabel.Name = "curveImportInfoLabel";
            curveImportInfoLabel.Size = new Size(567, 13);
            curveImportInfoLabel.TabIndex = 21;
            curveImportInfoLabel.Text = "The curves selected below will be imported from all selected Kingdom wells into their respective {ProductName} wells.";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(6, 26);
            label17.Name = "label17";
            label17.Size = new Size(70, 13);
            label17.TabIndex = 11;
            label17.Text = "&Filter curves:";
            // 
            // filterCurvesTextBox
            // 
            filterCurvesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            filterCurvesTextBox.Location = new Point(9, 42);
            filterCurvesTextBox.Name = "filterCurvesTextBox";
            filterCurvesTextBox.Size = new Size(182, 21);
            filterCurvesTextBox.TabIndex = 12;
            filterCurvesTextBox.TextChanged += filterCurvesTextBox_TextChanged;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(7, 68);
            label16.Name = "label16";
            label16.Size = new Size(37, 13);
            label16.TabIndex = 16;
            label16.Text = "Show:";
            // 
            // showUnmatchedCurvesCheckBox
            // 
            showUnmatchedCurvesCheckBox.AutoSize = true;
            showUnmatchedCurvesCheckBox.Checked = true;
            showUnmatchedCurvesCheckBox.CheckState = CheckState.Checked;
            showUnmatchedCurvesCheckBox.Location = new Point(50, 67);
            showUnmatchedCurvesCheckBox.Name = "showUnmatchedCurvesCheckBox";
            showUnmatchedCurvesCheckBox.Size = new Size(115, 17);
            showUnmatchedCurvesCheckBox.TabIndex = 14;
            showUnmatchedCurvesCheckBox.Text = "Unmatched curves";
            showUnmatchedCurvesCheckBox.UseVisualStyleBackColor = true;
            showUnmatchedCurvesCheckBox.CheckedChanged += showCurvesCheckBoxes_CheckedChanged;
            // 
            // showMatchedCurvesCheckBox
            // 
            showMatchedCurvesCheckBox.AutoSize = true;
            showMatchedCurvesCheckBox.Checked = true;
            showMatchedCurvesCheckBox.CheckState = CheckState.Checked;
            showMatchedCurvesCheckBox.Location = new Point(172, 67);
            showMatchedCurvesCheckBox.Name = "showMatchedCurvesCheckBox";
            showMatchedCurvesCheckBox.Size = new Size(102, 17);
            showMatchedCurvesCheckBox.TabIndex = 15;
            showMatchedCurvesCheckBox.Text = "Matched curves";
            showMatchedCurvesCheckBox.UseVisualStyleBackColor = true;
            showMatchedCurvesCheckBox.CheckedChanged += showCurvesCheckBoxes_CheckedChanged;
            // 
            // curveBottomPanel
            // 
            curveBottomPanel.Controls.Add(selectDestinationSetBtn);
            curveBottomPanel.Controls.Add(numCurvesSelectedLabel);
            curveBottomPanel.Controls.Add(deselectAllCurvesBtn);
            curveBottomPanel.Controls.Add(selectAllCurvesBtn);
            curveBottomPanel.Dock = DockStyle.Bottom;
            curveBottomPanel.Location = new Point(0, 71);
            curveBottomPanel.Name = "curveBottomPanel";
            curveBottomPanel.Size = new Size(200, 29);
            curveBottomPanel.TabIndex = 22;
            // 
            // selectDestinationSetBtn
            // 
            selectDestinationSetBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            selectDestinationSetBtn.Location = new Point(-5, 3);
            selectDestinationSetBtn.Name = "selectDestinationSetBtn";
            selectDestinationSetBtn.Size = new Size(196, 23);
            selectDestinationSetBtn.TabIndex = 18;
            selectDestinationSetBtn.Text = "Select &destination set for all curves...";
            selectDestinationSetBtn.UseVisualStyleBackColor = true;
            selectDestinationSetBtn.Click += selectDestinationSetBtn_Click;
            // 
            // numCurvesSelectedLabel
            // 
            numCurvesSelectedLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            numCurvesSelectedLabel.AutoSize = true;
            numCurvesSelectedLabel.Location = new Point(-208, 8);
            numCurvesSelectedLabel.Name = "numCurvesSelectedLabel";
            numCurvesSelectedLabel.Size = new Size(113, 13);
            numCurvesSelectedLabel.TabIndex = 17;
            numCurvesSelectedLabel.Text = "25/30 curves selected";
            numCurvesSelectedLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // deselectAllCurvesBtn
            // 
            deselectAllCurvesBtn.Location = new Point(87, 3);
            deselectAllCurvesBtn.Name = "deselectAllCurvesBtn";
            deselectAllCurvesBtn.Size = new Size(75, 23);
            deselectAllCurvesBtn.TabIndex = 20;
            deselectAllCurvesBtn.Text = "Deselect A&ll";
            deselectAllCurvesBtn.UseVisualStyleBackColor = true;
            deselectAllCurvesBtn.Click += deselectAllCurvesBtn_Click;
            // 
            // selectAllCurvesBtn
            // 
            selectAllCurvesBtn.Location = new Point(6, 3);
            selectAllCurvesBtn.Name = "selectAllCurvesBtn";
            selectAllCurvesBtn.Size = new Size(75, 23);
            selectAllCurvesBtn.TabIndex = 19;
            selectAllCurvesBtn.Text = "Select &All";
            selectAllCurvesBtn.UseVisualStyleBackColor = true;
            selectAllCurvesBtn.Click += selectAllCurvesBtn_Click;
            // 
            // selectTopsPage
            // 
            selectTopsPage.Controls.Add(panel3);
            selectTopsPage.Controls.Add(panel4);
            selectTopsPage.Controls.Add(panel5);
            selectTopsPage.Name = "selectTopsPage";
            selectTopsPage.Size = new Size(200, 100);
            selectTopsPage.TabIndex = 6;
            // 
            // panel3
            // 
            panel3.Controls.Add(formationTopsDataGridView);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 108);
            panel3.Name = "panel3";
            panel3.Padding = new Padding(9, 0, 9, 0);
            panel3.Size = new Size(200, 0);
            panel3.TabIndex = 27;
            // 
            // formationTopsDataGridView
            // 
            formationTopsDataGridView.AllowUserToAddRows = false;
            formationTopsDataGridView.AllowUserToDeleteRows = false;
            formationTopsDataGridView.AllowUserToResizeRows = false;
            formationTopsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            formationTopsDataGridView.Columns.AddRange(new DataGridViewColumn[] { importFormationTopColumn, sourceTopNameColumn, numWellsFormationTopsColumn });
            formationTopsDataGridView.Dock = DockStyle.Fill;
            formationTopsDataGridView.Location = new Point(9, 0);
            formationTopsDataGridView.MultiSelect = false;
            formationTopsDataGridView.Name = "formationTopsDataGridView";
            formationTopsDataGridView.RowHeadersVisible = false;
            formationTopsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            formationTopsDataGridView.Size = new Size(182, 0);
            formationTopsDataGridView.TabIndex = 13;
            formationTopsDataGridView.CellValueChanged += formationTopsDataGridView_CellValueChanged;
            formationTopsDataGridView.CurrentCellDirtyStateChanged += DataGridView_CurrentCellDirtyStateChanged;
            // 
            // importFormationTopColumn
            // 
            importFormationTopColumn.HeaderText = "Import";
            importFormationTopColumn.Name = "importFormationTopColumn";
            importFormationTopColumn.Width = 50;
            // 
            // sourceTopNameColumn
            // 
            sourceTopNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            sourceTopNameColumn.FillWeight = 75F;
            sourceTopNameColumn.HeaderText = "Source Top Name";
            sourceTopNameColumn.Name = "sourceTopNameColumn";
            sourceTopNameColumn.ReadOnly = true;
            // 
            // numWellsFormationTopsColumn
            // 
            numWellsFormationTopsColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            numWellsFormationTopsColumn.FillWeight = 15F;
            numWellsFormationTopsColumn.HeaderText = "# Wells";
            numWellsFormationTopsColumn.Name = "numWellsFormationTopsColumn";
            numWellsFormationTopsColumn.ReadOnly = true;
            // 
            // panel4
            // 
            panel4.Controls.Add(stratColumnComboBox);
            panel4.Controls.Add(label13);
            panel4.Controls.Add(aliasModePrimaryTopRadioButton);
            panel4.Controls.Add(aliasModeAuthorPriorityRadioButton);
            panel4.Controls.Add(aliasModeNoneRadioButton);
            panel4.Controls.Add(label7);
            panel4.Controls.Add(topsImportInfoLabel);
            panel4.Controls.Add(label5);
            panel4.Controls.Add(filterFormationTopsTextBox);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new Size(200, 108);
            panel4.TabIndex = 26;
            // 
            // stratColumnComboBox
            // 
            stratColumnComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            stratColumnComboBox.FormattingEnabled = true;
            stratColumnComboBox.Location = new Point(85, 84);
            stratColumnComboBox.Name = "stratColumnComboBox";
            stratColumnComboBox.Size = new Size(290, 21);
            stratColumnComboBox.TabIndex = 27;
            stratColumnComboBox.SelectedIndexChanged += stratColumnComboBox_SelectedIndexChanged;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(8, 87);
            label13.Name = "label13";
            label13.Size = new Size(71, 13);
            label13.TabIndex = 26;
            label13.Text = "&Strat column:";
            // 
            // aliasModePrimaryTopRadioButton
            // 
            aliasModePrimaryTopRadioButton.AutoSize = true;
            aliasModePrimaryTopRadioButton.Location = new Point(242, 64);
            aliasModePrimaryTopRadioButton.Name = "aliasModePrimaryTopRadioButton";
            aliasModePrimaryTopRadioButton.Size = new Size(133, 17);
            aliasModePrimaryTopRadioButton.TabIndex = 25;
            aliasModePrimaryTopRadioButton.TabStop = true;
            aliasModePrimaryTopRadioButton.Text = "A&liases for primary top";
            aliasModePrimaryTopRadioButton.UseVisualStyleBackColor = true;
            aliasModePrimaryTopRadioButton.CheckedChanged += AliasModeRadioButtons_CheckedChanged;
            // 
            // aliasModeAuthorPriorityRadioButton
            // 
            aliasModeAuthorPriorityRadioButton.AutoSize = true;
            aliasModeAuthorPriorityRadioButton.Location = new Point(141, 64);
            aliasModeAuthorPriorityRadioButton.Name = "aliasModeAuthorPriorityRadioButton";
            aliasModeAuthorPriorityRadioButton.Size = new Size(95, 17);
            aliasModeAuthorPriorityRadioButton.TabIndex = 24;
            aliasModeAuthorPriorityRadioButton.TabStop = true;
            aliasModeAuthorPriorityRadioButton.Text = "Author &priority";
            aliasModeAuthorPriorityRadioButton.UseVisualStyleBackColor = true;
            aliasModeAuthorPriorityRadioButton.CheckedChanged += AliasModeRadioButtons_CheckedChanged;
            // 
            // aliasModeNoneRadioButton
            // 
            aliasModeNoneRadioButton.AutoSize = true;
            aliasModeNoneRadioButton.Checked = true;
            aliasModeNoneRadioButton.Location = new Point(85, 64);
            aliasModeNoneRadioButton.Name = "aliasModeNoneRadioButton";
            aliasModeNoneRadioButton.Size = new Size(50, 17);
            aliasModeNoneRadioButton.TabIndex = 23;
            aliasModeNoneRadioButton.TabStop = true;
            aliasModeNoneRadioButton.Text = "&None";
            aliasModeNoneRadioButton.UseVisualStyleBackColor = true;
            aliasModeNoneRadioButton.CheckedChanged += AliasModeRadioButtons_CheckedChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(7, 66);
            label7.Name = "label7";
            label7.Size = new Size(62, 13);
            label7.TabIndex = 22;
            label7.Text = "Alias mode:";
            // 
            // topsImportInfoLabel
            // 
            topsImportInfoLabel.AutoSize = true;
            topsImportInfoLabel.Location = new Point(6, 8);
            topsImportInfoLabel.Name = "topsImportInfoLabel";
            topsImportInfoLabel.Size = new Size(556, 13);
            topsImportInfoLabel.TabIndex = 21;
            topsImportInfoLabel.Text = "The tops selected below will be imported from all selected Kingdom wells into their respective {ProductName} wells.";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(6, 26);
            label5.Name = "label5";
            label5.Size = new Size(108, 13);
            label5.TabIndex = 11;
            label5.Text = "&Filter formation tops:";
            // 
            // filterFormationTopsTextBox
            // 
            filterFormationTopsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            filterFormationTopsTextBox.Location = new Point(9, 42);
            filterFormationTopsTextBox.Name = "filterFormationTopsTextBox";
            filterFormationTopsTextBox.Size = new Size(182, 21);
            filterFormationTopsTextBox.TabIndex = 12;
            filterFormationTopsTextBox.TextChanged += filterFormationTopsTextBox_TextChanged;
            // 
            // panel5
            // 
            panel5.Controls.Add(destinationPickSetTextBox);
            panel5.Controls.Add(label2);
            panel5.Controls.Add(numTopsSelectedLabel);
            panel5.Controls.Add(deselectAllTopsBtn);
            panel5.Controls.Add(selectAllTopsBtn);
            panel5.Dock = DockStyle.Bottom;
            panel5.Location = new Point(0, 71);
            panel5.Name = "panel5";
            panel5.Size = new Size(200, 29);
            panel5.TabIndex = 25;
            // 
            // destinationPickSetTextBox
            // 
            destinationPickSetTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            destinationPickSetTextBox.Location = new Point(11, 5);
            destinationPickSetTextBox.Name = "destinationPickSetTextBox";
            destinationPickSetTextBox.Size = new Size(180, 21);
            destinationPickSetTextBox.TabIndex = 22;
            destinationPickSetTextBox.Text = "Kingdom";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(-99, 8);
            label2.Name = "label2";
            label2.Size = new Size(104, 13);
            label2.TabIndex = 21;
            label2.Text = "D&estination pick set:";
            // 
            // numTopsSelectedLabel
            // 
            numTopsSelectedLabel.AutoSize = true;
            numTopsSelectedLabel.Location = new Point(169, 8);
            numTopsSelectedLabel.Name = "numTopsSelectedLabel";
            numTopsSelectedLabel.Size = new Size(102, 13);
            numTopsSelectedLabel.TabIndex = 17;
            numTopsSelectedLabel.Text = "25/30 tops selected";
            numTopsSelectedLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // deselectAllTopsBtn
            // 
            deselectAllTopsBtn.Location = new Point(87, 3);
            deselectAllTopsBtn.Name = "deselectAllTopsBtn";
            deselectAllTopsBtn.Size = new Size(75, 23);
            deselectAllTopsBtn.TabIndex = 20;
            deselectAllTopsBtn.Text = "Deselect A&ll";
            deselectAllTopsBtn.UseVisualStyleBackColor = true;
            deselectAllTopsBtn.Click += deselectAllTopsBtn_Click;
            // 
            // selectAllTopsBtn
            // 
            selectAllTopsBtn.Location = new Point(6, 3);
            selectAllTopsBtn.Name = "selectAllTopsBtn";
            selectAllTopsBtn.Size = new Size(75, 23);
            selectAllTopsBtn.TabIndex = 19;
            selectAllTopsBtn.Text = "Select &All";
            selectAllTopsBtn.UseVisualStyleBackColor = true;
            selectAllTopsBtn.Click += selectAllTopsBtn_Click;
            // 
            // importSummaryPage
            // 
            importSummaryPage.Controls.Add(importSummaryLabel2);
            importSummaryPage.Controls.Add(importSummaryTextBox);
            importSummaryPage.Controls.Add(importSummaryLabel1);
            importSummaryPage.Name = "importSummaryPage";
            importSummaryPage.Size = new Size(200, 100);
            importSummaryPage.TabIndex = 4;
            // 
            // importSummaryLabel2
            // 
            importSummaryLabel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            importSummaryLabel2.AutoSize = true;
            importSummaryLabel2.Location = new Point(10, 81);
            importSummaryLabel2.Name = "importSummaryLabel2";
            importSummaryLabel2.Size = new Size(153, 13);
            importSummaryLabel2.TabIndex = 2;
            importSummaryLabel2.Text = "To start the import, click Next.";
            // 
            // importSummaryTextBox
            // 
            importSummaryTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            importSummaryTextBox.BackColor = SystemColors.Window;
            importSummaryTextBox.Location = new Point(7, 29);
            importSummaryTextBox.Multiline = true;
            importSummaryTextBox.Name = "importSummaryTextBox";
            importSummaryTextBox.ReadOnly = true;
            importSummaryTextBox.ScrollBars = ScrollBars.Vertical;
            importSummaryTextBox.Size = new Size(181, 46);
            importSummaryTextBox.TabIndex = 1;
            // 
            // importSummaryLabel1
            // 
            importSummaryLabel1.AutoSize = true;
            importSummaryLabel1.Location = new Point(7, 12);
            importSummaryLabel1.Name = "importSummaryLabel1";
            importSummaryLabel1.Size = new Size(176, 13);
            importSummaryLabel1.TabIndex = 0;
            importSummaryLabel1.Text = "The following data will be imported:";
            // 
            // progressPage
            // 
            progressPage.Controls.Add(progressMainPanel);
            progressPage.Controls.Add(progressProgressPanel);
            progressPage.Controls.Add(progressTopPanel);
            progressPage.Name = "progressPage";
            progressPage.Size = new Size(200, 100);
            progressPage.TabIndex = 5;
            // 
            // progressMainPanel
            // 
            progressMainPanel.Controls.Add(importErrorsLabel);
            progressMainPanel.Controls.Add(importErrorsTextBox);
            progressMainPanel.Dock = DockStyle.Fill;
            progressMainPanel.Location = new Point(0, 99);
            progressMainPanel.Name = "progressMainPanel";
            progressMainPanel.Size = new Size(200, 1);
            progressMainPanel.TabIndex = 8;
            // 
            // importErrorsLabel
            // 
            importErrorsLabel.AutoSize = true;
            importErrorsLabel.Location = new Point(10, 9);
            importErrorsLabel.Name = "importErrorsLabel";
            importErrorsLabel.Size = new Size(75, 13);
            importErrorsLabel.TabIndex = 5;
            importErrorsLabel.Text = "Import errors:";
            // 
            // importErrorsTextBox
            // 
            importErrorsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            importErrorsTextBox.BackColor = SystemColors.Window;
            importErrorsTextBox.Location = new Point(10, 25);
            importErrorsTextBox.Multiline = true;
            importErrorsTextBox.Name = "importErrorsTextBox";
            importErrorsTextBox.ReadOnly = true;
            importErrorsTextBox.ScrollBars = ScrollBars.Vertical;
            importErrorsTextBox.Size = new Size(184, 0);
            importErrorsTextBox.TabIndex = 4;
            // 
            // progressProgressPanel
            // 
            progressProgressPanel.Controls.Add(importLabel2);
            progressProgressPanel.Controls.Add(currentItemLabel);
            progressProgressPanel.Controls.Add(importProgressBar);
            progressProgressPanel.Dock = DockStyle.Top;
            progressProgressPanel.Location = new Point(0, 35);
            progressProgressPanel.Name = "progressProgressPanel";
            progressProgressPanel.Size = new Size(200, 64);
            progressProgressPanel.TabIndex = 7;
            // 
            // importLabel2
            // 
            importLabel2.AutoSize = true;
            importLabel2.Location = new Point(10, 11);
            importLabel2.Name = "importLabel2";
            importLabel2.Size = new Size(71, 13);
            importLabel2.TabIndex = 1;
            importLabel2.Text = "Current item:";
            // 
            // currentItemLabel
            // 
            currentItemLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            currentItemLabel.AutoEllipsis = true;
            currentItemLabel.Location = new Point(96, 11);
            currentItemLabel.Name = "currentItemLabel";
            currentItemLabel.Size = new Size(95, 14);
            currentItemLabel.TabIndex = 2;
            // 
            // importProgressBar
            // 
            importProgressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            importProgressBar.Location = new Point(10, 28);
            importProgressBar.Name = "importProgressBar";
            importProgressBar.Size = new Size(184, 23);
            importProgressBar.TabIndex = 3;
            // 
            // progressTopPanel
            // 
            progressTopPanel.Controls.Add(importLabel1);
            progressTopPanel.Dock = DockStyle.Top;
            progressTopPanel.Location = new Point(0, 0);
            progressTopPanel.Name = "progressTopPanel";
            progressTopPanel.Size = new Size(200, 35);
            progressTopPanel.TabIndex = 6;
            // 
            // importLabel1
            // 
            importLabel1.AutoSize = true;
            importLabel1.Location = new Point(10, 12);
            importLabel1.Name = "importLabel1";
            importLabel1.Size = new Size(90, 13);
            importLabel1.TabIndex = 0;
            importLabel1.Text = "Importing data...";
            // 
            // panel2
            // 
            panel2.Controls.Add(helpBtn);
            panel2.Controls.Add(stepLabel);
            panel2.Controls.Add(cancelBtn);
            panel2.Controls.Add(nextBtn);
            panel2.Controls.Add(backBtn);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(223, 418);
            panel2.Name = "panel2";
            panel2.Size = new Size(577, 32);
            panel2.TabIndex = 2;
            // 
            // helpBtn
            // 
            helpBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            helpBtn.Location = new Point(250, 3);
            helpBtn.Name = "helpBtn";
            helpBtn.Size = new Size(75, 24);
            helpBtn.TabIndex = 0;
            helpBtn.Text = "&Help";
            helpBtn.UseVisualStyleBackColor = true;
            helpBtn.Click += helpBtn_Click;
            // 
            // stepLabel
            // 
            stepLabel.AutoSize = true;
            stepLabel.Location = new Point(7, 7);
            stepLabel.Name = "stepLabel";
            stepLabel.Size = new Size(60, 13);
            stepLabel.TabIndex = 4;
            stepLabel.Text = "Step 1 of 7";
            // 
            // cancelBtn
            // 
            cancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelBtn.Location = new Point(493, 3);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(75, 24);
            cancelBtn.TabIndex = 3;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            cancelBtn.Click += cancelBtn_Click;
            // 
            // nextBtn
            // 
            nextBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            nextBtn.Enabled = false;
            nextBtn.Location = new Point(412, 3);
            nextBtn.Name = "nextBtn";
            nextBtn.Size = new Size(75, 24);
            nextBtn.TabIndex = 2;
            nextBtn.Text = "&Next";
            nextBtn.UseVisualStyleBackColor = true;
            nextBtn.Click += nextBtn_Click;
            // 
            // backBtn
            // 
            backBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            backBtn.Location = new Point(331, 3);
            backBtn.Name = "backBtn";
            backBtn.Size = new Size(75, 24);
            backBtn.TabIndex = 1;
            backBtn.Text = "&Back";
            backBtn.UseVisualStyleBackColor = true;
            backBtn.Click += backBtn_Click;
            // 
            // KingdomImportForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(800, 450);
            Controls.Add(multiPaneControl1);
            Controls.Add(panel2);
            Controls.Add(panel1);
            MdiChild = true;
            MinimumSize = new Size(816, 489);
            Text = "Import Kingdom Data";
            Name = "KingdomImportForm";
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)selectFormationTopsTickImage).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)selectLogDataTickImage).EndInit();
            ((System.ComponentModel.ISupportInitialize)matchWellsTickImage).EndInit();
            ((System.ComponentModel.ISupportInitialize)selectWellsTickImage).EndInit();
            ((System.ComponentModel.ISupportInitialize)selectDatabaseTickImage).EndInit();
            multiPaneControl1.ResumeLayout(false);
            connectToDatabasePage.ResumeLayout(false);
            connectToDatabasePage.PerformLayout();
            selectWellsPage.ResumeLayout(false);
            mainSplitContainer.Panel1.ResumeLayout(false);
            mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)mainSplitContainer).EndInit();
            mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupDataGridView).EndInit();
            groupButtonPanel.ResumeLayout(false);
            groupHeaderPanel.ResumeLayout(false);
            groupHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)wellsDataGridView).EndInit();
            wellsButtonPanel.ResumeLayout(false);
            wellsButtonPanel.PerformLayout();
            wellsHeaderPanel.ResumeLayout(false);
            wellsHeaderPanel.PerformLayout();
            wellMatchingPage.ResumeLayout(false);
            wellMatchingPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)wellMatchDataGridView).EndInit();
            selectLogDataPage.ResumeLayout(false);
            curveMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)curveDataGridView).EndInit();
            curveTopPanel.ResumeLayout(false);
            curveTopPanel.PerformLayout();
            curveBottomPanel.ResumeLayout(false);
            curveBottomPanel.PerformLayout();
            selectTopsPage.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)formationTopsDataGridView).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            importSummaryPage.ResumeLayout(false);
            importSummaryPage.PerformLayout();
            progressPage.ResumeLayout(false);
            progressMainPanel.ResumeLayout(false);
            progressMainPanel.PerformLayout();
            progressProgressPanel.ResumeLayout(false);
            progressProgressPanel.PerformLayout();
            progressTopPanel.ResumeLayout(false);
            progressTopPanel.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
