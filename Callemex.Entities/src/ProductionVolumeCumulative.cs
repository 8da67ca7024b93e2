/*
 * Exposes a stored cumulative production volume record as a tracked entity. Every property reads
 * and writes through the wrapped record, and writes go through the base class's checking helpers.
 * Two references, to a producing reservoir and a source, are kept in step with their Id
 * properties: setting a reference copies its Id, and setting an Id that no longer matches the
 * loaded reference clears that reference. The reservoir link is mirrored in the reservoir's
 * ProductionVolumeCumulatives collection, while the source link has no back collection. All of
 * these fix-ups are skipped while deserializing.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The production volume cumulative entity over the stored ProductionVolumeCumulative, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProductionVolumeCumulative : CallemexEntity
    {
        /// <summary>
        /// The wrapped stored record behind every property; both constructors set it before
        /// BaseInitialize runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.ProductionVolumeCumulative PocoInstance;

        /// <summary>
        /// A new entity gets a fresh record marked Added with the Create option; the internal
        /// constructor instead wraps an existing record as Unchanged with no option.
        /// </summary>
        public ProductionVolumeCumulative()
        {
            InitializeNewEntity();
        }

        internal ProductionVolumeCumulative(GARRALIN.Kingdom.POCO.ProductionVolumeCumulative poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ProductionVolumeCumulative();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionVolumeCumulative, GARRALIN.Kingdom.POCO.ProductionVolumeCumulative, TResult>(kingdomQueryable as IKingdomQueryable<ProductionVolumeCumulative>, originalExpression as Expression<Func<ProductionVolumeCumulative, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionVolumeCumulative, GARRALIN.Kingdom.POCO.ProductionVolumeCumulative, TEntity>(kingdomQueryable as IKingdomQueryable<ProductionVolumeCumulative>, null, currentAuthorId);
        }

        /// <summary>
        /// Hands the wrapped record to the base class under its interface type.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ProductionVolumeCumulativeSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private ProducingReservoir _producingReservoir;

        [DataMember]
        public ProducingReservoir ProducingReservoir
        {
            // The reservoir wrapper is built lazily from the record's reference on first read and
            // then cached; once cached, it is returned without looking at the record again.
            get
            {
                if (_producingReservoir == null && PocoInstance.ProducingReservoir != null)
                {
                    _producingReservoir = PocoInstance.ProducingReservoir.GetOrCreateEntity<ProducingReservoir>();
                }

                return _producingReservoir;
            }
            set
            {
                // Runs when the value is a different object, and also on every null assignment
                // even when already null, so clearing always reaches the fix-up. Reading
                // ProducingReservoir here can itself trigger the lazy load.
                if (!ReferenceEquals(ProducingReservoir, value) || value == null)
                {
                    var previousValue = _producingReservoir;
                    _producingReservoir = value;
                    PocoInstance.ProducingReservoir = value == null ? null : value.PocoInstance;
                    FixupProducingReservoir(previousValue);
                    OnNavigationPropertyChanged("ProducingReservoir");
                }
            }
        }

        private void FixupProducingReservoir(ProducingReservoir previousValue)
        {
            // While deserializing, the back collections, the Id and the original value are all
            // left untouched.
            if (IsDeserializing)
            {
                return;
            }

            // Leaving the old reservoir's collection first keeps this entity from being listed
            // under two reservoirs after a move.
            if (previousValue != null)
            {
                previousValue.ProductionVolumeCumulatives.Remove(this);
            }

            if (ProducingReservoir != null)
            {
                // The Contains check stops a second entry when the new reservoir already lists
                // this entity.
                if (!ProducingReservoir.ProductionVolumeCumulatives.Contains(this))
                {
                    ProducingReservoir.ProductionVolumeCumulatives.Add(this);
                }

                // The copy goes through the Id setter, whose reset callback then sees matching Ids
                // (for example 7 and 7) and keeps the reference. When the reference is cleared,
                // this step is skipped, so the Id keeps its old value.
                ProducingReservoirId = ProducingReservoir.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ProducingReservoir", previousValue);
            }
        }

        [DataMember]
        public int? ProducingReservoirId
        {
            get { return GetNullableIdValue("ProducingReservoirId", PocoInstance.ProducingReservoirId); }
            // ResetProducingReservoir is handed to the checking helper as the reset callback,
            // tying the loaded reference to the new Id.
            set { ValidateNullableIntReferenceIdProperty("ProducingReservoirId", ProducingReservoirId, value, PocoInstance.ProducingReservoirId, p => PocoInstance.ProducingReservoirId = p, resetReference: ResetProducingReservoir); }
        }

        private void ResetProducingReservoir(int? newValue)
        {
            // With a loaded reservoir of Id 7, a new value of 9 or null differs, so the reference
            // is cleared. Clearing runs the fix-up, which removes this entity from the old
            // reservoir's collection.
            if (!IsDeserializing && ProducingReservoir != null && ProducingReservoir.Id != newValue)
            {
                ProducingReservoir = null;
            }
        }

        private Source _source;

        [DataMember]
        public Source Source
        {
            get
            {
                if (_source == null && PocoInstance.Source != null)
                {
                    _source = PocoInstance.Source.GetOrCreateEntity<Source>();
                }

                return _source;
            }
            set
            {
                if (!ReferenceEquals(Source, value) || value == null)
                {
                    var previousValue = _source;
                    _source = value;
                    PocoInstance.Source = value == null ? null : value.PocoInstance;
                    FixupSource(previousValue);
                    OnNavigationPropertyChanged("Source");
                }
            }
        }

        private void FixupSource(Source previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Unlike the reservoir, a source keeps no back collection here, so only the Id is
            // copied.
            if (Source != null)
            {

                SourceId = Source.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Source", previousValue);
            }
        }

        [DataMember]
        public int? SourceId
        {
            get { return GetNullableIdValue("SourceId", PocoInstance.SourceId); }
            set { ValidateNullableIntReferenceIdProperty("SourceId", SourceId, value, PocoInstance.SourceId, p => PocoInstance.SourceId = p, resetReference: ResetSource); }
        }

        private void ResetSource(int? newValue)
        {
            // Same rule as for the reservoir: a loaded source whose Id differs from the new value,
            // including null, is dropped.
            if (!IsDeserializing && Source != null && Source.Id != newValue)
            {
                Source = null;
            }
        }

        [DataMember]
        public string IsCalculated
        {
            get { return GetPropertyValue("IsCalculated", PocoInstance.IsCalculated); }
            set { ValidateStringProperty("IsCalculated", IsCalculated, value, PocoInstance.IsCalculated, true, 0, false, p => PocoInstance.IsCalculated = p); }
        }

        [DataMember]
        public string ParentIId
        {
            get { return GetPropertyValue("ParentIId", PocoInstance.ParentIId); }
            set { ValidateStringProperty("ParentIId", ParentIId, value, PocoInstance.ParentIId, true, 0, false, p => PocoInstance.ParentIId = p); }
        }

        internal void ValidateEntity()
        {
        }
    }
}
