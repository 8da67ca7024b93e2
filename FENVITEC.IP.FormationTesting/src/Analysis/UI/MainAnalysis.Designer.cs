namespace FENVITEC.IP.FormationTesting.Analysis.UI
{
    partial class MainAnalysis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                UnsubscribeFromEvents();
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
            this.components = new System.ComponentModel.Container();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerLeft = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.modelList = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTool = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblWell = new System.Windows.Forms.Label();
            this.lblTVD = new System.Windows.Forms.Label();
            this.lblTVDTxt = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDepth = new System.Windows.Forms.Label();
            this.testSummary = new FENVITEC.IP.FormationTesting.Analysis.UI.TestSummary();
            this.testOverview = new FENVITEC.IP.FormationTesting.Analysis.UI.TestOverview();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDrawdown = new System.Windows.Forms.TabPage();
            this.splitContainerDrawdown = new System.Windows.Forms.SplitContainer();
            this.drawdownAnalysis1 = new FENVITEC.IP.FormationTesting.Analysis.UI.Parameters.DrawdownAnalysis();
            this.tabDerivative = new System.Windows.Forms.TabPage();
            this.splitContainerDerivative = new System.Windows.Forms.SplitContainer();
            this.derivativePlot = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.DerivativePlot();
            this.derivativeAnalysis1 = new FENVITEC.IP.FormationTesting.Analysis.UI.Parameters.DerivativeAnalysis();
            this.tabSpherical = new System.Windows.Forms.TabPage();
            this.splitContainerSpherical = new System.Windows.Forms.SplitContainer();
            this.SphericalBuildUpChart = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.BuildUpChart();
            this.sphericalAnalysis1 = new FENVITEC.IP.FormationTesting.Analysis.UI.Parameters.SphericalAnalysis();
            this.tabRadial = new System.Windows.Forms.TabPage();
            this.splitContainerCylindrical = new System.Windows.Forms.SplitContainer();
            this.CylindricalBuildUpChart = new FENVITEC.IP.FormationTesting.Analysis.UI.Charting.BuildUpChart();
            this.radialAnalysis1 = new FENVITEC.IP.FormationTesting.Analysis.UI.Parameters.RadialAnalysis();
            this.IPToolTip = new FENVITEC.IP.UI.WinForms.Components.IPToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).BeginInit();
            this.splitContainerLeft.Panel1.SuspendLayout();
            this.splitContainerLeft.Panel2.SuspendLayout();
            this.splitContainerLeft.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabDrawdown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDrawdown)).BeginInit();
            this.splitContainerDrawdown.Panel2.SuspendLayout();
            this.splitContainerDrawdown.SuspendLayout();
            this.tabDerivative.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDerivative)).BeginInit();
            this.splitContainerDerivative.Panel1.SuspendLayout();
            this.splitContainerDerivative.Panel2.SuspendLayout();
            this.splitContainerDerivative.SuspendLayout();
            this.tabSpherical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSpherical)).BeginInit();
            this.splitContainerSpherical.Panel1.SuspendLayout();
            this.splitContainerSpherical.Panel2.SuspendLayout();
            this.splitContainerSpherical.SuspendLayout();
            this.tabRadial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCylindrical)).BeginInit();
            this.splitContainerCylindrical.Panel1.SuspendLayout();
            this.splitContainerCylindrical.Panel2.SuspendLayout();
            this.splitContainerCylindrical.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerLeft);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.tabControl1);
            this.splitContainerMain.Size = new System.Drawing.Size(1230, 720);
            this.splitContainerMain.SplitterDistance = 237;
            this.splitContainerMain.SplitterWidth = 2;
            this.splitContainerMain.TabIndex = 8;
            // 
            // splitContainerLeft
            // 
            this.splitContainerLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerLeft.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLeft.Name = "splitContainerLeft";
            this.splitContainerLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLeft.Panel1
            // 
            this.splitContainerLeft.Panel1.Controls.Add(this.groupBox2);
            this.splitContainerLeft.Panel1.Controls.Add(this.groupBox1);
            this.splitContainerLeft.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainerLeft.Panel2
            // 
            this.splitContainerLeft.Panel2.Controls.Add(this.testSummary);
            this.splitContainerLeft.Panel2.Controls.Add(this.testOverview);
            this.splitContainerLeft.Size = new System.Drawing.Size(237, 720);
            this.splitContainerLeft.SplitterDistance = 177;
            this.splitContainerLeft.SplitterWidth = 1;
            this.splitContainerLeft.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lblStart);
            this.groupBox2.Controls.Add(this.lblEnd);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(3, 117);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(227, 49);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Hydrostatic Data";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Hydrostatic End:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Hydrostatic Start:";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(99, 16);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(0, 13);
            this.lblStart.TabIndex = 4;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(99, 29);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(0, 13);
            this.lblEnd.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnNext);
            this.groupBox1.Controls.Add(this.btnPrevious);
            this.groupBox1.Controls.Add(this.modelList);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblTool);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblWell);
            this.groupBox1.Controls.Add(this.lblTVD);
            this.groupBox1.Controls.Add(this.lblTVDTxt);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblDepth);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(227, 114);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Test Data";
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(117, 17);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(104, 24);
            this.btnNext.TabIndex = 18;
            this.btnNext.Text = "Next  Test  >>";
            this.IPToolTip.SetToolTip(this.btnNext, "Loads the next available test in the setup grid");
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(6, 17);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(105, 24);
            this.btnPrevious.TabIndex = 17;
            this.btnPrevious.Text = "<<  Previous Test";
            this.IPToolTip.SetToolTip(this.btnPrevious, "Loads the previous available test in the setup grid");
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // modelList
            // 
            this.modelList.FormattingEnabled = true;
            this.modelList.Location = new System.Drawing.Point(53, 72);
            this.modelList.Name = "modelList";
            this.modelList.Size = new System.Drawing.Size(121, 21);
            this.modelList.TabIndex = 16;
            this.IPToolTip.SetToolTip(this.modelList, "Select a new model to be used with this test");
            this.modelList.SelectionChangeCommitted += new System.EventHandler(this.modelList_SelectionChangeCommitted);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Well:";
            // 
            // lblTool
            // 
            this.lblTool.AutoSize = true;
            this.lblTool.Location = new System.Drawing.Point(51, 57);
            this.lblTool.Name = "lblTool";
            this.lblTool.Size = new System.Drawing.Size(35, 13);
            this.lblTool.TabIndex = 13;
            this.lblTool.Text = "label8";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Model:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Tool:";
            // 
            // lblWell
            // 
            this.lblWell.AutoSize = true;
            this.lblWell.Location = new System.Drawing.Point(51, 44);
            this.lblWell.Name = "lblWell";
            this.lblWell.Size = new System.Drawing.Size(35, 13);
            this.lblWell.TabIndex = 10;
            this.lblWell.Text = "label5";
            // 
            // lblTVD
            // 
            this.lblTVD.AutoSize = true;
            this.lblTVD.Location = new System.Drawing.Point(52, 95);
            this.lblTVD.Name = "lblTVD";
            this.lblTVD.Size = new System.Drawing.Size(0, 13);
            this.lblTVD.TabIndex = 9;
            // 
            // lblTVDTxt
            // 
            this.lblTVDTxt.AutoSize = true;
            this.lblTVDTxt.Location = new System.Drawing.Point(6, 95);
            this.lblTVDTxt.Name = "lblTVDTxt";
            this.lblTVDTxt.Size = new System.Drawing.Size(46, 13);
            this.lblTVDTxt.TabIndex = 8;
            this.lblTVDTxt.Text = "TVDSS:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(129, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "MD:";
            // 
            // lblDepth
            // 
            this.lblDepth.AutoSize = true;
            this.lblDepth.Location = new System.Drawing.Point(165, 95);
            this.lblDepth.Name = "lblDepth";
            this.lblDepth.Size = new System.Drawing.Size(0, 13);
            this.lblDepth.TabIndex = 3;
            // 
            // testSummary
            // 
            this.testSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testSummary.FormationTest = null;
            this.testSummary.Location = new System.Drawing.Point(0, 0);
            this.testSummary.Name = "testSummary";
            this.testSummary.Size = new System.Drawing.Size(233, 356);
            this.testSummary.TabIndex = 3;
            // 
            // testOverview
            // 
            this.testOverview.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.testOverview.FormationTest = null;
            this.testOverview.Location = new System.Drawing.Point(0, 356);
            this.testOverview.Name = "testOverview";
            this.testOverview.Size = new System.Drawing.Size(233, 182);
            this.testOverview.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDrawdown);
            this.tabControl1.Controls.Add(this.tabDerivative);
            this.tabControl1.Controls.Add(this.tabSpherical);
            this.tabControl1.Controls.Add(this.tabRadial);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(987, 716);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabDrawdown
            // 
            this.tabDrawdown.Controls.Add(this.splitContainerDrawdown);
            this.tabDrawdown.Location = new System.Drawing.Point(4, 22);
            this.tabDrawdown.Name = "tabDrawdown";
            this.tabDrawdown.Size = new System.Drawing.Size(979, 690);
            this.tabDrawdown.TabIndex = 0;
            this.tabDrawdown.Text = "Drawdown Analysis";
            // 
            // splitContainerDrawdown
            // 
            this.splitContainerDrawdown.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerDrawdown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDrawdown.Location = new System.Drawing.Point(0, 0);
            this.splitContainerDrawdown.Name = "splitContainerDrawdown";
            this.splitContainerDrawdown.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDrawdown.Panel2
            // 
            this.splitContainerDrawdown.Panel2.Controls.Add(this.drawdownAnalysis1);
            this.splitContainerDrawdown.Size = new System.Drawing.Size(979, 690);
            this.splitContainerDrawdown.SplitterDistance = 536;
            this.splitContainerDrawdown.SplitterWidth = 1;
            this.splitContainerDrawdown.TabIndex = 1;
            // 
            // drawdownAnalysis1
            // 
            this.drawdownAnalysis1.AutoScroll = true;
            this.drawdownAnalysis1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawdownAnalysis1.Drawdown = null;
            this.drawdownAnalysis1.Location = new System.Drawing.Point(0, 0);
            this.drawdownAnalysis1.Name = "drawdownAnalysis1";
            this.drawdownAnalysis1.Size = new System.Drawing.Size(975, 149);
            this.drawdownAnalysis1.TabIndex = 0;
            // 
            // tabDerivative
            // 
            this.tabDerivative.Controls.Add(this.splitContainerDerivative);
            this.tabDerivative.Location = new System.Drawing.Point(4, 22);
            this.tabDerivative.Name = "tabDerivative";
            this.tabDerivative.Size = new System.Drawing.Size(979, 690);
            this.tabDerivative.TabIndex = 1;
            this.tabDerivative.Text = "Derivative Plot";
            // 
            // splitContainerDerivative
            // 
            this.splitContainerDerivative.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerDerivative.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDerivative.Location = new System.Drawing.Point(0, 0);
            this.splitContainerDerivative.Name = "splitContainerDerivative";
            this.splitContainerDerivative.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDerivative.Panel1
            // 
            this.splitContainerDerivative.Panel1.Controls.Add(this.derivativePlot);
            // 
            // splitContainerDerivative.Panel2
            // 
            this.splitContainerDerivative.Panel2.Controls.Add(this.derivativeAnalysis1);
            this.splitContainerDerivative.Size = new System.Drawing.Size(979, 690);
            this.splitContainerDerivative.SplitterDistance = 536;
            this.splitContainerDerivative.SplitterWidth = 1;
            this.splitContainerDerivative.TabIndex = 2;
            // 
            // derivativePlot
            // 
            this.derivativePlot.CurrentDrawdown = null;
            this.derivativePlot.DerivativeAnalysis = null;
            this.derivativePlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.derivativePlot.FormationTest = null;
            this.derivativePlot.GradientProperty = null;
            this.derivativePlot.Location = new System.Drawing.Point(0, 0);
            this.derivativePlot.Name = "derivativePlot";
            this.derivativePlot.Size = new System.Drawing.Size(975, 532);
            this.derivativePlot.TabIndex = 0;
            // 
            // derivativeAnalysis1
            // 
            this.derivativeAnalysis1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.derivativeAnalysis1.Drawdown = null;
            this.derivativeAnalysis1.Location = new System.Drawing.Point(0, 0);
            this.derivativeAnalysis1.Name = "derivativeAnalysis1";
            this.derivativeAnalysis1.Size = new System.Drawing.Size(975, 149);
            this.derivativeAnalysis1.TabIndex = 0;
            // 
            // tabSpherical
            // 
            this.tabSpherical.Controls.Add(this.splitContainerSpherical);
            this.tabSpherical.Location = new System.Drawing.Point(4, 22);
            this.tabSpherical.Name = "tabSpherical";
            this.tabSpherical.Size = new System.Drawing.Size(979, 690);
            this.tabSpherical.TabIndex = 2;
            this.tabSpherical.Text = "Spherical Plot";
            // 
            // splitContainerSpherical
            // 
            this.splitContainerSpherical.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerSpherical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSpherical.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSpherical.Name = "splitContainerSpherical";
            this.splitContainerSpherical.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSpherical.Panel1
            // 
            this.splitContainerSpherical.Panel1.Controls.Add(this.SphericalBuildUpChart);
            // 
            // splitContainerSpherical.Panel2
            // 
            this.splitContainerSpherical.Panel2.Controls.Add(this.sphericalAnalysis1);
            this.splitContainerSpherical.Size = new System.Drawing.Size(979, 690);
            this.splitContainerSpherical.SplitterDistance = 536;
            this.splitContainerSpherical.SplitterWidth = 1;
            this.splitContainerSpherical.TabIndex = 2;
            // 
            // SphericalBuildUpChart
            // 
            this.SphericalBuildUpChart.AnalysisTimeFunction = null;
            this.SphericalBuildUpChart.ChartType = FENVITEC.IP.FormationTesting.Analysis.UI.AnalysisHelper.BuildUpChartType.SphericalBuildUpChart;
            this.SphericalBuildUpChart.CurrentDrawdown = null;
            this.SphericalBuildUpChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SphericalBuildUpChart.FormationTest = null;
            this.SphericalBuildUpChart.GradientProperty = null;
            this.SphericalBuildUpChart.Location = new System.Drawing.Point(0, 0);
            this.SphericalBuildUpChart.Name = "SphericalBuildUpChart";
            this.SphericalBuildUpChart.PressureProperty = null;
            this.SphericalBuildUpChart.Size = new System.Drawing.Size(975, 532);
            this.SphericalBuildUpChart.TabIndex = 0;
            // 
            // sphericalAnalysis1
            // 
            this.sphericalAnalysis1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sphericalAnalysis1.Drawdown = null;
            this.sphericalAnalysis1.Location = new System.Drawing.Point(0, 0);
            this.sphericalAnalysis1.Name = "sphericalAnalysis1";
            this.sphericalAnalysis1.Size = new System.Drawing.Size(975, 149);
            this.sphericalAnalysis1.TabIndex = 0;
            // 
            // tabRadial
            // 
            this.tabRadial.Controls.Add(this.splitContainerCylindrical);
            this.tabRadial.Location = new System.Drawing.Point(4, 22);
            this.tabRadial.Name = "tabRadial";
            this.tabRadial.Size = new System.Drawing.Size(979, 690);
            this.tabRadial.TabIndex = 3;
            this.tabRadial.Text = "Radial Plot";
            // 
            // splitContainerCylindrical
            // 
            this.splitContainerCylindrical.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerCylindrical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCylindrical.Location = new System.Drawing.Point(0, 0);
            this.splitContainerCylindrical.Name = "splitContainerCylindrical";
            this.splitContainerCylindrical.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerCylindrical.Panel1
            // 
            this.splitContainerCylindrical.Panel1.Controls.Add(this.CylindricalBuildUpChart);
            // 
            // splitContainerCylindrical.Panel2
            // 
            this.splitContainerCylindrical.Panel2.Controls.Add(this.radialAnalysis1);
            this.splitContainerCylindrical.Size = new System.Drawing.Size(979, 690);
            this.splitContainerCylindrical.SplitterDistance = 536;
            this.splitContainerCylindrical.SplitterWidth = 1;
            this.splitContainerCylindrical.TabIndex = 2;
            // 
            // CylindricalBuildUpChart
            // 
            this.CylindricalBuildUpChart.AnalysisTimeFunction = null;
            this.CylindricalBuildUpChart.ChartType = FENVITEC.IP.FormationTesting.Analysis.UI.AnalysisHelper.BuildUpChartType.RadialBuildUpChart;
            this.CylindricalBuildUpChart.CurrentDrawdown = null;
            this.CylindricalBuildUpChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CylindricalBuildUpChart.FormationTest = null;
            this.CylindricalBuildUpChart.GradientProperty = null;
            this.CylindricalBuildUpChart.Location = new System.Drawing.Point(0, 0);
            this.CylindricalBuildUpChart.Name = "CylindricalBuildUpChart";
            this.CylindricalBuildUpChart.PressureProperty = null;
            this.CylindricalBuildUpChart.Size = new System.Drawing.Size(975, 532);
            this.CylindricalBuildUpChart.TabIndex = 0;
            // 
            // radialAnalysis1
            // 
            this.radialAnalysis1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radialAnalysis1.Drawdown = null;
            this.radialAnalysis1.Location = new System.Drawing.Point(0, 0);
            this.radialAnalysis1.Name = "radialAnalysis1";
            this.radialAnalysis1.Size = new System.Drawing.Size(975, 149);
            this.radialAnalysis1.TabIndex = 0;
            // 
            // MainAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "MainAnalysis";
            this.Size = new System.Drawing.Size(1230, 720);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainAnalysis_HelpRequested);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerLeft.Panel1.ResumeLayout(false);
            this.splitContainerLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).EndInit();
            this.splitContainerLeft.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabDrawdown.ResumeLayout(false);
            this.splitContainerDrawdown.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDrawdown)).EndInit();
            this.splitContainerDrawdown.ResumeLayout(false);
            this.tabDerivative.ResumeLayout(false);
            this.splitContainerDerivative.Panel1.ResumeLayout(false);
            this.splitContainerDerivative.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDerivative)).EndInit();
            this.splitContainerDerivative.ResumeLayout(false);
            this.tabSpherical.ResumeLayout(false);
            this.splitContainerSpherical.Panel1.ResumeLayout(false);
            this.splitContainerSpherical.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSpherical)).EndInit();
            this.splitContainerSpherical.ResumeLayout(false);
            this.tabRadial.ResumeLayout(false);
            this.splitContainerCylindrical.Panel1.ResumeLayout(false);
            this.splitContainerCylindrical.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCylindrical)).EndInit();
            this.splitContainerCylindrical.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerLeft;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblTVD;
        private System.Windows.Forms.Label lblTVDTxt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblDepth;
        private TestOverview testOverview;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabDrawdown;
        private System.Windows.Forms.SplitContainer splitContainerDrawdown;
        private FENVITEC.IP.FormationTesting.Analysis.UI.Parameters.DrawdownAnalysis drawdownAnalysis1;
        private System.Windows.Forms.TabPage tabDerivative;
        private System.Windows.Forms.SplitContainer splitContainerDerivative;
        private FENVITEC.IP.FormationTesting.Analysis.UI.Charting.DerivativePlot derivativePlot;
        private FENVITEC.IP.FormationTesting.Analysis.UI.Parameters.DerivativeAnalysis derivativeAnalysis1;
        private System.Windows.Forms.TabPage tabSpherical;
        private System.Windows.Forms.SplitContainer splitContainerSpherical;
        private FENVITEC.IP.FormationTesting.Analysis.UI.Charting.BuildUpChart SphericalBuildUpChart;
        private FENVITEC.IP.FormationTesting.Analysis.UI.Parameters.SphericalAnalysis sphericalAnalysis1;
        private System.Windows.Forms.TabPage tabRadial;
        private System.Windows.Forms.SplitContainer splitContainerCylindrical;
        private FENVITEC.IP.FormationTesting.Analysis.UI.Charting.BuildUpChart CylindricalBuildUpChart;
        private FENVITEC.IP.FormationTesting.Analysis.UI.Parameters.RadialAnalysis radialAnalysis1;
        private System.Windows.Forms.Label lblWell;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTool;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox modelList;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private FENVITEC.IP.UI.WinForms.Components.IPToolTip IPToolTip;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label lblEnd;
        private TestSummary testSummary;
    }
}
