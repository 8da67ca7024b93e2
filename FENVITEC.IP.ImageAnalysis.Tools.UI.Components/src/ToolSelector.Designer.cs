namespace FENVITEC.IP.ImageAnalysis.Tools.UI.Components
{
    partial class ToolSelector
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
            this.label4 = new System.Windows.Forms.Label();
            this.btnManageTools = new System.Windows.Forms.Button();
            this.cbxTools = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "&Tool";
            // 
            // btnManageTools
            // 
            this.btnManageTools.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManageTools.Location = new System.Drawing.Point(197, 2);
            this.btnManageTools.Name = "btnManageTools";
            this.btnManageTools.Size = new System.Drawing.Size(75, 23);
            this.btnManageTools.TabIndex = 2;
            this.btnManageTools.Text = "&Manage";
            this.btnManageTools.UseVisualStyleBackColor = true;
            this.btnManageTools.Click += new System.EventHandler(this.btnManagePickSets_Click);
            // 
            // cbxTools
            // 
            this.cbxTools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTools.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTools.FormattingEnabled = true;
            this.cbxTools.Location = new System.Drawing.Point(37, 3);
            this.cbxTools.Name = "cbxTools";
            this.cbxTools.Size = new System.Drawing.Size(154, 21);
            this.cbxTools.TabIndex = 1;
            this.cbxTools.SelectedValueChanged += new System.EventHandler(this.cbxTools_SelectedValueChanged);
            // 
            // ToolSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnManageTools);
            this.Controls.Add(this.cbxTools);
            this.Name = "ToolSelector";
            this.Size = new System.Drawing.Size(275, 28);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnManageTools;
        private System.Windows.Forms.ComboBox cbxTools;
    }
}
