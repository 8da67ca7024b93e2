    /*
     * Keeps temperature, salinity and water resistivity consistent on a small dialog. The fields
     * hold the stored values, and the boxes show them in SI or imperial form. The constructor
     * fills the labels and then the boxes. After that, when focus leaves an edited box, its text
     * is read and passed to FileIO.CheckVal together with the label's unit, the stored unit and
     * the bounds. An accepted value is stored, and WaterRes or Salinity recomputes the dependent
     * value through the Water object and rewrites all three boxes through LoadData. The radio
     * buttons only rerun LoadUnits and LoadData, so switching systems never changes the stored
     * values.
     */
    using System;
    using System.Windows.Forms;
    using FENVITEC.IP.LowPermTools;
    using FENVITEC.IP.Resources;

    namespace FENVITEC.IP.UnconventionalResources.UCReservoirs
    {
        // the class, not the namespace FENVITEC.IP.Units
        using Units = FENVITEC.IP.LowPermTools.Units;
        /// <summary>
        /// Dialog linking temperature, salinity and water resistivity. Editing temperature or
        /// salinity recomputes resistivity. Editing resistivity recomputes salinity.
        /// </summary>
        public class frmResist : Form
        {
            /// <summary>
            /// The fields hold the stored values in TempUnit, SalUnit and RwUnit. Only the text
            /// boxes change with the unit system.
            /// </summary>
            private double temp = 25.0;
            /// <summary>
            /// Left at zero, so the lowest accepted temperature is 0 until TempMin is set.
            /// </summary>
            private double tempMin;
            /// <summary>
            /// Stored unit for Temp. In SI mode LoadUnits copies it onto the temperature label, and
            /// the Leave handler passes it to CheckVal as the unit to store.
            /// </summary>
            private string tempUnit = "C";
            /// <summary>
            /// Each Min/Max pair goes unchanged to CheckVal, together with the matching label unit
            /// and stored unit, when its box loses focus.
            /// </summary>
            private double tempMax = 300.0;
            /// <summary>
            /// With these defaults the boxes first show "25000" for salinity and "0.24185" for
            /// resistivity, because LoadData formats them with F0 and F5.
            /// </summary>
            private double sal = 25000.0;
            private string salUnit = "ppm";
            private double salMin = 10.0;
            private double salMax = 250000.0;
            private double rw = 0.24185;
            private string rwUnit = "ohmm";
            private double rwMin = 0.01;
            private double rwMax = 467.0;
            /// <summary>
            /// 0 for SI and 1 for imperial, set by the radio button handlers.
            /// </summary>
            private int unitSys;

            /// <summary>
            /// Supplies Rw(temp, sal) and Sal(temp, rw). Both are called with the values exactly as
            /// stored in the fields.
            /// </summary>
            private Water w = new Water();
            /// <summary>
            /// Converter used for the imperial temperature display and for restoring a rejected
            /// entry in any of the three boxes.
            /// </summary>
            private Units u = new Units();
            private ReadForm rf = new ReadForm();
            
            #region constructor
            public frmResist()
            {
                // Must run first, because every later line in the constructor uses controls that
                // it creates.
                InitializeComponent();
                this.Icon = (System.Drawing.Icon) IpResources.ApplicationIcon;
                
                this.StartPosition = FormStartPosition.WindowsDefaultLocation;
                
                ToolTip ttTemp = new ToolTip();
                ttTemp.SetToolTip(this.txtTemp, "Water Temperature");
                
                ToolTip ttSal = new ToolTip();
                ttSal.SetToolTip(this.txtSal, "Water Salinity");
                
                ToolTip ttRes = new ToolTip();
                ttRes.SetToolTip(this.txtRes, "Water Resistivity at Temperature");
				
                // Labels must be set before the user edits anything, because the edit handlers
                // pass the label text as the unit of the typed value.
                this.LoadUnits();  
                this.LoadData();
            }
            #endregion
            
            #region public properties
            /// <summary>
            /// None of these setters validates or refreshes anything. New values show in the boxes
            /// only when LoadData next runs: on a unit switch or after an accepted edit. New bounds
            /// take effect at the next CheckVal call.
            /// </summary>
            public double Temp
            {
                set { this.temp = value; }
                get { return this.temp; }
            }
			
            public string TempUnit
            {
                set { this.tempUnit = value; }
                get { return this.tempUnit; }
            }
			
            public double TempMin
            {
                set { this.tempMin = value; }
                get { return this.tempMin; }
            }

            public double TempMax
            {
                set { this.tempMax = value; }
                get { return this.tempMax; }
            }
			
            public double Sal
            {
                set { this.sal = value; }
                get { return this.sal; }
            }
			
            public string SalUnit
            {
                set { this.salUnit = value; }
                get { return this.salUnit; }
            }

            public double SalMin
            {
                set { this.salMin = value; }
                get { return this.salMin; }
            }
 

            public double SalMax
            {
                set { this.salMax = value; }
                get { return this.salMax; }
            }
			
            public double Rw
            {
                set { this.rw = value; }
                get { return this.rw; }
            }
			
            public string RwUnit
            {
                set { this.rwUnit = value; }
                get { return this.rwUnit; }
            }

            
            public double RwMin
            {
                set { this.rwMin = value; }
                get { return this.rwMin; }
            }

            public double RwMax
            {
                set { this.rwMax = value; }
                get { return this.rwMax; }
            }
			
            /// <summary>
            /// The display reads rbOFUnit.Checked, not this value. Setting UnitSys from outside
            /// therefore changes neither the labels nor the boxes.
            /// </summary>
            public int UnitSys
            {
                set { this.unitSys = value; }
                get { return this.unitSys; }
            }
            #endregion
			
            #region protected methods
            /// <summary>
            /// The labels copy TempUnit, SalUnit and RwUnit as they are at the time of the call.
            /// Changing those properties later needs another LoadUnits call before the labels
            /// follow.
            /// </summary>
            private void LoadUnits()
            {
                // Imperial changes only the temperature label. Salinity and resistivity show the
                // same units in both systems.
                if (rbOFUnit.Checked)
                {
                    this.lbTemp.Text = "F";
                    this.lbSal.Text = this.SalUnit;
                    this.lbRes.Text = this.RwUnit;
                }
                else
                {
                    this.lbTemp.Text = this.TempUnit;
                    this.lbSal.Text = this.SalUnit;
                    this.lbRes.Text = this.RwUnit;
                }  
            }
			
            /// <summary>
            /// Overwrites all three boxes from the fields, so any unaccepted text in a box is
            /// replaced. ToString uses the current culture, so the decimal separator follows the
            /// system settings.
            /// </summary>
            private void LoadData()
            {
                if (rbOFUnit.Checked)
                {
                    // Temp is treated as Celsius here, so the imperial display converts it. For
                    // example, 25.00 shows as 77.00.
                    this.txtTemp.Text = u.UconvertNU(this.Temp,"C", "F").ToString("F2");
                    // Salinity shows as a whole number and resistivity with five decimals in both
                    // systems.
                    this.txtSal.Text = this.Sal.ToString("F0");
                    this.txtRes.Text = this.Rw.ToString("F5");	
                }
                else
                {
                    // Temp is shown as stored, which matches the label only because LoadUnits gave
                    // that label TempUnit.
                    this.txtTemp.Text = this.Temp.ToString("F2");
                    this.txtSal.Text = this.Sal.ToString("F0");
                    this.txtRes.Text = this.Rw.ToString("F5");	
                }
            }
			
            /// <summary>
            /// Recomputes resistivity from the current temperature and salinity, then refreshes all
            /// three boxes.
            /// </summary>
            public void WaterRes()
            {
                // Temp and Sal are passed in their stored units, C and ppm by default. The new Rw
                // is written to the field before LoadData, so the refresh shows it.
                this.Rw = this.w.Rw(this.Temp,this.Sal);
                this.LoadData();
            }
			
            /// <summary>
            /// Recomputes salinity from the current temperature and resistivity. Used when
            /// resistivity is the edited value.
            /// </summary>
            public void Salinity()
            {
                // The new Sal replaces the old one before the refresh. For example, a resistivity
                // typed as 0.3 reappears as "0.30000".
                this.Sal = this.w.Sal(this.Temp,this.Rw);
                this.LoadData();
            }
            #endregion
			
            #region event methods
            private void rbSIUnit_CheckedChanged(object sender, System.EventArgs e)
            {
                // Switching systems raises CheckedChanged on both buttons. Either branch refreshes
                // labels and boxes, so the display comes out the same whichever handler runs last.
                if (rbSIUnit.Checked)
                {
                    // UnitSys is written only in the checked branch. The unchecked event therefore
                    // never overwrites the value set by the other button's handler.
                    this.UnitSys = 0;
                    this.LoadUnits();
                    this.LoadData();
                }
                else
                {
                    this.LoadUnits();
                    this.LoadData();
                }  
            }
			
            /// <summary>
            /// Mirror of rbSIUnit_CheckedChanged, writing 1 instead of 0.
            /// </summary>
            private void rbOFUnit_CheckedChanged(object sender, System.EventArgs e)
            {
                if (rbOFUnit.Checked)
                {
                    this.UnitSys = 1;
                    this.LoadUnits();
                    this.LoadData();
                }
                else
                {
                    this.LoadUnits();
                    this.LoadData();
                }
            }
			
            private void txt_Temp_Leave(object sender, System.EventArgs e)
            {
                // Nothing is recomputed when focus leaves a box the user did not edit.
                if (this.txtTemp.Modified)
                {
                    // In imperial mode lbTemp reads "F" while TempUnit stays "C". A typed 212
                    // therefore reaches CheckVal as an "F" value with "C" as the unit to store.
                    double val = FileIO.ReadVal(txtTemp.Text);
                    // The label text gives the unit typed in, and TempUnit gives the unit to
                    // store. The result is checked against TempMin and TempMax.
                    double val2 = FileIO.CheckVal(val, this.lbTemp.Text,
                        this.TempUnit, this.TempMin, this.TempMax);
                    // If the entry is unreadable or rejected, the stored temperature is written
                    // back in the shown unit. Temp and Rw stay unchanged.
                    if (MathFns.IsValueNull(val) || MathFns.IsValueNull(val2))
                    {
                        // rtn[1] holds the converted number.
                        object[] rtn = u.Uconvert(this.Temp,this.TempUnit,this.lbTemp.Text);
                        // The restored text uses two decimals with imperial units and one with SI.
                        // If rtn[1] is 25, SI shows "25.0" and imperial shows "25.00".
                        if (rbOFUnit.Checked)
                            txtTemp.Text = System.Convert.ToDouble(rtn[1]).ToString("F2");
                        else
                            txtTemp.Text = System.Convert.ToDouble(rtn[1]).ToString("F1");
                    }
                    else
                    {
                        // The stored value is val2, the result from CheckVal, not the raw val that
                        // was parsed from the text.
                        this.Temp = val2;
                        // A new temperature keeps salinity fixed and recomputes resistivity.
                        this.WaterRes();
                    }
                }
            }
			
            /// <summary>
            /// Same steps as the temperature handler, using salinity's label, stored unit and
            /// bounds.
            /// </summary>
            private void txtSal_Leave(object sender, System.EventArgs e)
            {
                if (this.txtSal.Modified)
                {
                    double val = FileIO.ReadVal(txtSal.Text);
                    double val2 = FileIO.CheckVal(val,this.lbSal.Text,
                        this.SalUnit, this.SalMin, this.SalMax);
                    if (MathFns.IsValueNull(val) || MathFns.IsValueNull(val2))
                    {
                        // The restore step matches the temperature case, including the two-decimal
                        // or one-decimal choice by unit system.
                        object[] rtn = u.Uconvert(this.Sal, this.SalUnit, this.lbSal.Text);
                        if (rbOFUnit.Checked)
                            txtSal.Text = System.Convert.ToDouble(rtn[1]).ToString("F2");
                        else
                            txtSal.Text = System.Convert.ToDouble(rtn[1]).ToString("F1");
                    }
                    else
                    {
                        this.Sal = val2;
                        // A new salinity recomputes resistivity at the current temperature.
                        this.WaterRes();
                    }
                }
            }
			
            /// <summary>
            /// Same read, check and restore pattern as the other two boxes. An accepted resistivity
            /// calls Salinity rather than WaterRes, so temperature and resistivity are kept and
            /// salinity is derived.
            /// </summary>
            private void txtRes_Leave(object sender, System.EventArgs e)
            {
                if (txtRes.Modified)
                {
                    double val = FileIO.ReadVal(txtRes.Text);
                    double val2 = FileIO.CheckVal(val,this.lbRes.Text,
                        this.RwUnit, this.RwMin, this.RwMax);
                    if (MathFns.IsValueNull(val) || MathFns.IsValueNull(val2))
                    {
                        object[] rtn = u.Uconvert(this.Rw, this.RwUnit, this.lbRes.Text);
                        if (rbOFUnit.Checked)
                            txtRes.Text = System.Convert.ToDouble(rtn[1]).ToString("F2");
                        else
                            txtRes.Text = System.Convert.ToDouble(rtn[1]).ToString("F1");
                    }
                    else
                    {
                        this.Rw = val2;
                        // A resistivity edit recomputes salinity instead, so all three values stay
                        // consistent.
                        this.Salinity();
                    }
                }
            }
			
            private void bnClose_Click(object sender, System.EventArgs e)
            {
            }
            #endregion
			
            #region Components
            private System.ComponentModel.IContainer components;
            private System.Windows.Forms.RadioButton rbOFUnit;
            private System.Windows.Forms.RadioButton rbSIUnit;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.Label label2;
            private System.Windows.Forms.Label label3;
            private System.Windows.Forms.Label lbTemp;
            private System.Windows.Forms.Label lbSal;
            private System.Windows.Forms.Label lbRes;
            private System.Windows.Forms.TextBox txtTemp;
            private System.Windows.Forms.TextBox txtSal;
            private System.Windows.Forms.TextBox txtRes;
            private System.Windows.Forms.Button bnClose;
			
            /// <summary>
            /// Disposes components only on an explicit dispose. base.Dispose runs in both cases.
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
            /// rbSIUnit.Checked is set before its CheckedChanged handler is attached, so no handler
            /// runs here and the form starts in SI mode. The constructor's LoadUnits and LoadData
            /// calls do the first fill.
            /// </summary>
            private void InitializeComponent()
            {
                this.rbOFUnit = new System.Windows.Forms.RadioButton();
                this.rbSIUnit = new System.Windows.Forms.RadioButton();
                this.label1 = new System.Windows.Forms.Label();
                this.label2 = new System.Windows.Forms.Label();
                this.label3 = new System.Windows.Forms.Label();
                this.lbTemp = new System.Windows.Forms.Label();
                this.lbSal = new System.Windows.Forms.Label();
                this.lbRes = new System.Windows.Forms.Label();
                this.txtTemp = new System.Windows.Forms.TextBox();
                this.txtSal = new System.Windows.Forms.TextBox();
                this.txtRes = new System.Windows.Forms.TextBox();
                this.bnClose = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // rbOFUnit
                // 
                this.rbOFUnit.AutoSize = true;
                this.rbOFUnit.Location = new System.Drawing.Point(112, 12);
                this.rbOFUnit.Name = "rbOFUnit";
                this.rbOFUnit.Size = new System.Drawing.Size(88, 17);
                this.rbOFUnit.TabIndex = 2;
                this.rbOFUnit.TabStop = true;
                this.rbOFUnit.Text = "&Imperial Units";
                this.rbOFUnit.UseVisualStyleBackColor = true;
                this.rbOFUnit.CheckedChanged += new System.EventHandler(this.rbOFUnit_CheckedChanged);
                // 
                // rbSIUnit
                // 
                this.rbSIUnit.AutoSize = true;
                this.rbSIUnit.Checked = true;
                this.rbSIUnit.Location = new System.Drawing.Point(15, 12);
                this.rbSIUnit.Name = "rbSIUnit";
                this.rbSIUnit.Size = new System.Drawing.Size(62, 17);
                this.rbSIUnit.TabIndex = 1;
                this.rbSIUnit.TabStop = true;
                this.rbSIUnit.Text = "&SI Units";
                this.rbSIUnit.UseVisualStyleBackColor = true;
                this.rbSIUnit.CheckedChanged += new System.EventHandler(this.rbSIUnit_CheckedChanged);
                // 
                // label1
                // 
                this.label1.AutoSize = true;
                this.label1.Location = new System.Drawing.Point(15, 49);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(67, 13);
                this.label1.TabIndex = 5;
                this.label1.Text = "Temperature";
                // 
                // label2
                // 
                this.label2.AutoSize = true;
                this.label2.Location = new System.Drawing.Point(15, 75);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(40, 13);
                this.label2.TabIndex = 6;
                this.label2.Text = "Salinity";
                // 
                // label3
                // 
                this.label3.AutoSize = true;
                this.label3.Location = new System.Drawing.Point(15, 101);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(54, 13);
                this.label3.TabIndex = 7;
                this.label3.Text = "Resistivity";
                // 
                // lbTemp
                // 
                this.lbTemp.AutoSize = true;
                this.lbTemp.Location = new System.Drawing.Point(109, 49);
                this.lbTemp.Name = "lbTemp";
                this.lbTemp.Size = new System.Drawing.Size(42, 13);
                this.lbTemp.TabIndex = 8;
                this.lbTemp.Text = "lbTemp";
                // 
                // lbSal
                // 
                this.lbSal.AutoSize = true;
                this.lbSal.Location = new System.Drawing.Point(109, 75);
                this.lbSal.Name = "lbSal";
                this.lbSal.Size = new System.Drawing.Size(30, 13);
                this.lbSal.TabIndex = 9;
                this.lbSal.Text = "lbSal";
                // 
                // lbRes
                // 
                this.lbRes.AutoSize = true;
                this.lbRes.Location = new System.Drawing.Point(109, 101);
                this.lbRes.Name = "lbRes";
                this.lbRes.Size = new System.Drawing.Size(34, 13);
                this.lbRes.TabIndex = 10;
                this.lbRes.Text = "lbRes";
                // 
                // txtTemp
                // 
                this.txtTemp.Location = new System.Drawing.Point(177, 47);
                this.txtTemp.Name = "txtTemp";
                this.txtTemp.Size = new System.Drawing.Size(65, 20);
                this.txtTemp.TabIndex = 3;
                this.txtTemp.Leave += new System.EventHandler(this.txt_Temp_Leave);
                // 
                // txtSal
                // 
                this.txtSal.Location = new System.Drawing.Point(177, 73);
                this.txtSal.Name = "txtSal";
                this.txtSal.Size = new System.Drawing.Size(65, 20);
                this.txtSal.TabIndex = 4;
                this.txtSal.Leave += new System.EventHandler(this.txtSal_Leave);
                // 
                // txtRes
                // 
                this.txtRes.Location = new System.Drawing.Point(177, 99);
                this.txtRes.Name = "txtRes";
                this.txtRes.Size = new System.Drawing.Size(65, 20);
                this.txtRes.TabIndex = 5;
                this.txtRes.Leave += new System.EventHandler(this.txtRes_Leave);
                // 
                // bnClose
                // 
                this.bnClose.Location = new System.Drawing.Point(103, 127);
                this.bnClose.Name = "bnClose";
                this.bnClose.Size = new System.Drawing.Size(84, 25);
                this.bnClose.TabIndex = 11;
                this.bnClose.Text = "Close";
                this.bnClose.UseVisualStyleBackColor = true;
                this.bnClose.Visible = false;
                this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
                // 
                // frmResist
                // 
                this.AcceptButton = this.bnClose;
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(290, 162);
                this.Controls.Add(this.bnClose);
                this.Controls.Add(this.txtRes);
                this.Controls.Add(this.txtSal);
                this.Controls.Add(this.txtTemp);
                this.Controls.Add(this.lbRes);
                this.Controls.Add(this.lbSal);
                this.Controls.Add(this.lbTemp);
                this.Controls.Add(this.label3);
                this.Controls.Add(this.label2);
                this.Controls.Add(this.label1);
                this.Controls.Add(this.rbOFUnit);
                this.Controls.Add(this.rbSIUnit);
                this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.Name = "frmResist";
                this.Text = "Salinity Resistivity Conversion";
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            #endregion
        }
    }
