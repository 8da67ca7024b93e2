/*
 * Drives two WinForms controls on a shown form against a database well: the pick set selector and
 * the data type filter control. Helpers create named pick sets and add them to the well's image
 * analysis collection, add picks of a given type and depth, and find child controls by their
 * designer names. The controls' stored settings are checked only after UpdateSettings, which
 * copies the widgets' state into the bound objects.
 */
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using Xunit;
using DT = FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.Data.UI.Components.Tests
{
    public class DataUIComponentsTests
    {
        private static ImagePickSet NewPickSet(ImageAnalysisWell db, string name)
        {
            // Creating the set is followed by naming it and adding it to the well's ImagePickSets
            // collection; that collection is what the selector's listed names are checked against.
            var pickSet = (ImagePickSet)ServiceContainer.Instance.GetServiceThrowIfMissing<IImagePickSetService>().CreateImagePickSet(db.Well, name);
            pickSet.Name = name;
            db.Well.Get<IImageAnalysisCollections>().ImagePickSets.Add(pickSet);
            return pickSet;
        }

        private static PickBase AddPick(ImagePickSet pickSet, DT type, double depth)
        {
            var pick = DataTypeFactory.CreateDataType(pickSet, type);
            pick.NominalDepth.Value = depth;
            // Picks are stored by ID; the filter control's in-use counts are checked against these
            // entries.
            pickSet.DataTypes.Add(pick.ID, pick);
            return pick;
        }

        private static T Find<T>(Control control, string name) where T : Control
        {
            // Find searches every descendant; Single throws when the name is missing or repeated,
            // so a renamed designer control fails the test at once.
            return (T)control.Controls.Find(name, true).Single();
        }

        [Fact]
        public void PickSetSelectorListsTheWellsPickSetsAndReportsTheChosenOne()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form())
            {
                NewPickSet(db, "First");
                var second = NewPickSet(db, "Second");
                var selector = new PicksetSelector();
                form.Controls.Add(selector);
                // Showing the form creates the controls' window handles before they are filled.
                form.Show();
                ImagePickSet reported = null;
                // The handler is attached before Well and PickSet are assigned, so the change
                // caused by assigning PickSet is the one reported.
                selector.OnPickSetChanged += p => reported = p;

                selector.Well = db.Well;
                selector.PickSet = second;

                var combo = Find<ComboBox>(selector, "cbxPickSets");
                // Both sets are listed, in the order they were added.
                Assert.Equal(new[] { "First", "Second" }, combo.Items.Cast<ImagePickSet>().Select(p => p.Name));
                Assert.Same(second, reported);
                combo.SelectedIndex = 0;
                // Changing the combo's index alone is not checked; UpdateSettings is what reads
                // the chosen item back into PickSet.
                selector.UpdateSettings();
                Assert.Equal("First", selector.PickSet.Name);
            }
        }

        [Fact]
        public void FilterControlWritesTheCheckedTypesAsASelectedFilter()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form())
            {
                var pickSet = NewPickSet(db, "Picks");
                var bed = AddPick(pickSet, DT.PlanarBedding, 1001);
                var fracture = AddPick(pickSet, DT.OpenFracture, 1002);
                AddPick(pickSet, DT.OpenFracture, 1003);
                var filter = new DataTypeFilter();
                // ShowInUseOnly lists just the types that have picks, each with its count, so the
                // two open fractures show as "(2)".
                var control = new DataTypeFilterControl { DisplayAvailableDataTypes = DataTypeFilterControl.AvailableDataTypes.ShowInUseOnly };
                form.Controls.Add(control);
                form.Show();
                control.Initialise(filter, pickSet);

                Find<RadioButton>(control, "rbSelectedDataTypes").Checked = true;
                var list = Find<CheckedListBox>(control, "listDataTypes");
                // The entries are expected in sorted order.
                Assert.Equal(new[] { fracture.Name + " (2)", bed.Name + " (1)" }.OrderBy(s => s), list.Items.Cast<object>().Select(i => i.ToString()));
                // The entry is found by prefix because its text carries the count suffix.
                list.SetItemChecked(list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(fracture.Name)), true);
                control.UpdateSettings();

                Assert.Equal(DataTypeFilter.FilterMode.Selected, filter.Mode);
                Assert.True(filter.DoesDataTypePassFilter(fracture));
                Assert.False(filter.DoesDataTypePassFilter(bed));

                // The None mode lets nothing through, including the type that is still checked in
                // the list.
                Find<RadioButton>(control, "rbNone").Checked = true;
                control.UpdateSettings();
                Assert.False(filter.DoesDataTypePassFilter(fracture));
            }
        }
    }
}
