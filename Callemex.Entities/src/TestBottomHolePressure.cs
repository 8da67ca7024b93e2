/*
 * Wraps a stored TestBottomHolePressure record holding optional pressure and depth readings and a
 * required link to a FormationTestHeader. Readings pass through the base class's double checks on
 * write. The FormationTestHeader property lazily builds and caches its entity from the record, and
 * its setter updates cache and record. FixupFormationTestHeader then copies the header's Id into
 * FormationTestHeaderId and records the old header for change tracking. Setting the id directly
 * can clear a loaded header with a different Id, and static helpers turn a list of ids into
 * entities already marked deleted.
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
    /// The test bottom hole pressure entity over the stored TestBottomHolePressure, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestBottomHolePressure : CallemexEntity
    {
        /// <summary>
        /// The record behind every property; a constructor sets it before any accessor runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TestBottomHolePressure PocoInstance;

        public TestBottomHolePressure()
        {
            InitializeNewEntity();
        }

        internal TestBottomHolePressure(GARRALIN.Kingdom.POCO.TestBottomHolePressure poco)
        {
            PocoInstance = poco;
            // An adopted record starts Unchanged with no pending operation. A new one starts Added
            // with Create instead.
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestBottomHolePressure();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestBottomHolePressure, GARRALIN.Kingdom.POCO.TestBottomHolePressure, TResult>(kingdomQueryable as IKingdomQueryable<TestBottomHolePressure>, originalExpression as Expression<Func<TestBottomHolePressure, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestBottomHolePressure, GARRALIN.Kingdom.POCO.TestBottomHolePressure, TEntity>(kingdomQueryable as IKingdomQueryable<TestBottomHolePressure>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TestBottomHolePressureSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public double? CorrectedBHPressure
        {
            get { return GetPropertyValue("CorrectedBHPressure", PocoInstance.CorrectedBHPressure); }
            // Each double setter hands the base check a false flag, the name, the current and
            // stored values, and a lambda, which is the only thing that writes the record field.
            set { ValidateNullableDoubleProperty(false, "CorrectedBHPressure", CorrectedBHPressure, value, PocoInstance.CorrectedBHPressure, p => PocoInstance.CorrectedBHPressure = p); }
        }

        [DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, p => PocoInstance.EndDepth = p); }
        }

        /// <summary>
        /// Null until the first read finds a linked header; after that the getter returns this
        /// cached entity.
        /// </summary>
        private FormationTestHeader _formationTestHeader;

        [DataMember]
        public FormationTestHeader FormationTestHeader
        {
            get
            {
                if (_formationTestHeader == null && PocoInstance.FormationTestHeader != null)
                {
                    _formationTestHeader = PocoInstance.FormationTestHeader.GetOrCreateEntity<FormationTestHeader>();
                }

                return _formationTestHeader;
            }
            set
            {
                // The getter call may load the header first. Null always passes, so clearing an
                // empty link still runs fixup and notification.
                if (!ReferenceEquals(FormationTestHeader, value) || value == null)
                {
                    var previousValue = _formationTestHeader;
                    _formationTestHeader = value;
                    // Record and cache are changed before the fixup, so FixupFormationTestHeader
                    // reads the new header through the getter.
                    PocoInstance.FormationTestHeader = value == null ? null : value.PocoInstance;
                    FixupFormationTestHeader(previousValue);
                    OnNavigationPropertyChanged("FormationTestHeader");
                }
            }
        }

        /// <summary>
        /// Returns at once during deserialization. No collection on FormationTestHeader is updated,
        /// and a null header leaves FormationTestHeaderId unchanged.
        /// </summary>
        private void FixupFormationTestHeader(FormationTestHeader previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (FormationTestHeader != null)
            {

                // Goes through the id setter. ResetFormationTestHeader then sees equal Ids and
                // keeps the header just assigned.
                FormationTestHeaderId = FormationTestHeader.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("FormationTestHeader", previousValue);
            }
        }

        [DataMember]
        public int FormationTestHeaderId
        {
            get { return GetPropertyValue("FormationTestHeaderId", PocoInstance.FormationTestHeaderId); }
            // A non-nullable id, with ResetFormationTestHeader as the reset callback for
            // mismatched headers.
            set { ValidateIntReferenceIdProperty("FormationTestHeaderId", FormationTestHeaderId, value, PocoInstance.FormationTestHeaderId, p => PocoInstance.FormationTestHeaderId = p, resetReference: ResetFormationTestHeader); }
        }

        /// <summary>
        /// Example: with a loaded header of Id 3, a new id of 8 clears the link and a new id of 3
        /// keeps it. Nothing changes while deserializing or when no header is linked.
        /// </summary>
        private void ResetFormationTestHeader(int newValue)
        {
            if (!IsDeserializing && FormationTestHeader != null && FormationTestHeader.Id != newValue)
            {
                FormationTestHeader = null;
            }
        }

        [DataMember]
        public double? PressureGradient
        {
            get { return GetPropertyValue("PressureGradient", PocoInstance.PressureGradient); }
            set { ValidateNullableDoubleProperty(false, "PressureGradient", PressureGradient, value, PocoInstance.PressureGradient, p => PocoInstance.PressureGradient = p); }
        }

        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, p => PocoInstance.StartDepth = p); }
        }

        [DataMember]
        public double? StaticBHPressure
        {
            get { return GetPropertyValue("StaticBHPressure", PocoInstance.StaticBHPressure); }
            set { ValidateNullableDoubleProperty(false, "StaticBHPressure", StaticBHPressure, value, PocoInstance.StaticBHPressure, p => PocoInstance.StaticBHPressure = p); }
        }

        [DataMember]
        public double? WellheadPressure
        {
            get { return GetPropertyValue("WellheadPressure", PocoInstance.WellheadPressure); }
            set { ValidateNullableDoubleProperty(false, "WellheadPressure", WellheadPressure, value, PocoInstance.WellheadPressure, p => PocoInstance.WellheadPressure = p); }
        }

        /// <summary>
        /// A null list yields an empty collection. Each id, duplicates included, yields its own
        /// deleted entity, in list order.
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

        internal static TestBottomHolePressure CreateEntityAsDeleted(int id)
        {
            // The public constructor gives the entity a fresh record marked Added before the Id is
            // set and MarkAsDeleted runs.
            var entity = new TestBottomHolePressure { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
