/*
 * Checks behaviour shared by the entities: change tracking with original values, refused values
 * kept as errors, parent links kept in step on both sides, and the WhereIn query extension. Each
 * test builds fresh entities, so tracking starts from construction.
 */
using System.Linq;
using Callemex.Data.Objects;
using Callemex.Entities;
using Xunit;

namespace Callemex.Entities.Tests
{
    public class EntityTests
    {
        [Fact]
        public void AnEntityTracksChangesToItsStoredObjectAndKeepsRefusedValuesAsErrors()
        {
            // A new entity starts as Added with the Create option. AcceptChanges makes it
            // unchanged, so the next edit shows as Modified.
            var county = new County { Name = "Harris" };
            Assert.Equal(ObjectState.Added, county.ChangeTracker.State);
            Assert.Equal(CRUDOption.Create, county.EntityCRUDOption);

            county.AcceptChanges();
            county.Name = "Brazoria";
            Assert.Equal(ObjectState.Modified, county.ChangeTracker.State);
            Assert.Equal("Harris", county.ChangeTracker.OriginalValues["Name"]);
            // The natural key text wraps the name in colons.
            Assert.Equal(":Brazoria:", county.NaturalKeyValues);

            // The name is the county's natural key, so a blank one is refused: the entity shows
            // what was tried and reports the error.
            county.Name = " ";
            Assert.Equal(" ", county.Name);
            Assert.True(county.HasError("Name"));
            Assert.False(county.IsEntityValid);

            // A valid name clears the error again.
            county.Name = "Galveston";
            Assert.True(county.IsEntityValid);
        }

        [Fact]
        public void SettingAParentKeepsBothSidesOfTheLinkInStep()
        {
            var borehole = new Borehole();
            var survey = new DeviationSurvey();

            // Assigning the parent adds the survey to that borehole's collection. Reassigning it
            // below removes the survey from the old borehole.
            survey.Borehole = borehole;
            Assert.Same(survey, borehole.DeviationSurveys.Single());

            var other = new Borehole();
            survey.Borehole = other;
            Assert.Empty(borehole.DeviationSurveys);
            Assert.Same(survey, other.DeviationSurveys.Single());
        }

        [Fact]
        public void ChangingAPermissionsAllowKeepsTheStoredValueAsTheOriginal()
        {
            var permission = new Permission();
            permission.AcceptChanges();
            permission.StartTracking();

            // Allow normalises its input: "yes" is stored as "1", and the original value recorded
            // when tracking started is "0".
            permission.Allow = "yes";

            Assert.Equal("1", permission.Allow);
            Assert.Equal("0", permission.ChangeTracker.OriginalValues["Allow"]);
        }

        [Fact]
        public void WhereInKeepsOnlyTheGivenValues()
        {
            var ids = new[] { 1, 2, 3, 4 }.AsQueryable();

            // Results keep the source order, not the order of the values, so 4, 2 gives 2, 4. An
            // empty value list gives nothing.
            Assert.Equal(new[] { 2, 4 }, ids.WhereIn(i => i, 4, 2).ToArray());
            Assert.Equal(new[] { 3 }, ids.WhereIn(i => i, 3).ToArray());
            Assert.Empty(ids.WhereIn(i => i, new int[0]));
        }
    }
}
