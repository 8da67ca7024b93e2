/*
 * Creates a file-based database in a unique temporary folder, adds a well with two curve sets, and
 * drives the curve set button. Checking the button fills its context menu, and clicking an item
 * raises CurveSetChanged and sets CurveSet. Dispose removes the folder after each test.
 */
using System;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.UI.WinForms.Components;
using Xunit;

namespace PRIRORA.IP.Common.Controls.Tests
{
    public class CurveSetSelectorButtonTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ipdb-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void PressingTheButtonOffersTheWellsCurveSetsAndPickingOneSelectsIt()
        {
            var api = new FenleVexAPI();
            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(folder);
            string error;
            Assert.True(connection.CreateDatabase(out error), error);
            var database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            Assert.True(database.Connect());
            var well = database.NewWell("W-1");
            well.NewCurveSet("MAIN", 1000, 1100, 0.5);
            var repeat = well.NewCurveSet("REPEAT", 1050, 1100, 0.5);
            ICurveSet picked = null;
            using (var button = new CurveSetSelectorButton { Well = well })
            {
                button.CurveSetChanged += (sender, e) => picked = e.CurveSet;

                // Checking the button builds the menu, with the curve sets in the order they were
                // created.
                button.Checked = true;
                Assert.Equal(2, button.ContextMenuStrip.Items.Count);
                Assert.Equal("REPEAT", button.ContextMenuStrip.Items[1].Text);
                // Clicking the second item must both raise the event with REPEAT and leave it as
                // the button's selection.
                button.ContextMenuStrip.Items[1].PerformClick();

                Assert.Same(repeat, picked);
                Assert.Same(repeat, button.CurveSet);
            }
            database.Close(false);
        }
    }
}
