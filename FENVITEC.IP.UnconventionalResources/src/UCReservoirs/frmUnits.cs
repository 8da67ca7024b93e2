    /*
     * Converts a number between two unit strings that the user types, in either direction, through
     * Units.Uconvert. Every keystroke copies the trimmed unit text into Unit1 or Unit2. A number
     * reaches Value1 or Value2 only when its box loses focus, or for side 1 also when the 1-to-2
     * button runs. A successful conversion writes both the number and the returned unit string
     * into the target side's boxes. Writing that unit box raises TextChanged, which updates the
     * target unit field as well.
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
        /// Converts a number between two typed unit strings, in either direction, through
        /// Units.Uconvert.
        /// </summary>
        public class frmUnits : Form
        {
            /// <summary>
            /// Both values start at 0. A conversion run before any readable number is entered
            /// therefore converts zero.
            /// </summary>
            private double value1;
            private double value2;
            /// <summary>
            /// Single converter shared by both directions.
            /// </summary>
            private Units un = new Units();
            private ReadForm rf = new ReadForm();
            /// <summary>
            /// Empty until the user types a unit.
            /// </summary>
            private string unit1 = "";
            private string unit2 = "";

            #region constructor
            public frmUnits()
            {
                InitializeComponent();
                this.Icon = (System.Drawing.Icon) IpResources.ApplicationIcon;
				
                ToolTip ttval1 = new ToolTip();
                ttval1.SetToolTip(this.txtVal1, "Numeric value for unit 1");
				
                ttval1.SetToolTip(this.txtUnit1, "Unit string for value 1");

                ttval1.SetToolTip(this.txtVal2, "Numeric value for unit 2");
				
                ttval1.SetToolTip(this.txtUnit2, "Unit string for value 2");
				
            }
            #endregion
            
            #region public properties
            /// <summary>
            /// The setters do not touch the text boxes. Conversions read these fields, so a value
            /// set here is used even though the boxes may still show other text.
            /// </summary>
            public string Unit1
            {
                set { this.unit1 = value; }
                get { return this.unit1; }
            }

            public double Value1
            {
                set { this.value1 = value; }
                get { return this.value1; }
            }
			
            public string Unit2
            {
                set { this.unit2 = value; }
                get { return this.unit2; }
            }
			
            public double Value2
            {
                set { this.value2 = value; }
                get { return this.value2; }
            }
            #endregion

            #region Ip UI Methods
            /// <summary>
            /// Runs on every edit and also when bt2to1 writes txtUnit1, so Unit1 always matches the
            /// trimmed box text.
            /// </summary>
            private void txtUnit1_TextChanged(object sender, System.EventArgs e)
            {
                // Trimmed so surrounding spaces do not reach the conversion.
                this.Unit1 = this.txtUnit1.Text.ToString().Trim();
            }

            /// <summary>
            /// Value1 updates only
            /// when focus leaves the box or a 1 to 2 conversion starts. An unreadable entry keeps the previous Value1.
            /// </summary>
            private void txtVal1_Leave(object sender, System.EventArgs e)
            {
                double val = FileIO.ReadVal(txtVal1.Text);
                if (!MathFns.IsValueNull(val))
                {
                    this.Value1 = val;
                }
            }
			
            private void txtUnit2_TextChanged(object sender, System.EventArgs e)
            {
                this.Unit2 = this.txtUnit2.Text.ToString().Trim();
            }

            /// <summary>
            /// Mirror of txtVal1_Leave for Value2. bt2to1 converts whatever Value2 holds, whether
            /// it was set here, by bt1to2 or through the property.
            /// </summary>
            private void txtVal2_Leave(object sender, System.EventArgs e)
            {
                double val = FileIO.ReadVal(txtVal2.Text);
                if (!MathFns.IsValueNull(val))
                {
                    this.Value2 = val;
                }
            }

            /// <summary>
            /// Calling txtVal1_Leave first makes a freshly typed value count even when Enter
            /// triggers this button as the AcceptButton and focus never left txtVal1.
            /// </summary>
            private void bt1to2_Click(object sender, System.EventArgs e)
            {
                // rtn[0] is the unit string and rtn[1] the number. A null unit means the
                // conversion did not succeed.
                txtVal1_Leave(sender, e);
                // Value1 is read as a Unit1 quantity and converted into Unit2.
                object[] rtn = un.Uconvert(this.Value1,this.Unit1,this.Unit2);
                if ((string)rtn[0] != null)
                {
                    this.Value2 = (double) rtn[1];
                    // Writing the returned unit raises TextChanged, which also updates Unit2.
                    txtUnit2.Text = (string) rtn[0];
                    // Twelve significant digits. For example, 1/3 shows as 0.333333333333.
                    txtVal2.Text = this.Value2.ToString("G12");
                }
                else
                {
                    // On failure only the box is cleared. Value2 keeps its earlier number.
                    txtVal2.Text = "";
                }
            }
			
            /// <summary>
            /// Unlike bt1to2, this handler does not re-read txtVal2 before converting.
            /// </summary>
            private void bt2to1_Click(object sender, System.EventArgs e)
            {
                // Same steps as bt1to2 with the two sides swapped.
                object[] rtn = un.Uconvert(this.Value2,this.Unit2,this.Unit1);
                if ((string)rtn[0] != null)
                {
                    this.Value1 = System.Convert.ToDouble(rtn[1]);
                    // This assignment raises TextChanged on txtUnit1, which refreshes Unit1.
                    txtUnit1.Text = (string) rtn[0];
                    this.txtVal1.Text = this.Value1.ToString("G12");
                }
                else
                {
                    txtVal1.Text = "";
                }
            }

            #endregion
			
            #region Components
            private System.Windows.Forms.Label lbUnit1;
            private System.Windows.Forms.TextBox txtUnit1;
            private System.Windows.Forms.Label lbUnit2;
            private System.Windows.Forms.TextBox txtUnit2;
            private System.Windows.Forms.Label lbVal1;
            private System.Windows.Forms.TextBox txtVal1;
            private System.Windows.Forms.Label lbVal2;
            private System.Windows.Forms.TextBox txtVal2;
            private System.Windows.Forms.Button bt1to2;
            private System.Windows.Forms.Button bt2to1;
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components;
			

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



            #region Windows Form Designer generated code
            /// <summary>
            /// bt1to2 is the AcceptButton, so pressing Enter in any box runs the 1-to-2 conversion.
            /// The tab order goes unit 1, value 1, unit 2, value 2, and then the two buttons.
            /// </summary>
            private void InitializeComponent()
            {
                this.lbUnit1 = new System.Windows.Forms.Label();
                this.txtUnit1 = new System.Windows.Forms.TextBox();
                this.lbUnit2 = new System.Windows.Forms.Label();
                this.txtUnit2 = new System.Windows.Forms.TextBox();
                this.lbVal1 = new System.Windows.Forms.Label();
                this.txtVal1 = new System.Windows.Forms.TextBox();
                this.lbVal2 = new System.Windows.Forms.Label();
                this.txtVal2 = new System.Windows.Forms.TextBox();
                this.bt1to2 = new System.Windows.Forms.Button();
                this.bt2to1 = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // lbUnit1
                // 
                this.lbUnit1.Location = new System.Drawing.Point(12, 14);
                this.lbUnit1.Name = "lbUnit1";
                this.lbUnit1.Size = new System.Drawing.Size(53, 22);
                this.lbUnit1.TabIndex = 0;
                this.lbUnit1.Text = "&Unit 1:";
                // 
                // txtUnit1
                // 
                this.txtUnit1.Location = new System.Drawing.Point(61, 11);
                this.txtUnit1.Name = "txtUnit1";
                this.txtUnit1.Size = new System.Drawing.Size(138, 20);
                this.txtUnit1.TabIndex = 1;
                this.txtUnit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtUnit1.TextChanged += new System.EventHandler(this.txtUnit1_TextChanged);
                // 
                // lbUnit2
                // 
                this.lbUnit2.Location = new System.Drawing.Point(208, 14);
                this.lbUnit2.Name = "lbUnit2";
                this.lbUnit2.Size = new System.Drawing.Size(71, 22);
                this.lbUnit2.TabIndex = 0;
                this.lbUnit2.Text = "U&nit 2:";
                // 
                // txtUnit2
                // 
                this.txtUnit2.Location = new System.Drawing.Point(258, 11);
                this.txtUnit2.Name = "txtUnit2";
                this.txtUnit2.Size = new System.Drawing.Size(138, 20);
                this.txtUnit2.TabIndex = 3;
                this.txtUnit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtUnit2.TextChanged += new System.EventHandler(this.txtUnit2_TextChanged);
                // 
                // lbVal1
                // 
                this.lbVal1.Location = new System.Drawing.Point(12, 46);
                this.lbVal1.Name = "lbVal1";
                this.lbVal1.Size = new System.Drawing.Size(53, 18);
                this.lbVal1.TabIndex = 0;
                this.lbVal1.Text = "&Value 1:";
                // 
                // txtVal1
                // 
                this.txtVal1.Location = new System.Drawing.Point(61, 43);
                this.txtVal1.Name = "txtVal1";
                this.txtVal1.Size = new System.Drawing.Size(138, 20);
                this.txtVal1.TabIndex = 2;
                this.txtVal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtVal1.Leave += new System.EventHandler(this.txtVal1_Leave);
                // 
                // lbVal2
                // 
                this.lbVal2.Location = new System.Drawing.Point(208, 46);
                this.lbVal2.Name = "lbVal2";
                this.lbVal2.Size = new System.Drawing.Size(59, 18);
                this.lbVal2.TabIndex = 0;
                this.lbVal2.Text = "V&alue 2:";
                // 
                // txtVal2
                // 
                this.txtVal2.Location = new System.Drawing.Point(258, 43);
                this.txtVal2.Name = "txtVal2";
                this.txtVal2.Size = new System.Drawing.Size(138, 20);
                this.txtVal2.TabIndex = 4;
                this.txtVal2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtVal2.Leave += new System.EventHandler(this.txtVal2_Leave);
                // 
                // bt1to2
                // 
                this.bt1to2.Anchor = System.Windows.Forms.AnchorStyles.None;
                this.bt1to2.Location = new System.Drawing.Point(92, 74);
                this.bt1to2.Name = "bt1to2";
                this.bt1to2.Size = new System.Drawing.Size(111, 25);
                this.bt1to2.TabIndex = 5;
                this.bt1to2.Text = "&Convert Unit 1 to 2";
                this.bt1to2.UseVisualStyleBackColor = true;
                this.bt1to2.Click += new System.EventHandler(this.bt1to2_Click);
                // 
                // bt2to1
                // 
                this.bt2to1.Anchor = System.Windows.Forms.AnchorStyles.None;
                this.bt2to1.Location = new System.Drawing.Point(208, 74);
                this.bt2to1.Name = "bt2to1";
                this.bt2to1.Size = new System.Drawing.Size(111, 25);
                this.bt2to1.TabIndex = 6;
                this.bt2to1.Text = "C&onvert Unit 2 to 1";
                this.bt2to1.UseVisualStyleBackColor = true;
                this.bt2to1.Click += new System.EventHandler(this.bt2to1_Click);
                // 
                // frmUnits
                // 
                this.AcceptButton = this.bt1to2;
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(406, 106);
                this.Controls.Add(this.bt2to1);
                this.Controls.Add(this.bt1to2);
                this.Controls.Add(this.txtVal2);
                this.Controls.Add(this.lbVal2);
                this.Controls.Add(this.txtVal1);
                this.Controls.Add(this.lbVal1);
                this.Controls.Add(this.txtUnit2);
                this.Controls.Add(this.lbUnit2);
                this.Controls.Add(this.txtUnit1);
                this.Controls.Add(this.lbUnit1);
                this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimumSize = new System.Drawing.Size(379, 114);
                this.Name = "frmUnits";
                this.Text = "Unit Conversion";
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            #endregion
            #endregion
        }
    }
