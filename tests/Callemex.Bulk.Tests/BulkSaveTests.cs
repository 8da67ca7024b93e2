using System;
using System.Collections.Generic;
using System.Linq;
using Callemex.Bulk;
using Callemex.Entities;
using Xunit;

namespace CallemexBulk.Tests
{
    public class BulkSaveTests
    {
        [Fact]
        public void RowsAreWrittenParentsFirstAndUnknownTypesLast()
        {
            // The bulk save inserts and updates type by type in this order (and deletes in the
            // reverse order), so a borehole's well is stored before the borehole.
            var types = new List<Type> { typeof(string), typeof(DeviationSurvey), typeof(Borehole), typeof(Well) };

            types.Sort(new TypeOrderComparer());

            Assert.Equal(new[] { typeof(Well), typeof(Borehole), typeof(DeviationSurvey), typeof(string) }, types);
        }

        [Fact]
        public void TheSqlServerSaverUpdatesAndDeletesFromItsTempTableById()
        {
            Assert.Equal("UPDATE T_Well SET T_Well.Name = ##T.Name ,T_Well.KBElevation = ##T.KBElevation  FROM ##T WHERE T_Well.ID = ##T.ID",
                BulkSaveSql.BuildUpdateCommandText("T_Well", "##T", new[] { "Name", "KBElevation" }));
            Assert.Equal("DELETE FROM T_Well where T_Well.ID in (Select ID from ##T)", BulkSaveSql.BuildDeleteCommandText("T_Well", "##T"));
            Assert.StartsWith("##Temp", BulkSaveSql.GetTempTableName());
            Assert.DoesNotContain("-", BulkSaveSql.GetTempTableName());
        }

        [Fact]
        public void AValidationErrorIsRecordedOnceForTheSameException()
        {
            // Validation runs again before each save; the same failure must not pile up on the
            // entity it marks invalid.
            var well = new Well();
            var failure = new InvalidOperationException("missing parent");

            CallemexBulkValidator.ValidationErrorHandler(well, failure);
            CallemexBulkValidator.ValidationErrorHandler(well, failure);

            Assert.False(well.IsEntityValid);
            Assert.Single(well.Errors);
        }

        [Fact]
        public void IdListsAreQueriedInChunksOfTheGivenSize()
        {
            var chunks = Enumerable.Range(1, 5).ToList().BreakIntoChunks(2);

            Assert.Equal(new[] { 2, 2, 1 }, chunks.Select(c => c.Count));
            Assert.Equal(5, chunks.Last().Single());
            Assert.Throws<ArgumentException>(() => new List<int> { 1 }.BreakIntoChunks(0));
        }
    }
}
