namespace FENVITEC.IP.FormationTesting.Analysis.UI.Parameters
{
    partial class BaseAnalysis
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
                UnsubscribeToEvents();

                if (components != null)
                {
                    components.Dispose();
                }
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.source = new System.Windows.Forms.BindingSource(this.components);
            this.userPreferencesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblNoDrawdownSelected = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPreferencesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(48, 17);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "label1";
            // 
            // source
            // 
            this.source.DataSource = typeof(FENVITEC.IP.FormationTesting.Analysis.Data.Drawdown);
            // 
            // userPreferencesBindingSource
            // 
            this.userPreferencesBindingSource.DataSource = typeof(FENVITEC.IP.FormationTesting.Setup.Preferences.UserPreferences);
            // 
            // lblNoDrawdownSelected
            // 
            this.lblNoDrawdownSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoDrawdownSelected.AutoSize = true;
            this.lblNoDrawdownSelected.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoDrawdownSelected.Location = new System.Drawing.Point(12, 36);
            this.lblNoDrawdownSelected.Name = "lblNoDrawdownSelected";
            this.lblNoDrawdownSelected.Size = new System.Drawing.Size(549, 13);
            this.lblNoDrawdownSelected.TabIndex = 1;
            this.lblNoDrawdownSelected.Text = "Currently showing all drawdowns.  Select a Drawdown form the toolbar to display an" +
    "alysis data.  ";
            // 
            // BaseAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNoDrawdownSelected);
            this.Controls.Add(this.lblTitle);
            this.Name = "BaseAnalysis";
            this.Size = new System.Drawing.Size(951, 139);
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPreferencesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label lblTitle;
        protected System.Windows.Forms.BindingSource source;
        protected System.Windows.Forms.BindingSource userPreferencesBindingSource;
        protected System.Windows.Forms.Label lblNoDrawdownSelected;
    }
}
