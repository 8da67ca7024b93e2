/*
 * Wraps one stored capex record, the POCO in PocoInstance, as a tracked entity whose only link is
 * a required Scenario with its ScenarioId key. Setting Scenario writes the POCO reference, then
 * FixupScenario copies the new Id into ScenarioId and records the previous value. Setting
 * ScenarioId goes through a base helper with ResetScenario, which clears a linked Scenario whose
 * Id no longer matches. The fixup touches no collection on the scenario side. Placeholders marked
 * as deleted can be built from bare ids.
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
    /// The eco capex entity over the stored EcoCapex, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoCapex : CallemexEntity
    {
        /// <summary>
        /// Stored object read and written by every property; either constructor assigns it first.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.EcoCapex PocoInstance;

        public EcoCapex()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a given POCO as Unchanged with no CRUD option; a fresh POCO in the Added state
        /// comes from InitializeNewEntity instead.
        /// </summary>
        internal EcoCapex(GARRALIN.Kingdom.POCO.EcoCapex poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoCapex();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The as conversions give null when TEntity is not EcoCapex, and that null is passed on to
        /// the query.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapex, GARRALIN.Kingdom.POCO.EcoCapex, TResult>(kingdomQueryable as IKingdomQueryable<EcoCapex>, originalExpression as Expression<Func<EcoCapex, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapex, GARRALIN.Kingdom.POCO.EcoCapex, TEntity>(kingdomQueryable as IKingdomQueryable<EcoCapex>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoCapexSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached Scenario wrapper, filled on the first read from the POCO via GetOrCreateEntity.
        /// </summary>
        private EcoScenario _scenario;

        [DataMember]
        public EcoScenario Scenario
        {
            get
            {
                if (_scenario == null && PocoInstance.Scenario != null)
                {
                    _scenario = PocoInstance.Scenario.GetOrCreateEntity<EcoScenario>();
                }

                return _scenario;
            }
            set
            {
                // Reading Scenario first runs the lazy getter, so previousValue is the loaded
                // wrapper. The same non-null instance is a no-op, while null always proceeds.
                if (!ReferenceEquals(Scenario, value) || value == null)
                {
                    var previousValue = _scenario;
                    _scenario = value;
                    PocoInstance.Scenario = value == null ? null : value.PocoInstance;
                    FixupScenario(previousValue);
                    OnNavigationPropertyChanged("Scenario");
                }
            }
        }

        private void FixupScenario(EcoScenario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Scenario != null)
            {

                // A null Scenario leaves ScenarioId unchanged. The key setter's ResetScenario sees
                // a matching Id here and keeps the link.
                ScenarioId = Scenario.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Scenario", previousValue);
            }
        }

        /// <summary>
        /// Required int key, validated by ValidateIntReferenceIdProperty with a lambda that writes
        /// PocoInstance.ScenarioId and ResetScenario as the callback.
        /// </summary>
        [DataMember]
        public int ScenarioId
        {
            get { return GetPropertyValue("ScenarioId", PocoInstance.ScenarioId); }
            set { ValidateIntReferenceIdProperty("ScenarioId", ScenarioId, value, PocoInstance.ScenarioId, p => PocoInstance.ScenarioId = p, resetReference: ResetScenario); }
        }

        /// <summary>
        /// Example: Scenario.Id is 2 and the key becomes 8, so Scenario is set to null; skipped
        /// while deserializing.
        /// </summary>
        private void ResetScenario(int newValue)
        {
            if (!IsDeserializing && Scenario != null && Scenario.Id != newValue)
            {
                Scenario = null;
            }
        }

        /// <summary>
        /// Null ids give an empty collection; each id yields one entity.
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

        /// <summary>
        /// The constructor runs before Id is set, so the entity is first Added, then given the Id,
        /// then marked deleted.
        /// </summary>
        internal static EcoCapex CreateEntityAsDeleted(int id)
        {
            var entity = new EcoCapex { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
