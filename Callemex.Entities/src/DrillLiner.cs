/*
 * Wraps a stored drill-liner POCO as a tracked entity tied to one borehole and, optionally, to a
 * formation name, hanger type, liner grade and liner type. Each link is held twice, as a lazily
 * built wrapper and as an id. Setting the wrapper writes the POCO, then runs a fixup that copies
 * the wrapper's Id into the id property. Setting the id runs a reset that drops a loaded wrapper
 * whose Id no longer matches. Only Borehole and FormationName keep an inverse DrillLiners
 * collection in step. Static helpers create entities that carry only an id and are marked deleted.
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
    /// The drill liner entity over the stored DrillLiner, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DrillLiner : CallemexEntity
    {
        /// <summary>
        /// The stored object behind every property. Both constructors set it before calling
        /// BaseInitialize.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.DrillLiner PocoInstance;

        /// <summary>
        /// Creates a new liner with a fresh POCO, registered as Added with the Create option.
        /// </summary>
        public DrillLiner()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an existing POCO as Unchanged with no CRUD option.
        /// </summary>
        internal DrillLiner(GARRALIN.Kingdom.POCO.DrillLiner poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.DrillLiner();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The `as` casts give null for any other entity type or expression, and that null is
        /// passed on unchanged.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DrillLiner, GARRALIN.Kingdom.POCO.DrillLiner, TResult>(kingdomQueryable as IKingdomQueryable<DrillLiner>, originalExpression as Expression<Func<DrillLiner, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DrillLiner, GARRALIN.Kingdom.POCO.DrillLiner, TEntity>(kingdomQueryable as IKingdomQueryable<DrillLiner>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "DrillLinerSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                // Built once, and only when the POCO has a borehole. After that the cached wrapper
                // is returned without checking the POCO again.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Also runs on every null assignment, even when the link is already null.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    // The POCO is written before the fixup, so the getter used inside the fixup
                    // sees the new link. When clearing, it cannot re-wrap the old POCO borehole.
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                // The liner is removed from the old borehole before it is added to the new one, so
                // after a move it appears only in the new borehole's DrillLiners.
                previousValue.DrillLiners.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check keeps the liner listed once if the fixup runs again with the
                // same borehole.
                if (!Borehole.DrillLiners.Contains(this))
                {
                    Borehole.DrillLiners.Add(this);
                }

                // The copy goes through the BoreholeId setter, and its reset callback then sees
                // matching ids and keeps this borehole. For example, attaching borehole 42 sets
                // BoreholeId to 42, and ResetBorehole(42) leaves Borehole alone. When Borehole is
                // set to null this block is skipped, so BoreholeId keeps its previous value.
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            // The resetReference callback is how an id change reaches the cached wrapper.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        private void ResetBorehole(int newValue)
        {
            // Clears the link only when a loaded borehole disagrees with the new id. For example,
            // with Borehole.Id 42, setting BoreholeId to 7 sets Borehole to null, and that setter
            // removes the liner from borehole 42's DrillLiners. Setting BoreholeId to 42 changes
            // nothing.
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        private FormationName _formationName;

        [DataMember]
        public FormationName FormationName
        {
            get
            {
                if (_formationName == null && PocoInstance.FormationName != null)
                {
                    _formationName = PocoInstance.FormationName.GetOrCreateEntity<FormationName>();
                }

                return _formationName;
            }
            set
            {
                if (!ReferenceEquals(FormationName, value) || value == null)
                {
                    var previousValue = _formationName;
                    _formationName = value;
                    // The explicit cast throws InvalidCastException if the wrapper's POCO is not a
                    // stored FormationName.
                    PocoInstance.FormationName = value == null ? null : (GARRALIN.Kingdom.POCO.FormationName)value.PocoInstance;
                    FixupFormationName(previousValue);
                    OnNavigationPropertyChanged("FormationName");
                }
            }
        }

        private void FixupFormationName(FormationName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                // As with the borehole, the liner leaves the old formation name's DrillLiners
                // before it joins the new one.
                previousValue.DrillLiners.Remove(this);
            }

            if (FormationName != null)
            {
                if (!FormationName.DrillLiners.Contains(this))
                {
                    FormationName.DrillLiners.Add(this);
                }

                // The int Id is stored in the nullable FormationNameId, whose reset callback keeps
                // this formation name because the ids match.
                FormationNameId = FormationName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("FormationName", previousValue);
            }
        }

        [DataMember]
        public int? FormationNameId
        {
            // Read through GetNullableIdValue rather than GetPropertyValue, unlike the
            // non-nullable BoreholeId.
            get { return GetNullableIdValue("FormationNameId", PocoInstance.FormationNameId); }
            set { ValidateNullableIntReferenceIdProperty("FormationNameId", FormationNameId, value, PocoInstance.FormationNameId, p => PocoInstance.FormationNameId = p, resetReference: ResetFormationName); }
        }

        private void ResetFormationName(int? newValue)
        {
            // The int Id is compared with a nullable value. A null newValue never equals an Id, so
            // setting FormationNameId to null clears a loaded FormationName. A matching value,
            // such as Id 5 with newValue 5, keeps it.
            if (!IsDeserializing && FormationName != null && FormationName.Id != newValue)
            {
                FormationName = null;
            }
        }

        private HangerType _hangerType;

        [DataMember]
        public HangerType HangerType
        {
            get
            {
                if (_hangerType == null && PocoInstance.HangerType != null)
                {
                    _hangerType = PocoInstance.HangerType.GetOrCreateEntity<HangerType>();
                }

                return _hangerType;
            }
            set
            {
                if (!ReferenceEquals(HangerType, value) || value == null)
                {
                    var previousValue = _hangerType;
                    _hangerType = value;
                    PocoInstance.HangerType = value == null ? null : (GARRALIN.Kingdom.POCO.HangerType)value.PocoInstance;
                    FixupHangerType(previousValue);
                    OnNavigationPropertyChanged("HangerType");
                }
            }
        }

        private void FixupHangerType(HangerType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The hanger type has no inverse collection here. The fixup only copies the Id and
            // records the previous value, so a hanger type is not told about its liners through
            // this code.
            if (HangerType != null)
            {

                HangerTypeId = HangerType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("HangerType", previousValue);
            }
        }

        [DataMember]
        public int? HangerTypeId
        {
            get { return GetNullableIdValue("HangerTypeId", PocoInstance.HangerTypeId); }
            set { ValidateNullableIntReferenceIdProperty("HangerTypeId", HangerTypeId, value, PocoInstance.HangerTypeId, p => PocoInstance.HangerTypeId = p, resetReference: ResetHangerType); }
        }

        private void ResetHangerType(int? newValue)
        {
            if (!IsDeserializing && HangerType != null && HangerType.Id != newValue)
            {
                HangerType = null;
            }
        }

        private LinerGrade _linerGrade;

        [DataMember]
        public LinerGrade LinerGrade
        {
            get
            {
                if (_linerGrade == null && PocoInstance.LinerGrade != null)
                {
                    _linerGrade = PocoInstance.LinerGrade.GetOrCreateEntity<LinerGrade>();
                }

                return _linerGrade;
            }
            set
            {
                if (!ReferenceEquals(LinerGrade, value) || value == null)
                {
                    var previousValue = _linerGrade;
                    _linerGrade = value;
                    PocoInstance.LinerGrade = value == null ? null : (GARRALIN.Kingdom.POCO.LinerGrade)value.PocoInstance;
                    FixupLinerGrade(previousValue);
                    OnNavigationPropertyChanged("LinerGrade");
                }
            }
        }

        private void FixupLinerGrade(LinerGrade previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Like the hanger type, the liner grade gets only its Id copied. No collection on it
            // is updated.
            if (LinerGrade != null)
            {

                LinerGradeId = LinerGrade.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("LinerGrade", previousValue);
            }
        }

        [DataMember]
        public int? LinerGradeId
        {
            get { return GetNullableIdValue("LinerGradeId", PocoInstance.LinerGradeId); }
            set { ValidateNullableIntReferenceIdProperty("LinerGradeId", LinerGradeId, value, PocoInstance.LinerGradeId, p => PocoInstance.LinerGradeId = p, resetReference: ResetLinerGrade); }
        }

        private void ResetLinerGrade(int? newValue)
        {
            if (!IsDeserializing && LinerGrade != null && LinerGrade.Id != newValue)
            {
                LinerGrade = null;
            }
        }

        private LinerType _linerType;

        [DataMember]
        public LinerType LinerType
        {
            get
            {
                if (_linerType == null && PocoInstance.LinerType != null)
                {
                    _linerType = PocoInstance.LinerType.GetOrCreateEntity<LinerType>();
                }

                return _linerType;
            }
            set
            {
                if (!ReferenceEquals(LinerType, value) || value == null)
                {
                    var previousValue = _linerType;
                    _linerType = value;
                    PocoInstance.LinerType = value == null ? null : (GARRALIN.Kingdom.POCO.LinerType)value.PocoInstance;
                    FixupLinerType(previousValue);
                    OnNavigationPropertyChanged("LinerType");
                }
            }
        }

        private void FixupLinerType(LinerType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The liner type follows the same id-only rule as the hanger type and the liner grade.
            if (LinerType != null)
            {

                LinerTypeId = LinerType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("LinerType", previousValue);
            }
        }

        [DataMember]
        public int? LinerTypeId
        {
            get { return GetNullableIdValue("LinerTypeId", PocoInstance.LinerTypeId); }
            set { ValidateNullableIntReferenceIdProperty("LinerTypeId", LinerTypeId, value, PocoInstance.LinerTypeId, p => PocoInstance.LinerTypeId = p, resetReference: ResetLinerType); }
        }

        private void ResetLinerType(int? newValue)
        {
            if (!IsDeserializing && LinerType != null && LinerType.Id != newValue)
            {
                // Setting the link to null runs FixupLinerType, which skips the id copy, so
                // LinerTypeId keeps the value that triggered the reset.
                LinerType = null;
            }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list gives an empty collection instead of an exception.
            if (ids == null)
            {
                return entities;
            }

            // Makes one entity per id, in list order. Duplicates are not merged: [3, 3] yields two
            // separate entities with Id 3.
            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static DrillLiner CreateEntityAsDeleted(int id)
        {
            // Built through the public constructor, so the entity first gets a fresh POCO
            // registered as Added. Its Id is then set and MarkAsDeleted is called. No borehole or
            // other link is set.
            var entity = new DrillLiner { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
