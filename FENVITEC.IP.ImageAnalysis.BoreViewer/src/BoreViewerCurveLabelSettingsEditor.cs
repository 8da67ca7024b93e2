/*
 * Mirrors the eight curve-label display flags of the attached viewer's settings into checkboxes
 * and copies them back. Assigning BoreViewer loads the checkboxes through PopulateFromSettings.
 * UpdateSettings writes the checkbox states into the same settings object and then reloads from
 * it. Each load also re-evaluates which checkboxes are enabled, so the Hole Information boxes
 * follow whether the current tool has center offsets.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    [ToolboxItem(false)]
    public partial class BoreViewerCurveLabelSettingsEditor : UserControl
    {
        public BoreViewerCurveLabelSettingsEditor()
        {
            InitializeComponent();
        }

        BoreViewer boreViewer = null;
        public BoreViewer BoreViewer
        {
            get
            {
                return boreViewer;
            }
            set
            {
                // The viewer is stored first because PopulateFromSettings reads it; assigning null
                // leaves the checkboxes as they were.
                boreViewer = value;
                PopulateFromSettings();
            }
        }

        public void PopulateFromSettings()
        {
            if (boreViewer != null)
            {
                BoreViewerCurveLabelSettings csettings = boreViewer.BoreViewerSettings.CurveLabelSettings;
                cbxPad1.Checked = csettings.DisplayAZI1;
                cbxRB.Checked = csettings.DisplayRB;
                cbxDevi.Checked = csettings.DisplayDEVI;
                cbxHazi.Checked = csettings.DisplayHAZI;
                cbxArea.Checked = csettings.DisplayArea;
                cbxOvality.Checked = csettings.DisplayOvality;
                cbxEccentricity.Checked = csettings.DisplayEccentricity;
                cbxAngleMax.Checked = csettings.DisplayAngleMax;
                EnableDisableControls();
            }
        }

        public void UpdateSettings()
        {
            if (boreViewer != null)
            {
                BoreViewerCurveLabelSettings csettings = boreViewer.BoreViewerSettings.CurveLabelSettings;
                csettings.DisplayAZI1 = cbxPad1.Checked;
                csettings.DisplayRB = cbxRB.Checked;
                csettings.DisplayDEVI = cbxDevi.Checked;
                csettings.DisplayHAZI = cbxHazi.Checked;
                csettings.DisplayArea = cbxArea.Checked;
                csettings.DisplayOvality = cbxOvality.Checked;
                csettings.DisplayEccentricity = cbxEccentricity.Checked;
                csettings.DisplayAngleMax = cbxAngleMax.Checked;
                // Reloading after the write makes the controls show exactly what the settings now
                // hold and refreshes the enabled state.
                PopulateFromSettings();
            }
        }

        private void EnableDisableControls()
        {

            BoreViewerCurveLabelSettings csettings = boreViewer.BoreViewerSettings.CurveLabelSettings;

            // The ovality, eccentricity, area and angle boxes are enabled only when a tool with
            // center offsets is present. When they are disabled, their Checked values are still
            // loaded and are still written back by UpdateSettings.
            if (this.BoreViewer.BoreViewerSettings == null ||
                this.BoreViewer.BoreViewerSettings.Tool == null ||
                !this.BoreViewer.BoreViewerSettings.Tool.HasCenterOffsets)
            {
                cbxAngleMax.Enabled = false;
                cbxArea.Enabled = false;
                cbxEccentricity.Enabled = false;
                cbxOvality.Enabled = false;
                return;
            }
            cbxAngleMax.Enabled = true;
            cbxArea.Enabled = true;
            cbxEccentricity.Enabled = true;
            cbxOvality.Enabled = true;
        }
    }
}
