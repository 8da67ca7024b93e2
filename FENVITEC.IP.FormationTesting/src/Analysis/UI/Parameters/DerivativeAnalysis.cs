/*
 * Extends BaseAnalysis with a labelled, read-only text box, setting both up inside
 * BeginInit/EndInit and suspended layout so the base binding sources and layout settle once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Parameters
{
    public class DerivativeAnalysis : BaseAnalysis
    {
        public DerivativeAnalysis() {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.lblUserLineGradient = new System.Windows.Forms.Label();
            this.tbUserLineGradient = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPreferencesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUserLineGradient
            // 
            this.lblUserLineGradient.AutoSize = true;
            this.lblUserLineGradient.Location = new System.Drawing.Point(12, 38);
            this.lblUserLineGradient.Name = "lblUserLineGradient";
            this.lblUserLineGradient.Size = new System.Drawing.Size(95, 13);
            this.lblUserLineGradient.TabIndex = 1;
            this.lblUserLineGradient.Text = "User Line Gradient";
            // 
            // tbUserLineGradient
            // 
            this.tbUserLineGradient.Location = new System.Drawing.Point(113, 35);
            this.tbUserLineGradient.Name = "tbUserLineGradient";
            this.tbUserLineGradient.Size = new System.Drawing.Size(49, 20);
            this.tbUserLineGradient.TabIndex = 2;
            this.tbUserLineGradient.ReadOnly = true;
            // 
            // DerivativeAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lblUserLineGradient);
            this.Controls.Add(this.tbUserLineGradient);
            this.Name = "DerivativeAnalysis";
            this.Controls.SetChildIndex(this.tbUserLineGradient, 0);
            this.Controls.SetChildIndex(this.lblUserLineGradient, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPreferencesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.Label lblUserLineGradient;
        /// <summary>
        /// Set read-only at setup, so only code can change its text.
        /// </summary>
        internal System.Windows.Forms.TextBox tbUserLineGradient;
    }
}
