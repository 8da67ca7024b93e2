namespace FENVITEC.IP.ImageAnalysis.Tools.UI.Components
{
    partial class ToolStageSettingsEditor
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
            this.components = new System.ComponentModel.Container();
            this.gbxStages = new System.Windows.Forms.GroupBox();
            this.lstStages = new System.Windows.Forms.ListView();
            this.clmStage = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.pbxPriority = new System.Windows.Forms.PictureBox();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.gbxStages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPriority)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxStages
            // 
            this.gbxStages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxStages.Controls.Add(this.pbxPriority);
            this.gbxStages.Controls.Add(this.btnMoveDown);
            this.gbxStages.Controls.Add(this.btnMoveUp);
            this.gbxStages.Controls.Add(this.lstStages);
            this.gbxStages.Location = new System.Drawing.Point(0, 3);
            this.gbxStages.Name = "gbxStages";
            this.gbxStages.Size = new System.Drawing.Size(414, 113);
            this.gbxStages.TabIndex = 21;
            this.gbxStages.TabStop = false;
            this.gbxStages.Text = "Stage Drawing (    highest priority)";
            // 
            // lstStages
            // 
            this.lstStages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstStages.CheckBoxes = true;
            this.lstStages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmStage});
            this.lstStages.FullRowSelect = true;
            this.lstStages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstStages.HideSelection = false;
            this.lstStages.Location = new System.Drawing.Point(6, 19);
            this.lstStages.MultiSelect = false;
            this.lstStages.Name = "lstStages";
            this.lstStages.Size = new System.Drawing.Size(373, 88);
            this.lstStages.SmallImageList = this.imageList;
            this.lstStages.TabIndex = 0;
            this.lstStages.UseCompatibleStateImageBehavior = false;
            this.lstStages.View = System.Windows.Forms.View.Details;
            this.lstStages.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstStages_ItemCheck);
            this.lstStages.SelectedIndexChanged += new System.EventHandler(this.lstStages_SelectedIndexChanged);
            // 
            // clmStage
            // 
            this.clmStage.Text = "Visible";
            this.clmStage.Width = 360;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pbxPriority
            // 
            this.pbxPriority.Image = global::FENVITEC.IP.ImageAnalysis.Tools.UI.Components.Properties.Resources.Priority;
            this.pbxPriority.Location = new System.Drawing.Point(87, 2);
            this.pbxPriority.Name = "pbxPriority";
            this.pbxPriority.Size = new System.Drawing.Size(8, 10);
            this.pbxPriority.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxPriority.TabIndex = 4;
            this.pbxPriority.TabStop = false;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Image = global::FENVITEC.IP.ImageAnalysis.Tools.UI.Components.Properties.Resources.Down;
            this.btnMoveDown.Location = new System.Drawing.Point(385, 84);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(23, 23);
            this.btnMoveDown.TabIndex = 2;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Image = global::FENVITEC.IP.ImageAnalysis.Tools.UI.Components.Properties.Resources.Up;
            this.btnMoveUp.Location = new System.Drawing.Point(385, 55);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(23, 23);
            this.btnMoveUp.TabIndex = 1;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // ToolStageSettingsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxStages);
            this.Name = "ToolStageSettingsEditor";
            this.Size = new System.Drawing.Size(414, 116);
            this.gbxStages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxPriority)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxStages;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.ListView lstStages;
        private System.Windows.Forms.ColumnHeader clmStage;
        private System.Windows.Forms.PictureBox pbxPriority;
        private System.Windows.Forms.ImageList imageList;
    }
}
