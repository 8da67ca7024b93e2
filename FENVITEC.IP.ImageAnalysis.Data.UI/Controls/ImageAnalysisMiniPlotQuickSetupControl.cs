using System;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Data.UI.Controls
{
    /// <summary>
    /// The quick set-up of an image-analysis mini plot in a log-plot track: the well's image tool
    /// and pick set to draw; Apply sets the plot up with them.
    /// </summary>
    public class ImageAnalysisMiniPlotQuickSetupControl : UserControl
    {
        private readonly ComboBox comboTools = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", Left = 70, Top = 4, Width = 170 };
        private readonly ComboBox comboPickSets = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", Left = 70, Top = 32, Width = 170 };
        private readonly Button buttonApply = new Button { Text = "Apply", Left = 165, Top = 60, Width = 75 };
        private IWell well;
        private IImageAnalysisMiniPlot plot;

        public ImageAnalysisMiniPlotQuickSetupControl()
        {
            Height = 90;
            Width = 250;
            Controls.Add(new Label { Text = "Tool", Left = 4, Top = 7, Width = 60 });
            Controls.Add(new Label { Text = "Pick set", Left = 4, Top = 35, Width = 60 });
            Controls.AddRange(new Control[] { comboTools, comboPickSets, buttonApply });
            buttonApply.Click += ButtonApply_Click;
        }

        /// <summary>Lists the well's image tools and pick sets, selecting those the plot draws.</summary>
        public void Initialise(IWell well, IImageAnalysisMiniPlot plot)
        {
            this.well = well;
            this.plot = plot;
            IImageAnalysisCollections collections = well.Get<IImageAnalysisCollections>();
            comboTools.Items.Clear();
            comboTools.Items.AddRange(collections.ImageTools.Cast<object>().ToArray());
            comboTools.SelectedItem = collections.ImageTools.FirstOrDefault(t => plot.Tool != null && t.Name == plot.Tool.Name);
            comboPickSets.Items.Clear();
            comboPickSets.Items.AddRange(collections.ImagePickSets.Cast<object>().ToArray());
            comboPickSets.SelectedItem = collections.ImagePickSets.FirstOrDefault(p => p.ID == plot.PickSetID);
        }

        private void ButtonApply_Click(object sender, EventArgs e)
        {
            if (plot != null)
                plot.QuickSetup(well, comboTools.SelectedItem as ITool, comboPickSets.SelectedItem as IImagePickSet, null);
        }
    }
}
