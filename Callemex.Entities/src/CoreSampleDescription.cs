/*
 * Wraps a stored CoreSampleDescription record and keeps three links on it, to a
 * CoreSampleAnalysis, a LithologyType and a ShowType, in step with their Id properties. Each link
 * has four parts. A cached entity field holds the linked entity. A property setter writes both
 * that cache and the stored record. A Fixup method copies the linked Id and records the old link
 * for change tracking. A Reset callback drops the link when its Id is set to a different value.
 * Static helpers build entities marked as deleted from a list of ids.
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
    /// The core sample description entity over the stored CoreSampleDescription, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CoreSampleDescription : CallemexEntity
    {
        /// <summary>
        /// The stored record that every property reads and writes; both constructors assign it
        /// before calling BaseInitialize.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.CoreSampleDescription PocoInstance;

        /// <summary>
        /// Creates a new record for insertion: InitializeNewEntity supplies a fresh stored object
        /// and starts it as Added with the Create option.
        /// </summary>
        public CoreSampleDescription()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record already loaded from storage, so it starts Unchanged with no pending
        /// operation; PocoInstance is assigned first, then BaseInitialize is called with the same
        /// object.
        /// </summary>
        internal CoreSampleDescription(GARRALIN.Kingdom.POCO.CoreSampleDescription poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CoreSampleDescription();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The queryable and the expression are narrowed with as casts, so a queryable or
        /// expression over another entity type arrives at SelectedKingdomQueryable as null.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CoreSampleDescription, GARRALIN.Kingdom.POCO.CoreSampleDescription, TResult>(kingdomQueryable as IKingdomQueryable<CoreSampleDescription>, originalExpression as Expression<Func<CoreSampleDescription, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the overload above but without a projection, passing null as the expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CoreSampleDescription, GARRALIN.Kingdom.POCO.CoreSampleDescription, TEntity>(kingdomQueryable as IKingdomQueryable<CoreSampleDescription>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "CoreSampleDescriptionSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached entity for the linked analysis, filled on first read from the stored record's
        /// link.
        /// </summary>
        private CoreSampleAnalysis _coreSampleAnalysis;

        [DataMember]
        public CoreSampleAnalysis CoreSampleAnalysis
        {
            // Wraps the stored link through GetOrCreateEntity on first use; while the stored link
            // is null the getter returns null and checks again on each later read.
            get
            {
                if (_coreSampleAnalysis == null && PocoInstance.CoreSampleAnalysis != null)
                {
                    _coreSampleAnalysis = PocoInstance.CoreSampleAnalysis.GetOrCreateEntity<CoreSampleAnalysis>();
                }

                return _coreSampleAnalysis;
            }
            set
            {
                // Assigning the instance already linked does nothing, but assigning null always
                // runs the update, even when no link existed; the comparison goes through the
                // getter, so an unloaded link is first wrapped from the stored record.
                if (!ReferenceEquals(CoreSampleAnalysis, value) || value == null)
                {
                    var previousValue = _coreSampleAnalysis;
                    _coreSampleAnalysis = value;
                    PocoInstance.CoreSampleAnalysis = value == null ? null : value.PocoInstance;
                    FixupCoreSampleAnalysis(previousValue);
                    OnNavigationPropertyChanged("CoreSampleAnalysis");
                }
            }
        }

        /// <summary>
        /// Does nothing while deserializing. Example: linking an analysis whose Id is 12 sets
        /// CoreSampleAnalysisId to 12, while clearing the link leaves the Id as it was. The
        /// previous link, which may be null, is recorded as the original value only when change
        /// tracking is on.
        /// </summary>
        private void FixupCoreSampleAnalysis(CoreSampleAnalysis previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (CoreSampleAnalysis != null)
            {

                CoreSampleAnalysisId = CoreSampleAnalysis.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("CoreSampleAnalysis", previousValue);
            }
        }

        [DataMember]
        public int CoreSampleAnalysisId
        {
            get { return GetPropertyValue("CoreSampleAnalysisId", PocoInstance.CoreSampleAnalysisId); }
            // ResetCoreSampleAnalysis is handed over as the resetReference callback so that a link
            // disagreeing with the new Id can be dropped.
            set { ValidateIntReferenceIdProperty("CoreSampleAnalysisId", CoreSampleAnalysisId, value, PocoInstance.CoreSampleAnalysisId, p => PocoInstance.CoreSampleAnalysisId = p, resetReference: ResetCoreSampleAnalysis); }
        }

        /// <summary>
        /// Drops the link when its Id differs from the new one. Example: with a linked analysis of
        /// Id 7, a new Id of 9 clears the link. When FixupCoreSampleAnalysis writes the link's own
        /// Id, the two values match and the link stays, so the link setter and the Id setter do not
        /// undo each other.
        /// </summary>
        private void ResetCoreSampleAnalysis(int newValue)
        {
            if (!IsDeserializing && CoreSampleAnalysis != null && CoreSampleAnalysis.Id != newValue)
            {
                CoreSampleAnalysis = null;
            }
        }

        private LithologyType _lithologyType;

        [DataMember]
        public LithologyType LithologyType
        {
            get
            {
                if (_lithologyType == null && PocoInstance.LithologyType != null)
                {
                    _lithologyType = PocoInstance.LithologyType.GetOrCreateEntity<LithologyType>();
                }

                return _lithologyType;
            }
            set
            {
                if (!ReferenceEquals(LithologyType, value) || value == null)
                {
                    var previousValue = _lithologyType;
                    _lithologyType = value;
                    PocoInstance.LithologyType = value == null ? null : (GARRALIN.Kingdom.POCO.LithologyType)value.PocoInstance;
                    FixupLithologyType(previousValue);
                    OnNavigationPropertyChanged("LithologyType");
                }
            }
        }

        private void FixupLithologyType(LithologyType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (LithologyType != null)
            {

                LithologyTypeId = LithologyType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("LithologyType", previousValue);
            }
        }

        [DataMember]
        public int? LithologyTypeId
        {
            get { return GetNullableIdValue("LithologyTypeId", PocoInstance.LithologyTypeId); }
            set { ValidateNullableIntReferenceIdProperty("LithologyTypeId", LithologyTypeId, value, PocoInstance.LithologyTypeId, p => PocoInstance.LithologyTypeId = p, resetReference: ResetLithologyType); }
        }

        /// <summary>
        /// With a nullable Id, setting it to null counts as a difference: a link whose Id is 4
        /// compared with null gives true, so the link is cleared.
        /// </summary>
        private void ResetLithologyType(int? newValue)
        {
            if (!IsDeserializing && LithologyType != null && LithologyType.Id != newValue)
            {
                LithologyType = null;
            }
        }

        private ShowType _showType;

        [DataMember]
        public ShowType ShowType
        {
            get
            {
                if (_showType == null && PocoInstance.ShowType != null)
                {
                    _showType = PocoInstance.ShowType.GetOrCreateEntity<ShowType>();
                }

                return _showType;
            }
            set
            {
                if (!ReferenceEquals(ShowType, value) || value == null)
                {
                    var previousValue = _showType;
                    _showType = value;
                    PocoInstance.ShowType = value == null ? null : (GARRALIN.Kingdom.POCO.ShowType)value.PocoInstance;
                    FixupShowType(previousValue);
                    OnNavigationPropertyChanged("ShowType");
                }
            }
        }

        /// <summary>
        /// Unlike the other two links, this one also keeps the inverse collection in step. The
        /// description leaves the old show type's CoreSampleDescriptions and joins the new one's.
        /// The Contains check stops a second copy when the new show type already lists it.
        /// </summary>
        private void FixupShowType(ShowType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.CoreSampleDescriptions.Remove(this);
            }

            if (ShowType != null)
            {
                if (!ShowType.CoreSampleDescriptions.Contains(this))
                {
                    ShowType.CoreSampleDescriptions.Add(this);
                }

                ShowTypeId = ShowType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ShowType", previousValue);
            }
        }

        [DataMember]
        public int? ShowTypeId
        {
            get { return GetNullableIdValue("ShowTypeId", PocoInstance.ShowTypeId); }
            set { ValidateNullableIntReferenceIdProperty("ShowTypeId", ShowTypeId, value, PocoInstance.ShowTypeId, p => PocoInstance.ShowTypeId = p, resetReference: ResetShowType); }
        }

        private void ResetShowType(int? newValue)
        {
            if (!IsDeserializing && ShowType != null && ShowType.Id != newValue)
            {
                ShowType = null;
            }
        }

        /// <summary>
        /// Returns an empty collection for a null list; every id, duplicates included, gets its own
        /// entity.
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
        /// Builds the entity through the public constructor, so it starts as a new record, then
        /// sets its Id, and only then marks it deleted; no other field is filled.
        /// </summary>
        internal static CoreSampleDescription CreateEntityAsDeleted(int id)
        {
            var entity = new CoreSampleDescription { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
