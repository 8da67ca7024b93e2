namespace FENVITEC.IP.Charting.WellDiagram
{
	partial class WellDiagramDisplaySettingsExportControl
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
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblWellUnitsBottomDepth = new System.Windows.Forms.Label();
			this.nupBottomDepth = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.lblWellUnitsTopDepth = new System.Windows.Forms.Label();
			this.nupTopDepth = new System.Windows.Forms.NumericUpDown();
			this.lblTopDepth = new System.Windows.Forms.Label();
			this.wellDiagramDisplaySettingsControl = new WellDiagramDisplaySettingsControl();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupBottomDepth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupTopDepth)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.lblWellUnitsBottomDepth);
			this.groupBox1.Controls.Add(this.nupBottomDepth);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.lblWellUnitsTopDepth);
			this.groupBox1.Controls.Add(this.nupTopDepth);
			this.groupBox1.Controls.Add(this.lblTopDepth);
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(443, 91);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Depths";
			// 
			// lblWellUnitsBottomDepth
			// 
			this.lblWellUnitsBottomDepth.AutoSize = true;
			this.lblWellUnitsBottomDepth.Location = new System.Drawing.Point(201, 54);
			this.lblWellUnitsBottomDepth.Name = "lblWellUnitsBottomDepth";
			this.lblWellUnitsBottomDepth.Size = new System.Drawing.Size(55, 13);
			this.lblWellUnitsBottomDepth.TabIndex = 5;
			this.lblWellUnitsBottomDepth.Text = "Well Units";
			// 
			// nupBottomDepth
			// 
			this.nupBottomDepth.DecimalPlaces = 3;
			this.nupBottomDepth.Location = new System.Drawing.Point(109, 54);
			this.nupBottomDepth.Name = "nupBottomDepth";
			this.nupBottomDepth.Size = new System.Drawing.Size(86, 20);
			this.nupBottomDepth.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(31, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Bottom Depth";
			// 
			// lblWellUnitsTopDepth
			// 
			this.lblWellUnitsTopDepth.AutoSize = true;
			this.lblWellUnitsTopDepth.Location = new System.Drawing.Point(201, 28);
			this.lblWellUnitsTopDepth.Name = "lblWellUnitsTopDepth";
			this.lblWellUnitsTopDepth.Size = new System.Drawing.Size(55, 13);
			this.lblWellUnitsTopDepth.TabIndex = 2;
			this.lblWellUnitsTopDepth.Text = "Well Units";
			// 
			// nupTopDepth
			// 
			this.nupTopDepth.DecimalPlaces = 3;
			this.nupTopDepth.Location = new System.Drawing.Point(109, 26);
			this.nupTopDepth.Name = "nupTopDepth";
			this.nupTopDepth.Size = new System.Drawing.Size(86, 20);
			this.nupTopDepth.TabIndex = 1;
			// 
			// lblTopDepth
			// 
			this.lblTopDepth.AutoSize = true;
			this.lblTopDepth.Location = new System.Drawing.Point(45, 28);
			this.lblTopDepth.Name = "lblTopDepth";
			this.lblTopDepth.Size = new System.Drawing.Size(58, 13);
			this.lblTopDepth.TabIndex = 0;
			this.lblTopDepth.Text = "Top Depth";
			// 
			// wellDiagramDisplaySettingsControl
			// 
			this.wellDiagramDisplaySettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.wellDiagramDisplaySettingsControl.Location = new System.Drawing.Point(0, 94);
			this.wellDiagramDisplaySettingsControl.Margin = new System.Windows.Forms.Padding(0);
			this.wellDiagramDisplaySettingsControl.Name = "wellDiagramDisplaySettingsControl";
			this.wellDiagramDisplaySettingsControl.Size = new System.Drawing.Size(443, 313);
			this.wellDiagramDisplaySettingsControl.TabIndex = 1;
			// 
			// WellDiagramDisplaySettingsExportControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.wellDiagramDisplaySettingsControl);
			this.Name = "WellDiagramDisplaySettingsExportControl";
			this.Size = new System.Drawing.Size(443, 407);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupBottomDepth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupTopDepth)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private WellDiagramDisplaySettingsControl wellDiagramDisplaySettingsControl;
		private WellDiagramDisplayExportSettings settings;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblWellUnitsBottomDepth;
		private System.Windows.Forms.NumericUpDown nupBottomDepth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblWellUnitsTopDepth;
		private System.Windows.Forms.NumericUpDown nupTopDepth;
		private System.Windows.Forms.Label lblTopDepth;
	}
}
