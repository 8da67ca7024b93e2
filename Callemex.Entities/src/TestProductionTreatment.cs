/*
 * Adds property-name constants and helpers that turn bare ids into entities marked for deletion.
 * IsNaturalKeyModified reads the natural-key name list to see whether any recorded original value
 * belongs to a key property. CreateEntitiesAsDeleted calls CreateEntityAsDeleted once per id.
 */
namespace Callemex.Entities
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;
    using System.Data.Objects.DataClasses;
    using System.Data.Objects;
	using System.Linq.Expressions;
	using Callemex.Entities.UtilityFunctions;
	using Callemex.Data;

    public partial class TestProductionTreatment
    {
        /// <summary>
        /// Each constant equals the string the matching property passes to GetPropertyValue or the
        /// validators, so it can replace a literal name.
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string TestProductionId = "TestProductionId";
            public const string TreatmentNumber = "TreatmentNumber";
            public const string TreatmentType = "TreatmentType";
            public const string TreatmentAmount = "TreatmentAmount";
            public const string TreatmentUnit = "TreatmentUnit";
            public const string InjectionRate = "InjectionRate";
            public const string StageNumber = "StageNumber";
            public const string FormationBreakdownPressure = "FormationBreakdownPressure";
            public const string ProppantAmount = "ProppantAmount";
            public const string ProppantUnit = "ProppantUnit";
            public const string ProppantTypeId = "ProppantTypeId";
            public const string ProppantAgent = "ProppantAgent";
            public const string Comment = "Comment";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            /// <summary>
            /// Holds the same five names, in the same order, as CompositeKeys. If the change
            /// tracker holds an original value under any of them, IsNaturalKeyModified returns
            /// true.
            /// </summary>
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> { PropertyName.StartDepth, PropertyName.EndDepth, PropertyName.TestProductionId, PropertyName.TreatmentNumber, PropertyName.TreatmentType });

        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            // A null list gives an empty collection instead of an exception. Duplicate ids are not
            // merged: {4, 4} yields two separate entities, each with Id 4.
            if (ids == null)
                return new Collection<CallemexEntity>();
            Collection<CallemexEntity> entities = new Collection<CallemexEntity>();
            foreach (var i in ids)
                entities.Add(CreateEntityAsDeleted(i));
            return entities;
        }

        internal static TestProductionTreatment CreateEntityAsDeleted(int id)
        {
            // Only Id is set. The default constructor starts the entity as Added with a fresh
            // POCO, and MarkAsDeleted is then called on it.
            var me = new TestProductionTreatment { Id = id };
            me.MarkAsDeleted();
            return me;
        }
    }
}
