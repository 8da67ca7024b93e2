/*
 * Lets the user choose a well diagram for the settings' well and run a mini plot's quick setup
 * with it. Initialise must be called first: it stores the plot and settings, fills the combo box
 * with that well's diagrams sorted by name, and preselects the interaction settings' diagram.
 * Clicking Apply passes the selected diagram and well to the plot's QuickSetup.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.IP.Charting.Properties;
using FENVITEC.IP.Resources.Views.IPTabControl;
using FENVITEC.IP.Services.Interfaces.WellDiagram;
using System;
using System.Windows.Forms;
using FENVITEC.IP.UI.VclForms.Components;

namespace FENVITEC.IP.Charting.WellDiagramCrossSection.Controls
{
    public partial class WellDiagramMiniPlotQuickSetupControl : UserControl
    {
        /// <summary>
        /// Both fields are assigned only in Initialise and are used when Apply is clicked.
        /// </summary>
        private IWellDiagramCrossSectionSettings settings;
        private IWellDiagramMiniPlot plot;

        public WellDiagramMiniPlotQuickSetupControl()
        {
            InitializeComponent();
        }

        public void Initialise(IWellDiagramMiniPlot plot, IWellDiagramCrossSectionSettings settings)
        {
            this.settings = settings;
            this.plot = plot;

            // Clearing first keeps repeated Initialise calls from duplicating diagrams.
            this.ComboBoxWellDiagram.Items.Clear();

            foreach (PRIRORA.Common.WellDiagrams.Data.Interfaces.IWellDiagram diagram in new FenleVexAPI().GetService<IWellDiagramService>().GetDiagramsSortedByName(this.settings.Well))
            {
                this.ComboBoxWellDiagram.Items.Add(diagram);
            }

            // The combo box shows each diagram's Name property.
            ComboBoxWellDiagram.DisplayMember = "Name";
            ComboBoxWellDiagram.ValueMember = "Id";

            if(settings.InteractionSettings.WellDiagram != null)
            {
                // The preselection takes effect only if an equal diagram object is among the added
                // items.
                ComboBoxWellDiagram.SelectedItem = settings.InteractionSettings.WellDiagram;
            }
        }

        private void ButtonQuickSetupApply_Click(object sender, EventArgs e)
        {
            // With no selection, the click does nothing.
            if (ComboBoxWellDiagram.SelectedItem != null)
            {
                PRIRORA.Common.WellDiagrams.Data.Interfaces.IWellDiagram diagram =
                    ComboBoxWellDiagram.SelectedItem as PRIRORA.Common.WellDiagrams.Data.Interfaces.IWellDiagram;

                // The message appears only when the selected item is not a well diagram.
                if (diagram == null)
                {
                    MessageBox.Show(
                        "A Well Diagram is needed to run Quick Setup.",
                        "Quick Setup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    this.plot.QuickSetup(settings.Well, diagram);
                }
            }
        }
    }
}
