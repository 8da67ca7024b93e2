/*
 * Tests the 3D viewer panel in a real form. It is created by reflection from the engine assembly,
 * docked, shown and set up with a two-well field in feet. Each test gets a new form, settings
 * object and viewer. Tests reach the panel's private controls by name through Field<T>, change
 * them, and check the shared ViewerSettings, the legend or the clipboard. Dispose disposes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using FENVITEC.Engine3D.Viewer;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;
using FENVITEC.FieldModel.Tests;
using Xunit;

namespace FENVITEC.Engine3D.Viewer.Tests
{
    /// <summary>
    /// The viewer panel, loaded by name as the 3D plot loads it, shows a field model in a form
    /// under the X server, and its controls drive the engine.
    /// </summary>
    public class ViewerPanelTests : IDisposable
    {
        private readonly Form form = new Form { Width = 900, Height = 700 };
        private readonly ViewerSettings settings = new ViewerSettings();
        private readonly Viewer3DPanel viewer;

        public ViewerPanelTests()
        {
            viewer = Open(form, settings);
        }

        private static Viewer3DPanel Open(Form form, ViewerSettings settings)
        {
            // The DLL is looked for beside the assembly that holds Viewer3DPanel. The concrete
            // type is named by a string, so if it is missing, GetType returns null and Activator
            // throws.
            string path = Path.Combine(Path.GetDirectoryName(typeof(Viewer3DPanel).Assembly.Location), "FENVITEC.Engine3D.dll");
            Type type = Assembly.LoadFrom(path).GetType("FENVITEC.Engine3D.Viewer.Viewer3DControl");
            // The cast needs Viewer3DControl to derive from Viewer3DPanel.
            var viewer = (Viewer3DPanel)Activator.CreateInstance(type);
            viewer.Dock = DockStyle.Fill;
            form.Controls.Add(viewer);
            // The form is shown before SetUp, so the panel already has its window when the field
            // arrives.
            form.Show();

            var field = new TestField(
                new TestWell("A-1", 1000, 1800, new[] { 0d, 1200, 9.625 }, new[] { 1100d, 2000, 7 }),
                new TestWell("B-2", 900, 1500));
            field.ModelSettings = new ModelSettings();
            field.DepthUnitSymbol = "ft";
            ((IModelViewer)viewer).SetUp(field, settings);
            // Runs the pending window messages so that work queued by Show and SetUp is done
            // before the test reads the controls.
            Application.DoEvents();
            return viewer;
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Finds only private instance fields declared on Viewer3DPanel itself. For a name it
        /// cannot find, GetField returns null and the GetValue call throws NullReferenceException.
        /// </summary>
        private T Field<T>(string name)
        {
            return (T)typeof(Viewer3DPanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);
        }

        /// <summary>
        /// Closing the window closes the viewer's dock tabs, with no exception in the window's
        /// message handling; a second window does the same.
        /// </summary>
        [Fact]
        public void TheWindowHoldingTheViewerClosesAndASecondOneOpensAndCloses()
        {
            // While the handler is attached, an exception raised inside window message handling
            // goes to ThreadException instead of escaping, so the test collects it and asserts
            // there were none.
            var errors = new List<Exception>();
            ThreadExceptionEventHandler record = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += record;
            try
            {
                // Closing a shown, modeless form also disposes it, so its controls are torn down
                // here rather than in Dispose.
                form.Close();
                using (var again = new Form())
                {
                    // A second viewer, with its own settings, goes through the same loading and
                    // setup in a new form.
                    Open(again, new ViewerSettings());
                    again.Close();
                }
            }
            finally
            {
                Application.ThreadException -= record;
            }
            Assert.Empty(errors);
        }

        [Fact]
        public void ThePanelShowsTheModelsDepthsAndTheDataLimitsMoveTheView()
        {
            // After SetUp the depth boxes show the model's full range.
            Assert.Equal("0", Field<TextBoxX>("textBoxXDataTopDepth").Text);
            Assert.Equal("2000", Field<TextBoxX>("textBoxXDataBottomDepth").Text);

            // Setting Text moves only the top of the displayed interval at once; the bottom stays
            // at 2000.
            Field<TextBoxX>("textBoxXDataTopDepth").Text = "500";
            Assert.Equal(500, settings.DisplayInterval3DValue.Top);
            Assert.Equal(2000, settings.DisplayInterval3DValue.Bottom);

            // Trace: the span is 2000 − 500 = 1500, and zooming in multiplies it by exp(-0.1),
            // giving about 1357.3.
            Field<FENVITEC.Engine.Viewer.RepeatButton>("button_ZoomIn").PerformClick();
            Assert.Equal(1500 * Math.Exp(-0.1), settings.DisplayInterval3DValue.Bottom - settings.DisplayInterval3DValue.Top, 1);
        }

        [Fact]
        public void PickOptionsShowTheDataTypesAndSetWhatIsShown()
        {
            // Single throws unless exactly one top node has this text.
            var tree = Field<AdvTree>("pickDisplayOptionTree");
            Node dataTypes = tree.Nodes.Single(n => n.Text == "Data Types");
            Assert.Equal(new[] { "Bedding", "Fracture" }, dataTypes.Nodes.Select(n => n.Text));

            // Index 1 is Fracture, following the order asserted above.
            dataTypes.Nodes[1].Checked = true;
            // Unchecking the first pick-type node is what the SurfaceType assertion below reads
            // back.
            tree.Nodes.Single(n => n.Text == "Pick Types").Nodes[0].Checked = false;
            // The changes are checked only after this click; one click leaves ShowPicks false.
            Field<ButtonItem>("buttonX_showPicks").RaiseClick();

            var picks = settings.PickDisplaySettingsValue;
            Assert.True(picks.GetDataTypeVisibleValue("Fracture"));
            Assert.Equal(PickDisplaySettings.FilterMode.Data, picks.GetFilterModeValue());
            Assert.False(picks.GetTypeVisibleValue(PickModelType.SurfaceType));
            Assert.False(settings.ShowPicksValue);
        }

        [Fact]
        public void WellStructureOptionsPlotDiametersAndListThemInTheLegend()
        {
            // Nodes[0] is the root of the tree; its Pipes node holds two entries, matching A-1's
            // two pipes.
            var tree = Field<WellStructureOptionTree>("wellStructureOptionTree");
            Node pipes = tree.Nodes[0].Nodes.Single(n => n.Text == "Pipes");
            Assert.Equal(2, pipes.Nodes.Count);

            // Each pipe node has one child row; Single throws if there are more.
            Node diameter = pipes.Nodes[0].Nodes.Single();
            diameter.Cells[1].Checked = true;
            diameter.Cells[3].Checked = true;

            // DataKey holds the pipe itself, and its Id is the key for its plot settings.
            var pipe = (ICylindricalNode)diameter.DataKey;
            var plot = settings.WellDiagramDisplaySettingsValue.GetElementPlotSettings(new WellDiagramElement(WellDiagramElementType.Pipe, pipe.Id));
            Assert.Equal(FENVITEC.FieldModel.Diagram.WellDiagramPlotDataType.Diameter, plot.ElementPlotDataTypeValue);
            // The legend's items sit in a private field of LegendControl; the first title is the
            // pipe's DisplayDimensions, a space, then its Name.
            var legendItems = (System.Collections.IList)typeof(LegendControl)
                .GetField("_legendItems", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Field<LegendControl>("legendControl"));
            Assert.Equal(pipe.DisplayDimensions + " " + pipe.Name, ((LegendItem)legendItems[0]).Title);
        }

        [Fact]
        public void OrientationHidesTheBarForNoneAndCopyPutsTheViewOnTheClipboard()
        {
            // NoOrientation and Axes behave as exclusive choices: checking Axes unchecks
            // NoOrientation and brings the bar back.
            Field<CheckBoxItem>("checkBoxItem_NoOrientation").Checked = true;
            Assert.False(Field<Bar>("barOrientation").Visible);
            Field<CheckBoxItem>("checkBoxItem_Axes").Checked = true;
            Assert.True(Field<Bar>("barOrientation").Visible);
            Assert.False(Field<CheckBoxItem>("checkBoxItem_NoOrientation").Checked);

            // Cleared first, so ContainsImage can only be true if the copy button put an image
            // there.
            Clipboard.Clear();
            Field<ButtonItem>("buttonItem_Copy").RaiseClick();
            Assert.True(Clipboard.ContainsImage());
        }
    }
}
