/*
 * Checks that the well depth editor, once initialised with well data and a database, picks that
 * database's well, limits its depth boxes to the well's 1000 to 1010 range, and on UpdateSettings
 * writes either a depth range or the checked zones into the well data. An invalid range leaves the
 * stored values as they were.
 */
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
using FENVITEC.IP.UI.WinForms.Components.ListViews;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.DipAnalysis.Controls.Tests
{
    public class WellDepthEditorTests
    {
        private static T Find<T>(Control control, string name) where T : Control
        {
            return (T)control.Controls.Find(name, true).Single();
        }

        [Fact]
        public void EditorWritesTheChosenDepthRangeOrZonesOfTheWell()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form())
            {
                // Two zones split the well at 1004; "Lower" is the second item the zone list
                // shows.
                var zones = db.Well.ZoneSetManager.CreateZoneSet("Beds", ZoneSet.Zones);
                zones.AddZone(1000, 1004, "Upper");
                zones.AddZone(1004, 1010, "Lower");
                var editor = new WellDepthEditor();
                form.Controls.Add(editor);
                form.Show();
                var wellData = new DipAnalysisWellDataBase();
                // Initialise fills the well data's Well from the database, which here holds the
                // single well.
                editor.Initialise(wellData, db.Database);

                Assert.Same(db.Well, wellData.Well);
                Assert.Equal(1000m, Find<NumericUpDown>(editor, "nupTopDepth").Minimum);
                Assert.Equal(1010m, Find<NumericUpDown>(editor, "nupBottomDepth").Maximum);
                Find<NumericUpDown>(editor, "nupTopDepth").Value = 1002;
                Find<NumericUpDown>(editor, "nupBottomDepth").Value = 1006;
                editor.UpdateSettings();
                Assert.Equal(DipAnalysisWellDataBase.OperationMode.SpecifiedRange, wellData.Mode);
                Assert.Equal(1002, wellData.TopDepth);
                Assert.Equal(1006, wellData.BottomDepth);

                // A top below the bottom is refused and the stored range stays.
                Find<NumericUpDown>(editor, "nupTopDepth").Value = 1008;
                // UpdateSettings with top 1008 above bottom 1006 marks the editor invalid and
                // writes nothing.
                editor.UpdateSettings();
                Assert.False(editor.IsValid);
                Assert.Equal(1002, wellData.TopDepth);

                // The top is put back first so that the switch to zone mode starts from a valid
                // range.
                Find<NumericUpDown>(editor, "nupTopDepth").Value = 1002;
                Find<RadioButton>(editor, "rbSpecifiedZone").Checked = true;
                // Index 0 is expected to be the "Beds" zone set made above.
                Find<ZoneSetComboBox>(editor, "comboZoneSet").SelectedIndex = 0;
                Find<ZoneListView>(editor, "listZones").Items[1].Checked = true;
                editor.UpdateSettings();
                Assert.Equal(DipAnalysisWellDataBase.OperationMode.SpecifiedZone, wellData.Mode);
                Assert.Equal(new[] { "Lower" }, wellData.Zones.Select(z => z.ZoneName));
            }
        }
    }
}
