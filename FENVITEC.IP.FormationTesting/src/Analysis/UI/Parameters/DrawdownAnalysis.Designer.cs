using System;
using System.Windows.Forms;
using FENVITEC.IP.Resources;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Parameters
{
    partial class DrawdownAnalysis
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtVolume;
        private System.Windows.Forms.TextBox txtDrawdownStart;
        private System.Windows.Forms.TextBox txtDrawdownEnd;
        private System.Windows.Forms.TextBox txtDrawdownTime;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtFlowingPressure;
        private System.Windows.Forms.TextBox txtFinalBuildUpPressure;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDrawdownPressure;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtShapeFactor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtViscosity;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtProbeRadius;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtProbeRadiusMultiplier;
        private System.Windows.Forms.TextBox txtEffectiveProbeRadius;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDrawdownPerm;
        private System.Windows.Forms.TextBox txtDrawdownMobility;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblUnitVolume;
        private System.Windows.Forms.Label lblUnitDDStart;
        private System.Windows.Forms.Label lblUnitDDEnd;
        private System.Windows.Forms.Label lblUnitDeltaTime;
        private System.Windows.Forms.Label lblUnitFlowrate;
        private System.Windows.Forms.Label lblUnitFlowingPressure;
        private System.Windows.Forms.Label lblUnitFinalBuildup;
        private System.Windows.Forms.Label lblUnitDDPressure;
        private System.Windows.Forms.Label lblUnitViscosity;
        private System.Windows.Forms.Label lblUnitEffectiveProbeRadius;
        private System.Windows.Forms.Label lblUnitPerm;
        private System.Windows.Forms.Label lblUnitMobility;
        private System.Windows.Forms.Label lblUnitProbeRadius;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtVolume = new System.Windows.Forms.TextBox();
            this.txtDrawdownStart = new System.Windows.Forms.TextBox();
            this.txtDrawdownEnd = new System.Windows.Forms.TextBox();
            this.txtDrawdownTime = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtFlowingPressure = new System.Windows.Forms.TextBox();
            this.txtFinalBuildUpPressure = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDrawdownPressure = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtShapeFactor = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtViscosity = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtProbeRadius = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtProbeRadiusMultiplier = new System.Windows.Forms.TextBox();
            this.txtEffectiveProbeRadius = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDrawdownPerm = new System.Windows.Forms.TextBox();
            this.txtDrawdownMobility = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lblUnitVolume = new System.Windows.Forms.Label();
            this.lblUnitDDStart = new System.Windows.Forms.Label();
            this.lblUnitDDEnd = new System.Windows.Forms.Label();
            this.lblUnitDeltaTime = new System.Windows.Forms.Label();
            this.lblUnitFlowrate = new System.Windows.Forms.Label();
            this.lblUnitFlowingPressure = new System.Windows.Forms.Label();
            this.lblUnitFinalBuildup = new System.Windows.Forms.Label();
            this.lblUnitDDPressure = new System.Windows.Forms.Label();
            this.lblUnitViscosity = new System.Windows.Forms.Label();
            this.lblUnitEffectiveProbeRadius = new System.Windows.Forms.Label();
            this.lblUnitPerm = new System.Windows.Forms.Label();
            this.lblUnitMobility = new System.Windows.Forms.Label();
            this.lblUnitProbeRadius = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPreferencesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Drawdown Vol.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Drawdown Start";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Drawdown End";
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(12, 115);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(84, 13);
            this.label.TabIndex = 4;
            this.label.Text = "Drawdown Time";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(194, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Rate";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(194, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Flowing Pressure";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(194, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Final Build Up Pressure";
            // 
            // txtVolume
            // 
            this.txtVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Volume.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.IsNaN", "N3"));
            this.txtVolume.Location = new System.Drawing.Point(100, 34);
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Size = new System.Drawing.Size(58, 20);
            this.txtVolume.TabIndex = 8;
            // 
            // txtDrawdownStart
            // 
            this.txtDrawdownStart.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "DrawdownStart.EndTime", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N1"));
            this.txtDrawdownStart.Location = new System.Drawing.Point(100, 60);
            this.txtDrawdownStart.Name = "txtDrawdownStart";
            this.txtDrawdownStart.Size = new System.Drawing.Size(58, 20);
            this.txtDrawdownStart.TabIndex = 9;
            // 
            // txtDrawdownEnd
            // 
            this.txtDrawdownEnd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "DrawdownEnd.EndTime", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N1"));
            this.txtDrawdownEnd.Location = new System.Drawing.Point(100, 86);
            this.txtDrawdownEnd.Name = "txtDrawdownEnd";
            this.txtDrawdownEnd.Size = new System.Drawing.Size(58, 20);
            this.txtDrawdownEnd.TabIndex = 10;
            // 
            // txtDrawdownTime
            // 
            this.txtDrawdownTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "DeltaTime.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N1"));
            this.txtDrawdownTime.Location = new System.Drawing.Point(100, 112);
            this.txtDrawdownTime.Name = "txtDrawdownTime";
            this.txtDrawdownTime.Size = new System.Drawing.Size(58, 20);
            this.txtDrawdownTime.TabIndex = 11;
            // 
            // txtRate
            // 
            this.txtRate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Flowrate.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N4"));
            this.txtRate.Location = new System.Drawing.Point(314, 34);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(58, 20);
            this.txtRate.TabIndex = 12;
            // 
            // txtFlowingPressure
            // 
            this.txtFlowingPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "FlowingPressure.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
            this.txtFlowingPressure.Location = new System.Drawing.Point(314, 60);
            this.txtFlowingPressure.Name = "txtFlowingPressure";
            this.txtFlowingPressure.Size = new System.Drawing.Size(58, 20);
            this.txtFlowingPressure.TabIndex = 13;
            // 
            // txtFinalBuildUpPressure
            // 
            this.txtFinalBuildUpPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "FinalBuildUpPressure.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
            this.txtFinalBuildUpPressure.Location = new System.Drawing.Point(314, 86);
            this.txtFinalBuildUpPressure.Name = "txtFinalBuildUpPressure";
            this.txtFinalBuildUpPressure.Size = new System.Drawing.Size(58, 20);
            this.txtFinalBuildUpPressure.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(194, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Drawdown Pressure";
            // 
            // txtDrawdownPressure
            // 
            this.txtDrawdownPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "DrawdownPressure.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N3"));
            this.txtDrawdownPressure.Location = new System.Drawing.Point(314, 112);
            this.txtDrawdownPressure.Name = "txtDrawdownPressure";
            this.txtDrawdownPressure.Size = new System.Drawing.Size(58, 20);
            this.txtDrawdownPressure.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(408, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Shape Factor";
            // 
            // txtShapeFactor
            // 
            this.txtShapeFactor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "ShapeFactor.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
            this.txtShapeFactor.Location = new System.Drawing.Point(508, 34);
            this.txtShapeFactor.Name = "txtShapeFactor";
            this.txtShapeFactor.Size = new System.Drawing.Size(58, 20);
            this.txtShapeFactor.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(408, 63);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Viscosity";
            // 
            // txtViscosity
            // 
            this.txtViscosity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "DrawdownViscosity.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
            this.txtViscosity.Location = new System.Drawing.Point(508, 60);
            this.txtViscosity.Name = "txtViscosity";
            this.txtViscosity.Size = new System.Drawing.Size(58, 20);
            this.txtViscosity.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(408, 89);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Probe Radius";
            // 
            // txtProbeRadius
            // 
            this.txtProbeRadius.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "ProbeRadius.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N2"));
            this.txtProbeRadius.Location = new System.Drawing.Point(508, 86);
            this.txtProbeRadius.Name = "txtProbeRadius";
            this.txtProbeRadius.Size = new System.Drawing.Size(58, 20);
            this.txtProbeRadius.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(408, 115);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Probe Radius Mult.";
            // 
            // txtProbeRadiusMultiplier
            // 
            this.txtProbeRadiusMultiplier.AcceptsReturn = true;
            this.txtProbeRadiusMultiplier.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "ProbeRadiusMultiplier.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N2"));
            this.txtProbeRadiusMultiplier.Location = new System.Drawing.Point(508, 112);
            this.txtProbeRadiusMultiplier.Name = "txtProbeRadiusMultiplier";
            this.txtProbeRadiusMultiplier.Size = new System.Drawing.Size(58, 20);
            this.txtProbeRadiusMultiplier.TabIndex = 24;
            // 
            // txtEffectiveProbeRadius
            // 
            this.txtEffectiveProbeRadius.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "EffectiveProbeRadius.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
            this.txtEffectiveProbeRadius.Location = new System.Drawing.Point(743, 34);
            this.txtEffectiveProbeRadius.Name = "txtEffectiveProbeRadius";
            this.txtEffectiveProbeRadius.Size = new System.Drawing.Size(58, 20);
            this.txtEffectiveProbeRadius.TabIndex = 25;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(625, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 13);
            this.label12.TabIndex = 26;
            this.label12.Text = "Effective Probe Radius";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(625, 63);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(102, 13);
            this.label13.TabIndex = 27;
            this.label13.Text = "Drawdown Perm.";
            // 
            // txtDrawdownPerm
            // 
            this.txtDrawdownPerm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "DrawdownPermeability.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
            this.txtDrawdownPerm.Location = new System.Drawing.Point(743, 60);
            this.txtDrawdownPerm.Name = "txtDrawdownPerm";
            this.txtDrawdownPerm.Size = new System.Drawing.Size(58, 20);
            this.txtDrawdownPerm.TabIndex = 28;
            // 
            // txtDrawdownMobility
            // 
            this.txtDrawdownMobility.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "DrawdownMobility.DisplayValue", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "double.NaN", "N3"));
            this.txtDrawdownMobility.Location = new System.Drawing.Point(743, 86);
            this.txtDrawdownMobility.Name = "txtDrawdownMobility";
            this.txtDrawdownMobility.Size = new System.Drawing.Size(58, 20);
            this.txtDrawdownMobility.TabIndex = 29;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(625, 89);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(113, 13);
            this.label14.TabIndex = 30;
            this.label14.Text = "Drawdown Mobility";
            // 
            // lblUnitVolume
            // 
            this.lblUnitVolume.AutoSize = true;
            this.lblUnitVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "VolumeUnits.Symbol", true));
            this.lblUnitVolume.Location = new System.Drawing.Point(164, 37);
            this.lblUnitVolume.Name = "lblUnitVolume";
            this.lblUnitVolume.Size = new System.Drawing.Size(24, 13);
            this.lblUnitVolume.TabIndex = 31;
            this.lblUnitVolume.Text = "unit";
            // 
            // lblUnitDDStart
            // 
            this.lblUnitDDStart.AutoSize = true;
            this.lblUnitDDStart.Location = new System.Drawing.Point(164, 63);
            this.lblUnitDDStart.Name = "lblUnitDDStart";
            this.lblUnitDDStart.Size = new System.Drawing.Size(24, 13);
            this.lblUnitDDStart.TabIndex = 32;
            this.lblUnitDDStart.Text = "unit";
            // 
            // lblUnitDDEnd
            // 
            this.lblUnitDDEnd.AutoSize = true;
            this.lblUnitDDEnd.Location = new System.Drawing.Point(164, 89);
            this.lblUnitDDEnd.Name = "lblUnitDDEnd";
            this.lblUnitDDEnd.Size = new System.Drawing.Size(24, 13);
            this.lblUnitDDEnd.TabIndex = 33;
            this.lblUnitDDEnd.Text = "unit";
            // 
            // lblUnitDeltaTime
            // 
            this.lblUnitDeltaTime.AutoSize = true;
            this.lblUnitDeltaTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "DeltaTime.DisplayUnit.Symbol", true));
            this.lblUnitDeltaTime.Location = new System.Drawing.Point(164, 115);
            this.lblUnitDeltaTime.Name = "lblUnitDeltaTime";
            this.lblUnitDeltaTime.Size = new System.Drawing.Size(24, 13);
            this.lblUnitDeltaTime.TabIndex = 34;
            this.lblUnitDeltaTime.Text = "unit";
            // 
            // lblUnitFlowrate
            // 
            this.lblUnitFlowrate.AutoSize = true;
            this.lblUnitFlowrate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "FlowrateUnits.Symbol", true));
            this.lblUnitFlowrate.Location = new System.Drawing.Point(378, 37);
            this.lblUnitFlowrate.Name = "lblUnitFlowrate";
            this.lblUnitFlowrate.Size = new System.Drawing.Size(24, 13);
            this.lblUnitFlowrate.TabIndex = 35;
            this.lblUnitFlowrate.Text = "unit";
            // 
            // lblUnitFlowingPressure
            // 
            this.lblUnitFlowingPressure.AutoSize = true;
            this.lblUnitFlowingPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "PressureUnits.Symbol", true));
            this.lblUnitFlowingPressure.Location = new System.Drawing.Point(378, 63);
            this.lblUnitFlowingPressure.Name = "lblUnitFlowingPressure";
            this.lblUnitFlowingPressure.Size = new System.Drawing.Size(24, 13);
            this.lblUnitFlowingPressure.TabIndex = 36;
            this.lblUnitFlowingPressure.Text = "unit";
            // 
            // lblUnitFinalBuildup
            // 
            this.lblUnitFinalBuildup.AutoSize = true;
            this.lblUnitFinalBuildup.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "PressureUnits.Symbol", true));
            this.lblUnitFinalBuildup.Location = new System.Drawing.Point(378, 89);
            this.lblUnitFinalBuildup.Name = "lblUnitFinalBuildup";
            this.lblUnitFinalBuildup.Size = new System.Drawing.Size(24, 13);
            this.lblUnitFinalBuildup.TabIndex = 37;
            this.lblUnitFinalBuildup.Text = "unit";
            // 
            // lblUnitDDPressure
            // 
            this.lblUnitDDPressure.AutoSize = true;
            this.lblUnitDDPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "PressureUnits.Symbol", true));
            this.lblUnitDDPressure.Location = new System.Drawing.Point(378, 115);
            this.lblUnitDDPressure.Name = "lblUnitDDPressure";
            this.lblUnitDDPressure.Size = new System.Drawing.Size(24, 13);
            this.lblUnitDDPressure.TabIndex = 38;
            this.lblUnitDDPressure.Text = "unit";
            // 
            // lblUnitViscosity
            // 
            this.lblUnitViscosity.AutoSize = true;
            this.lblUnitViscosity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "ViscosityUnits.Symbol", true));
            this.lblUnitViscosity.Location = new System.Drawing.Point(573, 63);
            this.lblUnitViscosity.Name = "lblUnitViscosity";
            this.lblUnitViscosity.Size = new System.Drawing.Size(24, 13);
            this.lblUnitViscosity.TabIndex = 39;
            this.lblUnitViscosity.Text = "unit";
            this.lblUnitViscosity.TextChanged += new System.EventHandler(this.MobilityUnit_TextChanged);
            // 
            // lblUnitEffectiveProbeRadius
            // 
            this.lblUnitEffectiveProbeRadius.AutoSize = true;
            this.lblUnitEffectiveProbeRadius.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "ProbeRadiusUnits.Symbol", true));
            this.lblUnitEffectiveProbeRadius.Location = new System.Drawing.Point(807, 37);
            this.lblUnitEffectiveProbeRadius.Name = "lblUnitEffectiveProbeRadius";
            this.lblUnitEffectiveProbeRadius.Size = new System.Drawing.Size(24, 13);
            this.lblUnitEffectiveProbeRadius.TabIndex = 40;
            this.lblUnitEffectiveProbeRadius.Text = "unit";
            // 
            // lblUnitPerm
            // 
            this.lblUnitPerm.AutoSize = true;
            this.lblUnitPerm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "PermeabilityUnits.Symbol", true));
            this.lblUnitPerm.Location = new System.Drawing.Point(807, 63);
            this.lblUnitPerm.Name = "lblUnitPerm";
            this.lblUnitPerm.Size = new System.Drawing.Size(24, 13);
            this.lblUnitPerm.TabIndex = 41;
            this.lblUnitPerm.Text = "unit";
            this.lblUnitPerm.TextChanged += new System.EventHandler(this.MobilityUnit_TextChanged);
            // 
            // lblUnitMobility
            // 
            this.lblUnitMobility.AutoSize = true;
            this.lblUnitMobility.Location = new System.Drawing.Point(807, 89);
            this.lblUnitMobility.Name = "lblUnitMobility";
            this.lblUnitMobility.Size = new System.Drawing.Size(24, 13);
            this.lblUnitMobility.TabIndex = 42;
            this.lblUnitMobility.Text = "unit";
            // 
            // lblUnitProbeRadius
            // 
            this.lblUnitProbeRadius.AutoSize = true;
            this.lblUnitProbeRadius.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.userPreferencesBindingSource, "ProbeRadiusUnits.Symbol", true));
            this.lblUnitProbeRadius.Location = new System.Drawing.Point(573, 89);
            this.lblUnitProbeRadius.Name = "lblUnitProbeRadius";
            this.lblUnitProbeRadius.Size = new System.Drawing.Size(24, 13);
            this.lblUnitProbeRadius.TabIndex = 43;
            this.lblUnitProbeRadius.Text = "unit";
            // 
            // DrawdownAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUnitProbeRadius);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtDrawdownPerm);
            this.Controls.Add(this.lblUnitMobility);
            this.Controls.Add(this.txtDrawdownMobility);
            this.Controls.Add(this.lblUnitEffectiveProbeRadius);
            this.Controls.Add(this.lblUnitPerm);
            this.Controls.Add(this.lblUnitViscosity);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lblUnitDDPressure);
            this.Controls.Add(this.lblUnitFinalBuildup);
            this.Controls.Add(this.lblUnitFlowingPressure);
            this.Controls.Add(this.lblUnitFlowrate);
            this.Controls.Add(this.lblUnitDeltaTime);
            this.Controls.Add(this.lblUnitDDEnd);
            this.Controls.Add(this.lblUnitDDStart);
            this.Controls.Add(this.lblUnitVolume);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtEffectiveProbeRadius);
            this.Controls.Add(this.txtProbeRadiusMultiplier);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtProbeRadius);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtViscosity);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtShapeFactor);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtDrawdownPressure);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFinalBuildUpPressure);
            this.Controls.Add(this.txtFlowingPressure);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.txtDrawdownTime);
            this.Controls.Add(this.txtDrawdownEnd);
            this.Controls.Add(this.txtDrawdownStart);
            this.Controls.Add(this.txtVolume);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "DrawdownAnalysis";
            this.Size = new System.Drawing.Size(895, 139);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txtVolume, 0);
            this.Controls.SetChildIndex(this.txtDrawdownStart, 0);
            this.Controls.SetChildIndex(this.txtDrawdownEnd, 0);
            this.Controls.SetChildIndex(this.txtDrawdownTime, 0);
            this.Controls.SetChildIndex(this.txtRate, 0);
            this.Controls.SetChildIndex(this.txtFlowingPressure, 0);
            this.Controls.SetChildIndex(this.txtFinalBuildUpPressure, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtDrawdownPressure, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.txtShapeFactor, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.txtViscosity, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.txtProbeRadius, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.txtProbeRadiusMultiplier, 0);
            this.Controls.SetChildIndex(this.txtEffectiveProbeRadius, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.lblUnitVolume, 0);
            this.Controls.SetChildIndex(this.lblUnitDDStart, 0);
            this.Controls.SetChildIndex(this.lblUnitDDEnd, 0);
            this.Controls.SetChildIndex(this.lblUnitDeltaTime, 0);
            this.Controls.SetChildIndex(this.lblUnitFlowrate, 0);
            this.Controls.SetChildIndex(this.lblUnitFlowingPressure, 0);
            this.Controls.SetChildIndex(this.lblUnitFinalBuildup, 0);
            this.Controls.SetChildIndex(this.lblUnitDDPressure, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.lblUnitViscosity, 0);
            this.Controls.SetChildIndex(this.lblUnitPerm, 0);
            this.Controls.SetChildIndex(this.lblUnitEffectiveProbeRadius, 0);
            this.Controls.SetChildIndex(this.txtDrawdownMobility, 0);
            this.Controls.SetChildIndex(this.lblUnitMobility, 0);
            this.Controls.SetChildIndex(this.txtDrawdownPerm, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.lblUnitProbeRadius, 0);
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPreferencesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
