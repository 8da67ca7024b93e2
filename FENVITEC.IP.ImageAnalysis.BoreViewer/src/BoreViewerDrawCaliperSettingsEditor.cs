/*
 * Edits which caliper arms are drawn, stored as a flat bool array in the viewer's drawing
 * settings. PopulateFromSettings rebuilds a checked list with one entry per arm-type pad of the
 * visible stages, in the stage order given by the stage settings. UpdateSettings writes each
 * entry's check state back to the array slot with the same index. Both methods therefore depend on
 * list position matching array index.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    [ToolboxItem(false)]
    public partial class BoreViewerDrawCaliperSettingsEditor : UserControl
    {
        public BoreViewerDrawCaliperSettingsEditor()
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
                boreViewer = value;
                PopulateFromSettings();
            }
        }

        public void PopulateFromSettings()
        {
            if (boreViewer != null)
            {
                BoreViewerDrawingSettings drawSettings = boreViewer.BoreViewerSettings.DrawingSettings;

                // The list is cleared on every load, so outside QC mode, or without a pad-based
                // tool, it ends up empty.
                caliperCheckBoxList.Items.Clear();

                if (boreViewer.BoreViewerSettings.Tool != null && boreViewer.BoreViewerSettings.ViewDataMode == BoreViewDataMode.QCMode)
                {
                    string armName;

                    PadBasedTool tool = boreViewer.BoreViewerSettings.Tool as PadBasedTool;
                    if (tool != null)
                    {
                        bool[] drawCalipers = drawSettings.DrawCalipers;
                        // This index counts only listed arm pads, and pads of hidden stages take
                        // no index. For example, two visible stages of three arms with one arm pad
                        // each give items 0 to 5, read from DrawCalipers[0] to DrawCalipers[5].
                        // DrawCalipers must hold at least that many entries.
                        int ndxPad = 0;
                        IEnumerable<Stage> stages = boreViewer.BoreViewerSettings.ToolSettings.StageSettings.GetOrderedStages(tool.Stages);
                        foreach (Stage stage in stages)
                        {
                            if (IsStageVisible(stage))
                            {
                                foreach (Arm arm in stage.Arms)
                                {
                                    foreach (DefinedPad pad in arm.Pads)
                                    {
                                        if (pad.PadType == Pad.PadTypes.Arm)
                                        {
                                            armName = arm.ToString(false, false);
                                            caliperCheckBoxList.Items.Add(armName, drawCalipers[ndxPad]);
                                            ndxPad++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                EnableDisableControls();
            }
        }

        private bool IsStageVisible(Stage stage)
        {
            StageSettings stgsettings = boreViewer.BoreViewerSettings.ToolSettings.StageSettings.GetSettings(stage);
            // A stage with no stored settings counts as visible.
            return (stgsettings == null || stgsettings.Visible);
        }

        public void UpdateSettings()
        {
            if (boreViewer != null)
            {
                BoreViewerDrawingSettings drawSettings = boreViewer.BoreViewerSettings.DrawingSettings;
                bool[] drawCalipers = drawSettings.DrawCalipers;
                // Only the first Items.Count entries are written, and any further array entries
                // keep their values. An empty list leaves the array unchanged.
                for (int i = 0; i < caliperCheckBoxList.Items.Count; i++)
                {
                    drawCalipers[i] = caliperCheckBoxList.GetItemChecked(i);
                }
                drawSettings.DrawCalipers = drawCalipers;
                PopulateFromSettings();
            }
        }

        private void EnableDisableControls()
        {
        }
    }
}
