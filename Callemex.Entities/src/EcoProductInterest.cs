/*
 * Wraps a stored product interest record in a tracked entity that points to a single scenario by
 * both a Scenario reference and a ScenarioId. Assigning Scenario writes the scenario's record into
 * the wrapped record, copies the scenario's Id into ScenarioId and records the old reference for
 * change tracking. A ScenarioId that differs from the held scenario's Id leads ResetScenario to
 * drop that reference. Static helpers create Id-only entities already marked as deleted.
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
    /// The eco product interest entity over the stored EcoProductInterest, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoProductInterest : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoProductInterest PocoInstance;

        public EcoProductInterest()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Adopts a loaded record as Unchanged, with no pending operation.
        /// </summary>
        internal EcoProductInterest(GARRALIN.Kingdom.POCO.EcoProductInterest poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoProductInterest();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // An argument that is not typed for EcoProductInterest turns into null through the as
            // cast and is passed on as null.
            return new SelectedKingdomQueryable<EcoProductInterest, GARRALIN.Kingdom.POCO.EcoProductInterest, TResult>(kingdomQueryable as IKingdomQueryable<EcoProductInterest>, originalExpression as Expression<Func<EcoProductInterest, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoProductInterest, GARRALIN.Kingdom.POCO.EcoProductInterest, TEntity>(kingdomQueryable as IKingdomQueryable<EcoProductInterest>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoProductInterestSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private EcoScenario _scenario;

        [DataMember]
        public EcoScenario Scenario
        {
            get
            {
                // Lazily wraps and caches the record's scenario; the result is null while the
                // record has none.
                if (_scenario == null && PocoInstance.Scenario != null)
                {
                    _scenario = PocoInstance.Scenario.GetOrCreateEntity<EcoScenario>();
                }

                return _scenario;
            }
            set
            {
                // Reading Scenario here fills the cache first, so previousValue holds the current
                // reference. A null value always gets through, even when the reference is already
                // null.
                if (!ReferenceEquals(Scenario, value) || value == null)
                {
                    var previousValue = _scenario;
                    _scenario = value;
                    // The record must hold the new scenario before FixupScenario reads Scenario.Id
                    // from it.
                    PocoInstance.Scenario = value == null ? null : value.PocoInstance;
                    FixupScenario(previousValue);
                    OnNavigationPropertyChanged("Scenario");
                }
            }
        }

        private void FixupScenario(EcoScenario previousValue)
        {
            // Deserialized state is kept exactly as received, with no id copy and no tracked
            // original value.
            if (IsDeserializing)
            {
                return;
            }

            // Clearing the reference leaves ScenarioId at its previous number.
            if (Scenario != null)
            {

                // Example: a scenario with Id 12 sets ScenarioId to 12. A ResetScenario call with
                // 12 then matches and keeps the reference, so the two setters do not call each
                // other endlessly.
                ScenarioId = Scenario.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Scenario", previousValue);
            }
        }

        [DataMember]
        public int ScenarioId
        {
            get { return GetPropertyValue("ScenarioId", PocoInstance.ScenarioId); }
            // ResetScenario is passed to the base check as the callback for resetting the
            // reference.
            set { ValidateIntReferenceIdProperty("ScenarioId", ScenarioId, value, PocoInstance.ScenarioId, p => PocoInstance.ScenarioId = p, resetReference: ResetScenario); }
        }

        /// <summary>
        /// Example: with Scenario.Id at 12, a call with 15 sets Scenario to null through its
        /// setter, which also clears the record's scenario; a call with 12 changes nothing.
        /// </summary>
        private void ResetScenario(int newValue)
        {
            if (!IsDeserializing && Scenario != null && Scenario.Id != newValue)
            {
                Scenario = null;
            }
        }

        /// <summary>
        /// Returns an empty collection for a null list; repeated ids each yield a separate entity.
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

        internal static EcoProductInterest CreateEntityAsDeleted(int id)
        {
            // The parameterless constructor first builds a new record in the Added state; the Id
            // is assigned before the entity is marked deleted.
            var entity = new EcoProductInterest { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
