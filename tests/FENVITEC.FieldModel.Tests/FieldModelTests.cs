/*
 * Tests of the field model, run on the small model from TestModel. BuildField initialises the
 * field first, which adds its wells, then each well, then any diagram that well created, because
 * each step needs what the one before it set up. The tests check the depth span of wells and
 * diagrams, the links from children back to their parents, rebuilding a diagram, nested loops over
 * one depth list, and that disposing a field clears its wells.
 */
using System.Collections.Generic;
using System.Linq;
using FENVITEC.FieldModel.Image;
using FENVITEC.FieldModel.Settings;
using Xunit;

namespace FENVITEC.FieldModel.Tests
{
    public class FieldModelTests
    {
        private static TestField BuildField()
        {
            var field = new TestField(
                new TestWell("A-1", 1000, 1800, new[] { 0d, 1200, 9.625 }, new[] { 1100d, 2000, 7 }),
                new TestWell("B-2", 900, 1500));
            // The field must be initialised before its wells: that call adds them and gives them
            // the field's FieldID, and each well's diagram only exists once the well has been
            // initialised.
            field.Initialise(new ModelSettings());
            foreach (var well in field.Wells.Cast<TestWell>())
            {
                well.Initialise(field.ModelSettings);
                // Well B-2 has no pipes, so it has no diagram.
                if (well.WellDiagram != null)
                    well.WellDiagram.Initialise(field.ModelSettings);
            }
            return field;
        }

        [Fact]
        public void TheFieldSpansItsWellboresAndItsDiagrams()
        {
            var field = BuildField();

            Assert.Equal(new[] { "A-1", "B-2" }, field.Wells.Select(w => w.Name).OrderBy(n => n));
            Assert.True(field.HasWellDiagram);
            // Wellbores span 1000 to 1800 and 900 to 1500, so the field spans 900 to 1800; A-1's
            // pipes span 0 to 2000.
            Assert.Equal(900, field.MinWellTopDepth);
            Assert.Equal(1800, field.MaxWellBottomDepth);
            Assert.Equal(0, field.MinWellDiagramTopDepth);
            Assert.Equal(2000, field.MaxWellDiagramBottomDepth);
            var a1 = field.Wells.Single(w => w.Name == "A-1");
            // The well spans its wellbore and its diagram; each node leads back to its parent.
            Assert.Equal(new[] { 0d, 2000 }, new[] { a1.TopDepth, a1.BottomDepth });
            Assert.Same(a1, a1.Wellbore.Well);
            Assert.All(a1.WellDiagram.Pipes, p => Assert.Same(a1.WellDiagram, p.WellDiagram));
        }

        [Fact]
        public void ClearingADiagramRemovesItsPipesFromTheGraphAndTellsItsListeners()
        {
            var field = BuildField();
            var diagram = (TestDiagram)field.Wells.Single(w => w.Name == "A-1").WellDiagram;
            var removed = 0;
            diagram.ChildRemoved += (s, e) => removed++;
            var oldPipe = diagram.Pipes.First();

            // Rebuild clears both existing pipes and adds two new ones with new ids, so the event
            // fires twice and the old pipe is gone.
            diagram.Rebuild();

            Assert.Equal(2, removed);
            Assert.Equal(2, diagram.Pipes.Count());
            Assert.DoesNotContain(oldPipe, diagram.Pipes);
        }

        [Fact]
        public void NestedLoopsOverOneDepthListEachWalkItOnce()
        {
            var depths = new DepthInformationBaseEnumerable(new[] { "a", "b" });
            var pairs = new List<string>();
            // The inner loop over the same object must start its own walk; the break once more
            // than 8 pairs exist stops a walk that would otherwise never end.
            foreach (var outer in depths)
            {
                object o = outer.IntObject;
                foreach (var inner in depths)
                    pairs.Add("" + o + inner.IntObject);
                if (pairs.Count > 8)
                    break;
            }

            Assert.Equal(new[] { "aa", "ab", "ba", "bb" }, pairs);
        }

        [Fact]
        public void ABreakoutPickBelongsToTheFieldItIsMadeFor()
        {
            Assert.Equal(7, new TestBreakoutPick(7).FieldID);
        }

        [Fact]
        public void DisposingAFieldClearsTheWellsItWasGiven()
        {
            var field = BuildField();
            var wells = field.Wells.Cast<TestWell>().ToList();

            field.Dispose();

            // Dispose is expected to call ClearData exactly once on each well that was added.
            Assert.All(wells, w => Assert.Equal(1, w.Cleared));
        }
    }
}
