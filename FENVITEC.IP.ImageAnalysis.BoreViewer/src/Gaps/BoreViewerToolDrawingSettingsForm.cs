using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Tools;
using PadBasedTool = FENVITEC.IP.ImageAnalysis.Tools.PadBased.PadBasedTool;
using FENVITEC.IP.ImageAnalysis.Tools.UI;
using FENVITEC.IP.ImageAnalysis.Tools.UI.Components;

namespace FENVITEC.IP.ImageAnalysis.Tools.UI
{
    /// <summary>How a tool settings dialog treats the settings it edits.</summary>
    public enum ToolSettingMode
    {
        /// <summary>The settings a view keeps for its tool: a change makes the view read its data again.</summary>
        CachedSettingsSensitive
    }
}

namespace FENVITEC.IP.ImageAnalysis.UI.ToolManagement
{
    /// <summary>
    /// The bore viewer's tool drawing settings: the order in which a pad-based tool's stages are
    /// drawn. OK writes the order into the tool settings.
    /// </summary>
    public class BoreViewerToolDrawingSettingsForm : Form
    {
        private readonly ToolStageSettingsEditor stageEditor = new ToolStageSettingsEditor();
        private readonly ToolSettings toolSettings;

        public BoreViewerToolDrawingSettingsForm(IWell well, Tool tool, ToolSettings toolSettings, ToolSettingMode mode)
        {
            this.toolSettings = toolSettings;
            Text = "Tool Drawing Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(320, 260);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(152, 228) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(236, 228) };
            AcceptButton = ok;
            CancelButton = cancel;
            stageEditor.SetBounds(8, 8, 304, 212);
            stageEditor.Visible = tool is PadBasedTool;
            if (tool is PadBasedTool)
            {
                stageEditor.Tool = (PadBasedTool)tool;
                stageEditor.StageDrawingSettings = toolSettings.StageSettings;
                stageEditor.PopulateFromSettings();
            }
            Controls.AddRange(new Control[] { stageEditor, ok, cancel });
            ok.Click += delegate
            {
                if (stageEditor.Visible)
                    this.toolSettings.StageSettings = stageEditor.UpdateSettings();
            };
        }
    }
}
