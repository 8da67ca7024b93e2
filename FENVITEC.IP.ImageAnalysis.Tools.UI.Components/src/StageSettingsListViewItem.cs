using System.Windows.Forms;

namespace FENVITEC.IP.ImageAnalysis.Tools.UI.Components
{
    /// <summary>
    /// A row of the stage list: the stage's name, checked while the stage is drawn, and the
    /// drawing settings it writes back.
    /// </summary>
    internal class StageSettingsListViewItem : ListViewItem
    {
        private readonly StageSettings settings;

        public StageSettingsListViewItem(PadBased.Stage stage, StageSettings settings)
            : base(stage.ToString())
        {
            this.settings = settings;
            Checked = settings.Visible;
        }

        /// <summary>Writes the row's visibility and the given drawing order to its settings.</summary>
        public void UpdateSettings(int priority)
        {
            settings.Order = priority;
            settings.Visible = Checked;
        }

        /// <summary>Marks the row that is drawn in front.</summary>
        public void ShowPriority(bool highest)
        {
            ImageKey = highest ? "Priority" : "Blank";
        }
    }
}
