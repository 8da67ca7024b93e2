namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary.ParameterFileCreation.Powerlog
{
    partial class ParameterSetupForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewParams = new System.Windows.Forms.DataGridView();
            this.CodeNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisplayNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.doneButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParams)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewParams
            // 
            this.dataGridViewParams.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dataGridViewParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodeNameColumn,
            this.DisplayNameColumn,
            this.DescriptionColumn,
            this.DataTypeColumn});
            this.dataGridViewParams.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewParams.Name = "dataGridViewParams";
            this.dataGridViewParams.Size = new System.Drawing.Size(567, 470);
            this.dataGridViewParams.TabIndex = 0;
            this.dataGridViewParams.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParams_CellContentClick);
            // 
            // CodeNameColumn
            // 
            this.CodeNameColumn.DataPropertyName = "CodeName";
            this.CodeNameColumn.HeaderText = "Code Name";
            this.CodeNameColumn.Name = "CodeNameColumn";
            this.CodeNameColumn.ReadOnly = true;
            // 
            // DisplayNameColumn
            // 
            this.DisplayNameColumn.DataPropertyName = "DisplayName";
            this.DisplayNameColumn.HeaderText = "Display Name";
            this.DisplayNameColumn.Name = "DisplayNameColumn";
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.DataPropertyName = "Description";
            this.DescriptionColumn.HeaderText = "Description";
            this.DescriptionColumn.Name = "DescriptionColumn";
            this.DescriptionColumn.ReadOnly = true;
            // 
            // DataTypeColumn
            // 
            this.DataTypeColumn.DataPropertyName = "DataType";
            this.DataTypeColumn.HeaderText = "Data Type";
            this.DataTypeColumn.Name = "DataTypeColumn";
            // 
            // doneButton
            // 
            this.doneButton.Location = new System.Drawing.Point(23, 500);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 23);
            this.doneButton.TabIndex = 1;
            this.doneButton.Text = "Done";
            this.doneButton.UseVisualStyleBackColor = true;
            this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
            // 
            // ParameterSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 552);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.dataGridViewParams);
            this.Name = "ParameterSetupForm";
            this.Text = "Edit Parameter Display Names and Data Types";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParams)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewParams;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn DataTypeColumn;
        private System.Windows.Forms.Button doneButton;
    }
}
