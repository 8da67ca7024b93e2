using System.Drawing;
using System.Windows.Forms;

namespace DALDELIO.Common.Controls.WinForms.ColourPicker
{
    partial class PickerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button buttonTransparent;
        private Button buttonMore;
        private ColorDialog colorDialog;
        public FlowLayoutPanel colourGrid;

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
            this.buttonTransparent = new System.Windows.Forms.Button();
            this.buttonMore = new System.Windows.Forms.Button();
            this.colourGrid = new FlowLayoutPanel();
            this.colorDialog = new ColorDialog();
            this.SuspendLayout();

            // buttonTransparent
            // 
            this.buttonTransparent.BackColor = System.Drawing.Color.Transparent;
            this.buttonTransparent.FlatStyle = FlatStyle.Popup;
            this.buttonTransparent.Location = new System.Drawing.Point(12, 2);
            this.buttonTransparent.Name = "buttonTransparent";
            this.buttonTransparent.Size = new System.Drawing.Size(166, 23);
            this.buttonTransparent.TabIndex = 0;
            this.buttonTransparent.Text = "&No Fill";
            this.buttonTransparent.UseVisualStyleBackColor = false;
            this.buttonTransparent.Visible = false;
            this.buttonTransparent.Click += new System.EventHandler(this.buttonTransparent_Click);
            this.buttonTransparent.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonTransparent_Paint);
            this.buttonTransparent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTransparent_MouseDown);
            this.buttonTransparent.MouseLeave += new System.EventHandler(this.buttonTransparent_MouseLeave);
            this.buttonTransparent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonTransparent_MouseMove);
            this.buttonTransparent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTransparent_MouseUp);

            // buttonMore
            // 
            this.buttonMore.Location = new System.Drawing.Point(12, 164);
            this.buttonMore.Name = "buttonMore";
            this.buttonMore.Size = new System.Drawing.Size(166, 23);
            this.buttonMore.TabIndex = 2;
            this.buttonMore.Text = "&More Colours...";
            this.buttonMore.UseVisualStyleBackColor = true;
            this.buttonMore.Click += new System.EventHandler(this.buttonMore_Click);
            this.buttonMore.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMore_MouseDown);
            this.buttonMore.MouseLeave += new System.EventHandler(this.buttonMore_MouseLeave);
            this.buttonMore.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonMore_MouseMove);
            this.buttonMore.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMore_MouseUp);

            // 
            // colourGrid
            // 

            this.colourGrid.Location = new System.Drawing.Point(12, 31);
            this.colourGrid.Name = "colourGrid";
            this.colourGrid.Size = new System.Drawing.Size(166, 127);
            this.colourGrid.TabIndex = 1;
            this.colourGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.colourGrid_Paint);
            this.colourGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.colourGrid_MouseClick);
            this.colourGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.colourGrid_MouseDown);
            this.colourGrid.MouseLeave += new System.EventHandler(this.colourGrid_MouseLeave);
            this.colourGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.colourGrid_MouseMove);
            this.colourGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.colourGrid_MouseUp);

            // 
            // colorDialog
            //
            this.colorDialog.FullOpen = true;

            // 
            // PickerForm
            // 
            this.AcceptButton = this.buttonMore;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(190, 189);
            this.Controls.Add(this.colourGrid);
            this.Controls.Add(this.buttonMore);
            this.Controls.Add(this.buttonTransparent);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PickerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Select Colour";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.PickerForm_Deactivate);
            this.Load += new System.EventHandler(this.PickerForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PickerForm_MouseDown);
            this.MouseLeave += new System.EventHandler(this.PickerForm_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PickerForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PickerForm_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
