using System.Collections.Generic;
using System.Linq;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.ServiceModel.Contracts.Data;
using Xunit;

namespace Callemex.Entities.Data.Tests
{
    public class KingdomContextTests
    {
        [Fact]
        public void TheSdkContextTracksAddedObjectsAndMarksDeletionsById()
        {
            // Kingdom.AddObject hands each entity to the context's SDK context; a delete by id
            // marks the tracked entity and adds a stand-in for an id the context has not seen.
            var context = new SdkContext();
            var added = new County { Name = "Harris" };
            var stored = new County { Name = "Brazoria" };
            stored.SetId(7);
            stored.AcceptChanges();

            context.ApplyChanges(added);
            context.ApplyChanges(stored);
            context.ApplyChanges(added);

            Assert.Same(added, context.GetObjectStateEntries(ObjectState.Added).Single());
            Assert.Equal(2, context.GetObjectStateEntries(ObjectState.Added | ObjectState.Unchanged).Count());

            context.AddDeletedEntitiesToContextById<County>(new List<int> { 7, 9 });

            var deleted = context.GetObjectStateEntries<County>(ObjectState.Deleted).ToList();
            Assert.Equal(new[] { 7, 9 }, deleted.Select(c => c.Id).OrderBy(id => id));
            Assert.Contains(stored, deleted);
            Assert.Same(added, context.GetObjectStateEntries(ObjectState.Added).Single());
        }

        [Fact]
        public void ATestFormationWithANegativeFinalFlowingPressureIsRefused()
        {
            // The integrity rule that ValidateSet runs for every added or changed formation test.
            var verify = typeof(KingdomContextValidator).GetMethod("VerifyDatabaseIntegrity",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null,
                new[] { typeof(KingdomContextWrapped), typeof(TestFormation) }, null);
            var test = new TestFormation { FinalFlowingPressure = -5 };

            var error = Assert.Throws<System.Reflection.TargetInvocationException>(() => verify.Invoke(null, new object[] { null, test }));
            Assert.IsType<System.IO.InvalidDataException>(error.InnerException);
        }

        [Fact]
        public void SavedChangesAreReportedPerStateAndTypeAndUnchangedOnesAreLeftOut()
        {
            // The change set that a save sends to the running Kingdom: one set for each state and
            // object type, holding the ids.
            var added = new SharedName { Name = "GR" };
            added.ChangeTracker.State = ObjectState.Added;
            var modified = new SharedName { Name = "RHOB" };
            modified.SetId(12);
            var unchanged = new SharedName { Name = "DT" };
            unchanged.SetId(13);
            unchanged.AcceptChanges();

            var sets = new Dictionary<string, ObjectChangeSet>();
            Callemex.Entities.Data.ExtensionMethods.CompileObjectChangeSets(sets, new List<CallemexEntity> { added, modified, unchanged });

            Assert.Equal(new[] { "Added:SharedName", "Modified:SharedName" }, sets.Keys.OrderBy(k => k));
            Assert.Equal(DataOperation.Refresh, sets["Added:SharedName"].RefreshOperation);
            Assert.Equal(DataOperation.Update, sets["Modified:SharedName"].RefreshOperation);
            Assert.Equal(new[] { 12 }, sets["Modified:SharedName"].Ids);
        }
    }
}
