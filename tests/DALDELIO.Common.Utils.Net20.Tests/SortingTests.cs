/*
 * Checks that SortableBindingList sorts through IBindingList by a named property using a natural
 * string comparer, and moves items by index. It also checks that AlphaNumericComparer compares
 * runs of digits by their value.
 */
using System.ComponentModel;
using System.Linq;
using DALDELIO.Common.Utils.Net20;
using Xunit;

namespace DALDELIO.Common.Utils.Net20.Tests
{
    public class SortingTests
    {
        public class Well
        {
            public string Name { get; set; }
            public double Depth { get; set; }
        }

        [Fact]
        public void SortsByAPropertyWithNaturalOrderForNames()
        {
            var list = new SortableBindingList<Well>();
            // Depth is set to the name length but plays no part in any sort here.
            foreach (var name in new[] { "Well 10", "Well 2", "well 1" }) list.Add(new Well { Name = name, Depth = name.Length });
            list.StringSortComparer = new AlphaNumericComparer();

            var byName = TypeDescriptor.GetProperties(typeof(Well))["Name"];
            ((IBindingList)list).ApplySort(byName, ListSortDirection.Ascending);
            // 'Well 10' comes after 'Well 2' because 10 is compared as a number, and 'well 1'
            // leads whatever its case.
            Assert.Equal(new[] { "well 1", "Well 2", "Well 10" }, list.Select(w => w.Name));

            ((IBindingList)list).ApplySort(byName, ListSortDirection.Descending);
            Assert.Equal("Well 10", list[0].Name);

            Assert.True(list.Move(0, 2));
            Assert.Equal("well 1", list[0].Name);
            // An index past the end gives false.
            Assert.False(list.Move(5, 0));
        }

        [Fact]
        public void NaturalOrderComparesDigitRunsByValue()
        {
            var comparer = new AlphaNumericComparer();
            Assert.True(comparer.Compare("A9", "A10") < 0);
            Assert.True(comparer.Compare("A010", "A9") > 0);
            Assert.True(comparer.Compare("abc", "ABD") < 0);
            // Null sorts before a string, and non-string objects are compared too.
            Assert.True(comparer.Compare((object)null, "x") < 0);
            Assert.True(comparer.Compare((object)3, (object)2) > 0);
        }
    }
}
