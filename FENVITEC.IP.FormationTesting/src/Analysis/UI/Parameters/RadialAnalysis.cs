/*
 * Parameter panel for radial build-up analysis. Its designer code binds the text boxes to
 * properties of `source` and the unit labels to `source` or `userPreferencesBindingSource`. Edits
 * go back to the bound data on validation, and the mobility unit label is rebuilt whenever the
 * permeability or viscosity unit label changes.
 */
using System;
using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Parameters
{
	public class RadialAnalysis : BaseAnalysis
	{
		private System.ComponentModel.IContainer components;

		private Label label13;
		private TextBox txtRadialPerm;
		private Label lblUnitMobility;
		private TextBox txtRadialMobility;
		private Label lblUnitPerm;
		private Label label14;
		private Label lblUnitFlowrate;
		private Label lblUnitViscosity;
		private TextBox txtRate;
		private TextBox txtThickness;
		private TextBox txtViscosity;
		private TextBox txtBuildupGradient;
		private Label label5;
		private Label label;
		private Label label3;
		private Label label2;
		private Label lblUnitPressure;
		private TextBox txtPressureRadial;
		private Label label6;
		private Label lblUnitThickness;
		private Label lblInfo;

		public RadialAnalysis()
		{
			InitializeComponent();
			_additionalTitle = "Radial Build-up ";
			SetupTextBoxList();
		}


		/// <summary>
		/// Wired to TextChanged on both lblUnitPerm and lblUnitViscosity, so the combined unit
		/// follows either one. For example, units X and Y give X/Y.
		/// </summary>
		private void MobilityUnit_TextChanged(object sender, EventArgs e)
		{
			lblUnitMobility.Text = lblUnitPerm.Text + "/" + lblUnitViscosity.Text;
		}

		/// <summary>
		/// Shows the warning for any gradient that parses as zero or positive. Negative values and
		/// text that does not parse, such as an empty box, clear it. For example, 0 or 2.5 show the
		/// warning and -1.2 clears it.
		/// </summary>
		private void txtBuildupGradient_TextChanged(object sender, EventArgs e)
		{
			double dVal;
			if (double.TryParse(this.txtBuildupGradient.Text, out dVal) && dVal >= 0)
			{
				lblInfo.Text = "Invalid gradient for permeability calculation";
				return;

			}
			lblInfo.Text = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.label13 = new System.Windows.Forms.Label();
			this.txtRadialPerm = new System.Windows.Forms.TextBox();
			this.lblUnitMobility = new System.Windows.Forms.Label();
			this.txtRadialMobility = new System.Windows.Forms.TextBox();
			this.lblUnitPerm = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lblUnitFlowrate = new System.Windows.Forms.Label();
			this.lblUnitViscosity = new System.Windows.Forms.Label();
			this.txtRate = new System.Windows.Forms.TextBox();
			this.txtThickness = new System.Windows.Forms.TextBox();
			this.txtViscosity = new System.Windows.Forms.TextBox();
			this.txtBuildupGradient = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblUnitPressure = new System.Windows.Forms.Label();
			this.txtPressureRadial = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lblUnitThickness = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userPreferencesBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(269, 64);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(108, 13);
			this.label13.TabIndex = 79;
			this.label13.Text = "Radial Permability";
			// 
			// txtRadialPerm
			// 
			this.txtRadialPerm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "RadialPermeability.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
			this.txtRadialPerm.Location = new System.Drawing.Point(406, 61);
			this.txtRadialPerm.Name = "txtRadialPerm";
			this.txtRadialPerm.Size = new System.Drawing.Size(68, 20);
			this.txtRadialPerm.TabIndex = 80;
			// 
			// lblUnitMobility
			// 
			this.lblUnitMobility.AutoSize = true;
			this.lblUnitMobility.Location = new System.Drawing.Point(478, 90);
			this.lblUnitMobility.Name = "lblUnitMobility";
			this.lblUnitMobility.Size = new System.Drawing.Size(24, 13);
			this.lblUnitMobility.TabIndex = 84;
			this.lblUnitMobility.Text = "unit";
			// 
			// txtRadialMobility
			// 
			this.txtRadialMobility.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "RadialMobility.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
			this.txtRadialMobility.Location = new System.Drawing.Point(406, 87);
			this.txtRadialMobility.Name = "txtRadialMobility";
			this.txtRadialMobility.Size = new System.Drawing.Size(68, 20);
			this.txtRadialMobility.TabIndex = 81;
			// 
			// lblUnitPerm
			// 
			this.lblUnitPerm.AutoSize = true;
			this.lblUnitPerm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "PermeabilityUnits.Symbol", true));
			this.lblUnitPerm.Location = new System.Drawing.Point(478, 64);
			this.lblUnitPerm.Name = "lblUnitPerm";
			this.lblUnitPerm.Size = new System.Drawing.Size(24, 13);
			this.lblUnitPerm.TabIndex = 83;
			this.lblUnitPerm.Text = "unit";
			this.lblUnitPerm.TextChanged += new System.EventHandler(this.MobilityUnit_TextChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.Location = new System.Drawing.Point(269, 90);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(90, 13);
			this.label14.TabIndex = 82;
			this.label14.Text = "Radial Mobility";
			// 
			// lblUnitFlowrate
			// 
			this.lblUnitFlowrate.AutoSize = true;
			this.lblUnitFlowrate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "FlowrateUnits.Symbol", true));
			this.lblUnitFlowrate.Location = new System.Drawing.Point(224, 38);
			this.lblUnitFlowrate.Name = "lblUnitFlowrate";
			this.lblUnitFlowrate.Size = new System.Drawing.Size(24, 13);
			this.lblUnitFlowrate.TabIndex = 78;
			this.lblUnitFlowrate.Text = "unit";
			// 
			// lblUnitViscosity
			// 
			this.lblUnitViscosity.AutoSize = true;
			this.lblUnitViscosity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "RadialViscosity.DisplayUnit.Symbol", true));
			this.lblUnitViscosity.Location = new System.Drawing.Point(224, 90);
			this.lblUnitViscosity.Name = "lblUnitViscosity";
			this.lblUnitViscosity.Size = new System.Drawing.Size(24, 13);
			this.lblUnitViscosity.TabIndex = 77;
			this.lblUnitViscosity.Text = "unit";
			this.lblUnitViscosity.TextChanged += new System.EventHandler(this.MobilityUnit_TextChanged);
			// 
			// txtRate
			// 
			this.txtRate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Flowrate.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N4"));
			this.txtRate.Location = new System.Drawing.Point(150, 35);
			this.txtRate.Name = "txtRate";
			this.txtRate.Size = new System.Drawing.Size(68, 20);
			this.txtRate.TabIndex = 76;
			// 
			// txtThickness
			// 
			this.txtThickness.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Thickness.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
			this.txtThickness.Location = new System.Drawing.Point(150, 113);
			this.txtThickness.Name = "txtThickness";
			this.txtThickness.Size = new System.Drawing.Size(68, 20);
			this.txtThickness.TabIndex = 75;
			// 
			// txtViscosity
			// 
			this.txtViscosity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "RadialViscosity.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
			this.txtViscosity.Location = new System.Drawing.Point(150, 87);
			this.txtViscosity.Name = "txtViscosity";
			this.txtViscosity.Size = new System.Drawing.Size(68, 20);
			this.txtViscosity.TabIndex = 74;
			// 
			// txtBuildupGradient
			// 
			this.txtBuildupGradient.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "RadialBuildupGradient.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
			this.txtBuildupGradient.Location = new System.Drawing.Point(150, 61);
			this.txtBuildupGradient.Name = "txtBuildupGradient";
			this.txtBuildupGradient.Size = new System.Drawing.Size(68, 20);
			this.txtBuildupGradient.TabIndex = 73;
			this.txtBuildupGradient.TextChanged += new System.EventHandler(this.txtBuildupGradient_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 38);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(30, 13);
			this.label5.TabIndex = 72;
			this.label5.Text = "Rate";
			// 
			// label
			// 
			this.label.AutoSize = true;
			this.label.Location = new System.Drawing.Point(12, 116);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(56, 13);
			this.label.TabIndex = 71;
			this.label.Text = "Thickness";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 90);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 13);
			this.label3.TabIndex = 70;
			this.label3.Text = "Viscosity";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(118, 13);
			this.label2.TabIndex = 69;
			this.label2.Text = "Radial Buildup Gradient";
			// 
			// lblUnitPressure
			// 
			this.lblUnitPressure.AutoSize = true;
			this.lblUnitPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "PressureUnits.Symbol", true));
			this.lblUnitPressure.Location = new System.Drawing.Point(478, 38);
			this.lblUnitPressure.Name = "lblUnitPressure";
			this.lblUnitPressure.Size = new System.Drawing.Size(24, 13);
			this.lblUnitPressure.TabIndex = 90;
			this.lblUnitPressure.Text = "unit";
			// 
			// txtPressureRadial
			// 
			this.txtPressureRadial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "RadialPressure.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
			this.txtPressureRadial.Location = new System.Drawing.Point(406, 35);
			this.txtPressureRadial.Name = "txtPressureRadial";
			this.txtPressureRadial.Size = new System.Drawing.Size(68, 20);
			this.txtPressureRadial.TabIndex = 89;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(269, 38);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(51, 13);
			this.label6.TabIndex = 88;
			this.label6.Text = "P* Radial";
			// 
			// lblUnitThickness
			// 
			this.lblUnitThickness.AutoSize = true;
			this.lblUnitThickness.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Test.MeasuredDepth.Unit", true));
			this.lblUnitThickness.Location = new System.Drawing.Point(224, 116);
			this.lblUnitThickness.Name = "lblUnitThickness";
			this.lblUnitThickness.Size = new System.Drawing.Size(24, 13);
			this.lblUnitThickness.TabIndex = 91;
			this.lblUnitThickness.Text = "unit";
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.ForeColor = System.Drawing.Color.Red;
			this.lblInfo.Location = new System.Drawing.Point(508, 64);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(0, 13);
			this.lblInfo.TabIndex = 92;
			// 
			// RadialAnalysis
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblUnitThickness);
			this.Controls.Add(this.lblUnitPressure);
			this.Controls.Add(this.txtPressureRadial);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.txtRadialPerm);
			this.Controls.Add(this.lblUnitMobility);
			this.Controls.Add(this.txtRadialMobility);
			this.Controls.Add(this.lblUnitPerm);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.lblUnitFlowrate);
			this.Controls.Add(this.lblUnitViscosity);
			this.Controls.Add(this.txtRate);
			this.Controls.Add(this.txtThickness);
			this.Controls.Add(this.txtViscosity);
			this.Controls.Add(this.txtBuildupGradient);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Name = "RadialAnalysis";
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.txtBuildupGradient, 0);
			this.Controls.SetChildIndex(this.txtViscosity, 0);
			this.Controls.SetChildIndex(this.txtThickness, 0);
			this.Controls.SetChildIndex(this.txtRate, 0);
			this.Controls.SetChildIndex(this.lblUnitViscosity, 0);
			this.Controls.SetChildIndex(this.lblUnitFlowrate, 0);
			this.Controls.SetChildIndex(this.label14, 0);
			this.Controls.SetChildIndex(this.lblUnitPerm, 0);
			this.Controls.SetChildIndex(this.txtRadialMobility, 0);
			this.Controls.SetChildIndex(this.lblUnitMobility, 0);
			this.Controls.SetChildIndex(this.txtRadialPerm, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.txtPressureRadial, 0);
			this.Controls.SetChildIndex(this.lblUnitPressure, 0);
			this.Controls.SetChildIndex(this.lblUnitThickness, 0);
			this.Controls.SetChildIndex(this.lblInfo, 0);
			((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userPreferencesBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
