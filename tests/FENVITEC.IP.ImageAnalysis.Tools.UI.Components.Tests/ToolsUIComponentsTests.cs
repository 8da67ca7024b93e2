/*
 * UI tests for the tool components, each placing a control on a shown form. The tool selector is
 * pointed at a well and must list the well's tools, follow a tool added later, and return the
 * chosen tool. The stage settings editor is filled from StageDrawingSettings, changed through its
 * list and move button, and then writes drawing order and visibility back. Find looks up a named
 * child control at any depth under a parent and casts it.
 */
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.Tools.UI.Components.Tests
{
    public class ToolsUIComponentsTests
    {
        public ToolsUIComponentsTests()
        {
            FENVITEC.IP.Services.Services.Instance.AddService(new ServiceInfo(typeof(IImageToolService), "FENVITEC.IP.ImageAnalysis.Tools.ImageToolService, FENVITEC.IP.ImageAnalysis.Tools"));
        }

        private static T Find<T>(Control control, string name) where T : Control
        {
            // Single throws unless exactly one control has that name, so a renamed or duplicated
            // control fails the test at this point.
            return (T)control.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ToolSelectorListsTheWellsToolsAndFollowsToolsAddedToIt()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form())
            {
                // Both tools read IMG from the default curve set, which has 36 columns.
                db.Well.DefaultCurveSet.NewArrayCurve("IMG", 36, 1, false);
                var tools = db.Well.Get<IImageAnalysisCollections>().ImageTools;
                var first = new Image360Tool { Name = "First" };
                first.Source.Name = "IMG";
                tools.Add(first);
                var selector = new ToolSelector();
                form.Controls.Add(selector);
                form.Show();
                selector.Well = db.Well;
                var combo = Find<ComboBox>(selector, "cbxTools");
                // The combo lists tools by FullName, not by Name.
                Assert.Equal(new[] { first.FullName }, combo.Items.Cast<string>());

                var second = new Image360Tool { Name = "Second" };
                second.Source.Name = "IMG";
                // The second tool is fixed up and then added, and the combo shows it without Well
                // being set again.
                second.Fixup(db.Well);
                tools.Add(second);

                Assert.Equal(new[] { first.FullName, second.FullName }, combo.Items.Cast<string>());
                combo.SelectedIndex = 1;
                Assert.Same(second, selector.Tool);
                // The selector is disposed before the using block disposes the form and the well.
                selector.Dispose();
            }
        }

        [Fact]
        public void StageEditorWritesTheStagesDrawingOrderAndVisibility()
        {
            using (var form = new Form())
            {
                var tool = new DipmeterTool { Name = "Dipmeter" };
                foreach (var name in new[] { "A", "B", "C" })
                    tool.Stages.Add(new Stage { Name = name, VerticalOffset = tool.Stages.Count });
                tool.Stages.ForEach(s => s.Fixup(tool));
                var settings = new StageDrawingSettings(tool);
                var editor = new ToolStageSettingsEditor { Tool = tool, StageDrawingSettings = settings };
                form.Controls.Add(editor);
                form.Show();
                editor.PopulateFromSettings();
                var list = Find<ListView>(editor, "lstStages");
                // The list shows C, B, A, the reverse of the order the stages were added; each
                // item's text starts with the stage name.
                Assert.Equal(new[] { "C", "B", "A" }, list.Items.Cast<ListViewItem>().Select(i => i.Text.Split(' ')[0]));

                // Item 2 is A; moving it up gives C, A, B, so item 1 is now A, and unchecking it
                // hides A.
                list.Items[2].Selected = true;
                Find<System.Windows.Forms.Button>(editor, "btnMoveUp").PerformClick();
                list.Items[1].Checked = false;
                editor.UpdateSettings();

                Assert.Equal(new[] { "C", "A", "B" }, settings.GetOrderedStages(tool.Stages, true).Select(s => s.Name));
                Assert.Equal(new[] { "B", "C" }, settings.Settings.Where(s => s.Visible).Select(s => s.Identifier).OrderBy(n => n));
                // The front stage is C, the first stage in the ordered list.
                Assert.Equal("C", settings.GetFrontStageIdentifier());
            }
        }
    }
}
