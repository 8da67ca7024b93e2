/*
 * Wraps a stored scenario record in a tracked entity that belongs to one case, held both as a Case
 * reference and as a CaseId. Setting Case stores the case's record on the wrapped record, copies
 * the case's Id into CaseId and records the previous case for change tracking. EcoCase's Scenarios
 * collection uses this setter when scenarios are added or removed. A CaseId that differs from the
 * held case's Id leads ResetCase to drop that reference. Static helpers create Id-only entities
 * marked as deleted.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco scenario entity over the stored EcoScenario, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoScenario : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoScenario PocoInstance;

        public EcoScenario()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Adopts a loaded record as Unchanged, with no pending operation.
        /// </summary>
        internal EcoScenario(GARRALIN.Kingdom.POCO.EcoScenario poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoScenario();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // Arguments not typed for EcoScenario become null through the as casts and are passed
            // on that way.
            return new SelectedKingdomQueryable<EcoScenario, GARRALIN.Kingdom.POCO.EcoScenario, TResult>(kingdomQueryable as IKingdomQueryable<EcoScenario>, originalExpression as Expression<Func<EcoScenario, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoScenario, GARRALIN.Kingdom.POCO.EcoScenario, TEntity>(kingdomQueryable as IKingdomQueryable<EcoScenario>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoScenarioSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private EcoCase _case;

        [DataMember]
        public EcoCase Case
        {
            get
            {
                // Wraps and caches the record's case on first read; null while the record has
                // none.
                if (_case == null && PocoInstance.Case != null)
                {
                    _case = PocoInstance.Case.GetOrCreateEntity<EcoCase>();
                }

                return _case;
            }
            set
            {
                // Reading Case first loads the cache, so previousValue is the current case. Null
                // always passes the check, even when the reference is already null.
                if (!ReferenceEquals(Case, value) || value == null)
                {
                    var previousValue = _case;
                    _case = value;
                    // The record must hold the new case before FixupCase copies its Id.
                    PocoInstance.Case = value == null ? null : value.PocoInstance;
                    FixupCase(previousValue);
                    OnNavigationPropertyChanged("Case");
                }
            }
        }

        private void FixupCase(EcoCase previousValue)
        {
            // During deserialization no id is copied and no original value is recorded.
            if (IsDeserializing)
            {
                return;
            }

            // Clearing the case leaves CaseId as it was.
            if (Case != null)
            {

                // Example: a case with Id 4 sets CaseId to 4. A ResetCase call with 4 then finds
                // the ids equal and keeps the reference, so the setters do not loop.
                CaseId = Case.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Case", previousValue);
            }
        }

        [DataMember]
        public int CaseId
        {
            get { return GetPropertyValue("CaseId", PocoInstance.CaseId); }
            // ResetCase is handed to the base check as the callback for resetting the reference.
            set { ValidateIntReferenceIdProperty("CaseId", CaseId, value, PocoInstance.CaseId, p => PocoInstance.CaseId = p, resetReference: ResetCase); }
        }

        /// <summary>
        /// Example: with Case.Id at 4, a call with 8 clears Case through its setter, which also
        /// nulls the record's case; a call with 4 leaves it.
        /// </summary>
        private void ResetCase(int newValue)
        {
            if (!IsDeserializing && Case != null && Case.Id != newValue)
            {
                Case = null;
            }
        }

        /// <summary>
        /// A null list gives an empty collection; duplicate ids give separate entities.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            if (ids == null)
            {
                return entities;
            }

            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static EcoScenario CreateEntityAsDeleted(int id)
        {
            // The parameterless constructor first creates a new record in the Added state; the Id
            // is set before the entity is marked deleted.
            var entity = new EcoScenario { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
