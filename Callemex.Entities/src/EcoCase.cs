/*
 * Wraps a stored case record in a tracked entity whose text and id properties read from and write
 * to that record through the base class's value and check helpers. A new instance gets its own
 * empty record in the Added state, while the internal constructor adopts an already loaded record
 * as Unchanged. Scenarios are exposed as a collection of scenario wrappers built on first read.
 * Each later add or remove is copied into the record's own list and into the scenario's back
 * reference, so both sides stay in step.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco case entity over the stored EcoCase, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoCase : CallemexEntity
    {
        /// <summary>
        /// The stored record that every property reads from and writes to; either constructor sets
        /// it before BaseInitialize runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.EcoCase PocoInstance;

        public EcoCase()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Adopts a record that is already loaded instead of creating one, so no Create operation
        /// is requested.
        /// </summary>
        internal EcoCase(GARRALIN.Kingdom.POCO.EcoCase poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoCase();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // Each as cast yields null when the queryable or expression is not typed for EcoCase,
            // and that null is passed on unchanged.
            return new SelectedKingdomQueryable<EcoCase, GARRALIN.Kingdom.POCO.EcoCase, TResult>(kingdomQueryable as IKingdomQueryable<EcoCase>, originalExpression as Expression<Func<EcoCase, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCase, GARRALIN.Kingdom.POCO.EcoCase, TEntity>(kingdomQueryable as IKingdomQueryable<EcoCase>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoCaseSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); }
            // The base check receives the property name, the current value, the new value, the
            // stored value, three fixed flags and a lambda that writes into the record.
            set { ValidateStringProperty("Abbreviation", Abbreviation, value, PocoInstance.Abbreviation, true, 0, false, p => PocoInstance.Abbreviation = p); }
        }

        [DataMember]
        public int AuthoredNameId
        {
            get { return GetPropertyValue("AuthoredNameId", PocoInstance.AuthoredNameId); }
            set { ValidateIntNonReferenceIdProperty("AuthoredNameId", AuthoredNameId, value, PocoInstance.AuthoredNameId, p => PocoInstance.AuthoredNameId = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        private TrackableCollection<EcoScenario> _scenarios;

        [DataMember]
        internal TrackableCollection<EcoScenario> Scenarios
        {
            get
            {
                // The collection is built only on first read; a null field means the record's list
                // has not been wrapped yet.
                if (_scenarios == null)
                {
                    _scenarios = new TrackableCollection<EcoScenario>();
                    foreach (var item in PocoInstance.Scenarios)
                    {
                        _scenarios.Add(item.GetOrCreateEntity<EcoScenario>());
                    }

                    // The handler is attached after the initial fill. Wrapping the existing
                    // scenarios therefore does not run FixupScenarios, which would add their
                    // records to the record's list a second time.
                    _scenarios.CollectionChanged += FixupScenarios;
                }

                return _scenarios;
            }
        }

        /// <summary>
        /// Keeps the record's scenario list and each scenario's Case in step with every change made
        /// to Scenarios.
        /// </summary>
        private void FixupScenarios(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, records and back references arrive as they were, so nothing is
            // copied or tracked.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (EcoScenario item in e.NewItems)
                {
                    PocoInstance.Scenarios.Add(item.PocoInstance);
                    // Goes through EcoScenario.Case's setter, which also stores this case's record
                    // on the scenario's record and copies this case's Id into CaseId.
                    item.Case = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Scenarios");
                }
            }

            if (e.OldItems != null)
            {
                foreach (EcoScenario item in e.OldItems)
                {
                    PocoInstance.Scenarios.Remove(item.PocoInstance);
                    // A scenario that has already been moved to another case keeps that case; only
                    // a back reference to this case is cleared.
                    if (ReferenceEquals(item.Case, this))
                    {
                        item.Case = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "Scenarios");
                }
            }
        }

        internal void ValidateEntity()
        {
        }
    }
}
