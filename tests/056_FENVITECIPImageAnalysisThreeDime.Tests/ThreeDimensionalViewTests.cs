using System.Windows.Forms;
using FENVITEC.IP.API.UI.LogPlot;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.Tests
{
    public class ThreeDimensionalViewTests
    {
        [Fact]
        public void EditorOpensWithItsMiniPlot()
        {
            using (var form = new Form())
            {
                IMiniPlotEditor editor = new ThreeDimensionalViewFull();
                Control control = editor.GetControl();
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                form.Show();
                Assert.Same(((ThreeDimensionalViewFull)editor).ThreeDimensionalView, editor.MiniPlot);
                Assert.Equal("3D Visualisation", editor.MiniPlot.LogPlotHeaderSubDescription);
                Assert.Equal("", editor.MiniPlot.SettingsAsSingleLineString);
            }
        }
    }
}
