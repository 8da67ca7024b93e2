namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    partial class ChartAxesUI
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtXMax = new System.Windows.Forms.TextBox();
            this.txtXMin = new System.Windows.Forms.TextBox();
            this.txtYMax = new System.Windows.Forms.TextBox();
            this.txtYMin = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.butReset = new System.Windows.Forms.Button();
            this.txtY3Max = new System.Windows.Forms.TextBox();
            this.txtY3Min = new System.Windows.Forms.TextBox();
            this.lblY3Max = new System.Windows.Forms.Label();
            this.lblY3Min = new System.Windows.Forms.Label();
            this.txtY2Max = new System.Windows.Forms.TextBox();
            this.txtY2Min = new System.Windows.Forms.TextBox();
            this.lblY2Max = new System.Windows.Forms.Label();
            this.lblY2Min = new System.Windows.Forms.Label();
            this.butApply = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "X Max.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "X Min.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(101, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Y Max.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Y Min.";
            // 
            // txtXMax
            // 
            this.txtXMax.Location = new System.Drawing.Point(147, 8);
            this.txtXMax.Name = "txtXMax";
            this.txtXMax.Size = new System.Drawing.Size(46, 20);
            this.txtXMax.TabIndex = 4;
            // 
            // txtXMin
            // 
            this.txtXMin.Location = new System.Drawing.Point(49, 8);
            this.txtXMin.Name = "txtXMin";
            this.txtXMin.Size = new System.Drawing.Size(46, 20);
            this.txtXMin.TabIndex = 5;
            // 
            // txtYMax
            // 
            this.txtYMax.Location = new System.Drawing.Point(147, 34);
            this.txtYMax.Name = "txtYMax";
            this.txtYMax.Size = new System.Drawing.Size(46, 20);
            this.txtYMax.TabIndex = 6;
            // 
            // txtYMin
            // 
            this.txtYMin.Location = new System.Drawing.Point(49, 34);
            this.txtYMin.Name = "txtYMin";
            this.txtYMin.Size = new System.Drawing.Size(46, 20);
            this.txtYMin.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.butReset);
            this.panel1.Controls.Add(this.txtY3Max);
            this.panel1.Controls.Add(this.txtY3Min);
            this.panel1.Controls.Add(this.lblY3Max);
            this.panel1.Controls.Add(this.lblY3Min);
            this.panel1.Controls.Add(this.txtY2Max);
            this.panel1.Controls.Add(this.txtY2Min);
            this.panel1.Controls.Add(this.lblY2Max);
            this.panel1.Controls.Add(this.lblY2Min);
            this.panel1.Controls.Add(this.butApply);
            this.panel1.Controls.Add(this.txtXMax);
            this.panel1.Controls.Add(this.txtYMax);
            this.panel1.Controls.Add(this.txtXMin);
            this.panel1.Controls.Add(this.txtYMin);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(201, 138);
            this.panel1.TabIndex = 8;
            // 
            // butReset
            // 
            this.butReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butReset.Location = new System.Drawing.Point(89, 110);
            this.butReset.Name = "butReset";
            this.butReset.Size = new System.Drawing.Size(52, 23);
            this.butReset.TabIndex = 17;
            this.butReset.Text = "Reset";
            this.butReset.UseVisualStyleBackColor = true;
            this.butReset.Click += new System.EventHandler(this.butReset_Click);
            // 
            // txtY3Max
            // 
            this.txtY3Max.Location = new System.Drawing.Point(147, 86);
            this.txtY3Max.Name = "txtY3Max";
            this.txtY3Max.Size = new System.Drawing.Size(46, 20);
            this.txtY3Max.TabIndex = 15;
            // 
            // txtY3Min
            // 
            this.txtY3Min.Location = new System.Drawing.Point(49, 86);
            this.txtY3Min.Name = "txtY3Min";
            this.txtY3Min.Size = new System.Drawing.Size(46, 20);
            this.txtY3Min.TabIndex = 16;
            // 
            // lblY3Max
            // 
            this.lblY3Max.AutoSize = true;
            this.lblY3Max.Location = new System.Drawing.Point(101, 89);
            this.lblY3Max.Name = "lblY3Max";
            this.lblY3Max.Size = new System.Drawing.Size(46, 13);
            this.lblY3Max.TabIndex = 13;
            this.lblY3Max.Text = "Y3 Max.";
            // 
            // lblY3Min
            // 
            this.lblY3Min.AutoSize = true;
            this.lblY3Min.Location = new System.Drawing.Point(6, 89);
            this.lblY3Min.Name = "lblY3Min";
            this.lblY3Min.Size = new System.Drawing.Size(43, 13);
            this.lblY3Min.TabIndex = 14;
            this.lblY3Min.Text = "Y3 Min.";
            // 
            // txtY2Max
            // 
            this.txtY2Max.Location = new System.Drawing.Point(147, 60);
            this.txtY2Max.Name = "txtY2Max";
            this.txtY2Max.Size = new System.Drawing.Size(46, 20);
            this.txtY2Max.TabIndex = 11;
            // 
            // txtY2Min
            // 
            this.txtY2Min.Location = new System.Drawing.Point(49, 60);
            this.txtY2Min.Name = "txtY2Min";
            this.txtY2Min.Size = new System.Drawing.Size(46, 20);
            this.txtY2Min.TabIndex = 12;
            // 
            // lblY2Max
            // 
            this.lblY2Max.AutoSize = true;
            this.lblY2Max.Location = new System.Drawing.Point(101, 63);
            this.lblY2Max.Name = "lblY2Max";
            this.lblY2Max.Size = new System.Drawing.Size(46, 13);
            this.lblY2Max.TabIndex = 9;
            this.lblY2Max.Text = "Y2 Max.";
            // 
            // lblY2Min
            // 
            this.lblY2Min.AutoSize = true;
            this.lblY2Min.Location = new System.Drawing.Point(6, 63);
            this.lblY2Min.Name = "lblY2Min";
            this.lblY2Min.Size = new System.Drawing.Size(43, 13);
            this.lblY2Min.TabIndex = 10;
            this.lblY2Min.Text = "Y2 Min.";
            // 
            // butApply
            // 
            this.butApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butApply.Location = new System.Drawing.Point(147, 110);
            this.butApply.Name = "butApply";
            this.butApply.Size = new System.Drawing.Size(46, 23);
            this.butApply.TabIndex = 8;
            this.butApply.Text = "Apply";
            this.butApply.UseVisualStyleBackColor = true;
            this.butApply.Click += new System.EventHandler(this.butApply_Click);
            // 
            // ChartAxesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ChartAxesUI";
            this.Size = new System.Drawing.Size(201, 138);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtXMax;
        private System.Windows.Forms.TextBox txtXMin;
        private System.Windows.Forms.TextBox txtYMax;
        private System.Windows.Forms.TextBox txtYMin;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button butApply;
        private System.Windows.Forms.TextBox txtY3Max;
        private System.Windows.Forms.TextBox txtY3Min;
        private System.Windows.Forms.Label lblY3Max;
        private System.Windows.Forms.Label lblY3Min;
        private System.Windows.Forms.TextBox txtY2Max;
        private System.Windows.Forms.TextBox txtY2Min;
        private System.Windows.Forms.Label lblY2Max;
        private System.Windows.Forms.Label lblY2Min;
        private System.Windows.Forms.Button butReset;
    }
}
