/*
 * A WinForms user control lists the palette files in the application's startup folder in a
 * drop-down list and draws the chosen palette in a preview beside it. PopulatePaletteCombo fills
 * the list and picks the entry to select. Each selection change runs
 * cmbPalettes_SelectedIndexChanged, which loads that file through PaletteHelper and hands the
 * values to the preview. SelectedPaletteFileName reads back the bare file name of the current
 * entry. The list stays empty until PopulatePaletteCombo is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using FENVITEC.IP.Charting.SegmentedPlot;

namespace FENVITEC.IP.Charting.Helpers
{
    public class PaletteSelector : UserControl
    {
        #region Constants
        /// <summary>
        /// Stored without the dot; the search pattern below prepends "*." to give "*.pal".
        /// </summary>
        public const string PaletteFileExtension = "pal";
        #endregion

        #region Constructor
        public PaletteSelector()
        {
            InitializeComponent();
        }
        #endregion

        #region Public properties
        public string SelectedPaletteFileName
        {
            get
            {
                // Returns an empty string, never null, when nothing is selected.
                return ((this.cmbPalettes != null) && (this.cmbPalettes.SelectedItem != null)) ? this.cmbPalettes.SelectedItem.ToString() : string.Empty;
            }
        }
        #endregion 

        #region Public methods
        /// <summary>
        /// Rebuilds the list from disk and selects the caller's file if it is found, otherwise the
        /// default palette.
        /// </summary>
        public void PopulatePaletteCombo(string selectedPaletteFileName)
        {
            string oldSelection = string.Empty;
            if (!string.IsNullOrEmpty(selectedPaletteFileName))
            {
                // Only the file name part is kept, so a full path from the caller still matches
                // the bare names listed below. The match is case-sensitive.
                oldSelection = Path.GetFileName(selectedPaletteFileName);
            }

            // Clearing first lets the method be called again without duplicating entries.
            this.cmbPalettes.Items.Clear();

            // Only the top level of the startup folder is searched, and entries appear in the
            // order the file system returns them.
            string[] lFiles = System.IO.Directory.GetFiles(Application.StartupPath, "*." + PaletteFileExtension, System.IO.SearchOption.TopDirectoryOnly);
            foreach (string fileWithPath in lFiles)
            {
                string fileWithoutPath = Path.GetFileName(fileWithPath);
                if (!string.IsNullOrEmpty(fileWithoutPath))
                {
                    this.cmbPalettes.Items.Add(fileWithoutPath);

                    if (!string.IsNullOrEmpty(oldSelection) && oldSelection.Equals(fileWithoutPath))
                    {
                        // Setting SelectedItem raises SelectedIndexChanged, which loads the file
                        // and updates the preview during population.
                        this.cmbPalettes.SelectedItem = fileWithoutPath;
                    }
                }                
            }

            // The default is used only when the caller's name matched nothing. If RGB.pal is also
            // absent, nothing is selected.
            if (this.cmbPalettes.SelectedItem == null)
            {
                // IndexOf compares whole strings, so only an exact, case-sensitive "RGB.pal"
                // matches.
                int index = this.cmbPalettes.Items.IndexOf(DefaultPaletteName);
                if (index >= 0)
                {
                    this.cmbPalettes.SelectedItem = this.cmbPalettes.Items[index];
                }
            }
        }
        #endregion

        #region Private methods and properties
        /// <summary>
        /// Kept as a bare name because the list items hold names without paths.
        /// </summary>
        private const string DefaultPaletteName = "RGB.pal";
        #endregion

        /// <summary>
        /// Wired to the combo box in InitializeComponent.
        /// </summary>
        private void cmbPalettes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the preview keeps its previous palette.
            if (this.cmbPalettes.SelectedItem != null)
            {
                // Items hold bare names, so the path is rebuilt against the folder they were
                // listed from.
                string paletteFileWithPath = Path.Combine(Application.StartupPath, this.cmbPalettes.SelectedItem as string);
                if (!string.IsNullOrEmpty(paletteFileWithPath))
                {
                    int[] palette = PaletteHelper.GetPaletteValuesFromFile(paletteFileWithPath, false);
                    this.palettePreview.Palette = palette;
                }
            }
        }

        #region Designer
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private PalettePreview palettePreview;
        private ComboBox cmbPalettes;
        private Label lblPalette;

        /// <summary>
        /// Only the components container is released here; the child controls are disposed by the
        /// base Control.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label is added last, so it docks first on the left (x 5, width 40). The combo box
        /// docks next to it (x 45, width 175). panel2 fills what remains: 313 − 10 padding − 40 −
        /// 175 = 88 wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.palettePreview = new PalettePreview();
            this.cmbPalettes = new ComboBox();
            this.lblPalette = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.cmbPalettes);
            this.panel1.Controls.Add(this.lblPalette);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(5);
            this.panel1.Size = new Size(313, 31);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.palettePreview);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(220, 5);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(5, 0, 0, 0);
            this.panel2.Size = new Size(88, 21);
            this.panel2.TabIndex = 3;
            // 
            // palettePreview
            // 
            this.palettePreview.BorderStyle = BorderStyle.FixedSingle;
            this.palettePreview.Dock = DockStyle.Fill;
            this.palettePreview.Location = new Point(5, 0);
            this.palettePreview.Name = "palettePreview";
            this.palettePreview.Palette = null;
            this.palettePreview.Size = new Size(83, 21);
            this.palettePreview.TabIndex = 0;
            this.palettePreview.TabStop = false;
            // 
            // cmbPalettes
            // 
            this.cmbPalettes.Dock = DockStyle.Left;
            this.cmbPalettes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPalettes.FormattingEnabled = true;
            this.cmbPalettes.Location = new Point(45, 5);
            this.cmbPalettes.Name = "cmbPalettes";
            this.cmbPalettes.Size = new Size(175, 21);
            this.cmbPalettes.TabIndex = 1;
            this.cmbPalettes.SelectedIndexChanged += new EventHandler(this.cmbPalettes_SelectedIndexChanged);
            // 
            // lblPalette
            // 
            this.lblPalette.AutoSize = true;
            this.lblPalette.Dock = DockStyle.Left;
            this.lblPalette.Location = new Point(5, 5);
            this.lblPalette.Name = "lblPalette";
            this.lblPalette.Padding = new Padding(0, 5, 0, 0);
            this.lblPalette.Size = new Size(40, 18);
            this.lblPalette.TabIndex = 0;
            this.lblPalette.Text = "&Palette";
            // 
            // PaletteSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "PaletteSelector";
            this.Size = new Size(313, 31);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
