/*
 * Checks that the well schematic view model keeps only the completion items inside its depth
 * window and turns each one into a pixel rectangle. It also checks that assigning new completion
 * text rebuilds the item list with one change notification, and that an item missing its depths
 * leaves no items at all.
 */
using System.Linq;
using PRIRORA.IP.Modules.WellSchematic.ViewModels;
using Xunit;

namespace PRIRORA.IP.Modules.WellSchematic.Tests
{
    public class WellSchematicViewModelTests
    {
        private const string Completion =
            "<Completion>" +
            "<CompletionItem Type=\"Casing\" Top=\"0\" Bottom=\"3000\" OD=\"9.625\" ID=\"8.681\" Name=\"Surface\"/>" +
            "<CompletionItem Type=\"Tubing\" Top=\"0\" Bottom=\"2800\" OD=\"2.875\" ID=\"2.441\" Name=\"Tubing\"/>" +
            "<CompletionItem Type=\"Liner\" Top=\"3100\" Bottom=\"4000\" OD=\"7\" ID=\"6.184\" Name=\"Liner\"/>" +
            "</Completion>";

        [Fact]
        public void ItemsInTheWindowAreLaidOutInColumnsByOutsideDiameter()
        {
            // The expected sizes fit a depth window from 0 to 3000 drawn 600 px wide and 300 px
            // tall.
            var viewModel = new WellSchematicViewModel(Completion, 0, 3000, 600, 300);

            // The liner starts below the window and is dropped; the three ODs still make 8 columns of 75 px.
            Assert.Equal(new[] { "Surface", "Tubing" }, viewModel.CompletionItems.Select(i => i.Name));
            var casing = viewModel.CompletionItems[0];
            Assert.Equal(new[] { 75, 0, 450, 300 }, new[] { casing.PixelLeft, casing.PixelTop, casing.PixelWidth, casing.PixelHeight });
            var tubing = viewModel.CompletionItems[1];
            // The tubing is 2800 deep in a 3000 window drawn 300 px tall, so 2800 * 300 / 3000 =
            // 280 px; it starts three columns in and spans two.
            Assert.Equal(new[] { 225, 0, 150, 280 }, new[] { tubing.PixelLeft, tubing.PixelTop, tubing.PixelWidth, tubing.PixelHeight });
        }

        [Fact]
        public void NewCompletionDataReplacesTheItemsAndTellsTheView()
        {
            var viewModel = new WellSchematicViewModel(Completion, 0, 3000, 600, 300);
            var changed = 0;
            viewModel.PropertyChanged += (s, e) => { if (e.PropertyName == "CompletionItems") changed++; };

            viewModel.CompletionData = "not xml";

            Assert.Empty(viewModel.CompletionItems);
            // There is exactly one notification: the unparsable text empties the list instead of
            // throwing or notifying twice.
            Assert.Equal(1, changed);
        }

        [Fact]
        public void AnItemWithoutItsDepthsLeavesTheListEmpty()
        {
            var viewModel = new WellSchematicViewModel("<Completion><CompletionItem Type=\"Casing\" OD=\"9.625\" ID=\"8.681\" Name=\"Surface\"/></Completion>", 0, 3000, 600, 300);

            Assert.Empty(viewModel.CompletionItems);
        }
    }
}
