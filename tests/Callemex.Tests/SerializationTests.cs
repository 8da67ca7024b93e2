/*
 * Checks that a CallemexListItem tree survives GetXml and ObjectSerialization.Deserialize. It also
 * checks that PreferredTDListFile keeps its borehole and TD pairs on disk while its author mode
 * moves between Preferred and Project. Each test instance gets its own temp folder, which Dispose
 * deletes after the test.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Callemex.Collections;
using Callemex.PreferredTDList;
using Callemex.Xml.Serialization;
using Xunit;

namespace Callemex.Tests
{
    public class SerializationTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        [Fact]
        public void ListItemTreeRoundTripsThroughXml()
        {
            var root = new CallemexListItem(CallemexListItemType.WellList);
            var well = new CallemexListItem(11, "Well 11") { IsSelected = true, Color = new IndexedColor(ColorName.Blue) };
            well.AddChild(new CallemexListItem(12, "Borehole 12"));
            root.AddChild(well);

            var xml = CallemexListItem.GetXml(root);
            var copy = ObjectSerialization.Deserialize<CallemexListItem>(System.Xml.Linq.XDocument.Parse(xml));

            Assert.StartsWith("<SelectionList", xml);
            // The WellList root comes back named Well, with child type Well.
            Assert.Equal("Well", copy.Name);
            Assert.Equal(CallemexListItemType.Well, copy.ChildType);
            var child = copy.Children.Single();
            Assert.Equal(new object[] { 11, "Well 11", true, ColorName.Blue }, new object[] { child.Id, child.Name, child.IsSelected, child.Color.Name });
            Assert.Equal("Borehole 12", child.Children.Single().Name);
        }

        [Fact]
        public void PreferredListMovesBetweenModesAndKeepsItsPairs()
        {
            var file = new PreferredTDListFile(_folder) { SerializationMode = SerializingMode.Hybrid };
            var pairs = new Collection<BoreholeTDId> { new BoreholeTDId { BoreholeId = 4, TDId = 40 }, new BoreholeTDId { BoreholeId = 5, TDId = 50 } };
            // Before any mode is set, the mode reads Undefined and asking for the list throws.
            Assert.Equal(PreferredTDMode.Undefined, file.AuthorPreferredTDMode);
            Assert.Throws<InvalidOperationException>(() => file.PreferredTDList);

            // Choosing Preferred writes the pairs and the last chart id 50 to a file under
            // PreferredLists in the folder.
            file.SetAuthorPreferredTDMode(PreferredTDMode.Preferred, pairs, 5, 50);
            Assert.True(File.Exists(Path.Combine(_folder, "PreferredLists", "MyDefaultPreferredTDList.wtd")));
            var list = file.PreferredTDList;
            Assert.Equal(new[] { 4, 5 }, list.Pairs.Select(p => p.BoreholeId));
            Assert.Equal(50, list.LastTDChartId);

            // Switching to Project with no pairs leaves the written list in place.
            file.SetAuthorPreferredTDMode(PreferredTDMode.Project, null, 0, 0);
            Assert.Equal(PreferredTDMode.Project, file.AuthorPreferredTDMode);
            Assert.True(file.PreferredTDListExist());

            // An empty collection does not replace the stored pairs, so going back to Preferred
            // still reads TD ids 40 and 50.
            file.SetAuthorPreferredTDMode(PreferredTDMode.Preferred, new Collection<BoreholeTDId>(), 0, 0);
            Assert.Equal(new[] { 40, 50 }, file.PreferredTDList.Pairs.Select(p => p.TDId));
            // Undefined can be read but not set.
            Assert.Throws<InvalidOperationException>(() => file.SetAuthorPreferredTDMode(PreferredTDMode.Undefined, null, 0, 0));
        }
    }
}
