/*
 * Wraps one stored drill show record, the POCO held in PocoInstance, as a tracked entity with
 * seven links to related entities, each paired with an integer key property. Each link setter
 * keeps the cached wrapper, the POCO's own reference and the key property in step. For Borehole,
 * ChloridesChange, ChromaAnalysis, FormationName and ShowType it also keeps the related entity's
 * DrillShows collection in step. A link setter writes the POCO, then its Fixup method copies the
 * new Id into the key, and then the change notification is raised. A key setter goes through a
 * base helper with a Reset callback that drops a linked entity whose Id no longer matches. The
 * static CreateEntit... methods build placeholders marked as deleted from bare ids.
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
    /// The drill show entity over the stored DrillShow, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DrillShow : CallemexEntity
    {
        /// <summary>
        /// The stored object that every property below reads and writes; either constructor assigns
        /// it before anything else runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.DrillShow PocoInstance;

        /// <summary>
        /// For a record that is not yet stored; InitializeNewEntity supplies its POCO and starting
        /// state.
        /// </summary>
        public DrillShow()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a POCO handed in by the caller and starts it as Unchanged with no CRUD option, so
        /// only edits made afterwards count as changes.
        /// </summary>
        internal DrillShow(GARRALIN.Kingdom.POCO.DrillShow poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// PocoInstance is assigned before BaseInitialize because that same object is passed to it;
        /// the new record starts in the Added state with the Create option.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.DrillShow();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds a projecting query over DrillShow for the given selector and author id. Both
        /// arguments are converted with as, which gives null when TEntity is not DrillShow, and
        /// that null is what gets passed on.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DrillShow, GARRALIN.Kingdom.POCO.DrillShow, TResult>(kingdomQueryable as IKingdomQueryable<DrillShow>, originalExpression as Expression<Func<DrillShow, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// The same query without a selector: null is passed in its place and TEntity is used as
        /// the result type.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DrillShow, GARRALIN.Kingdom.POCO.DrillShow, TEntity>(kingdomQueryable as IKingdomQueryable<DrillShow>, null, currentAuthorId);
        }

        /// <summary>
        /// Exposes PocoInstance to the base class through the IKingdomPocoEntity interface.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "DrillShowSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached wrapper for the POCO's Borehole, filled on the first read and replaced by the
        /// setter.
        /// </summary>
        private Borehole _borehole;

        /// <summary>
        /// The first read turns the POCO's Borehole into an entity with GetOrCreateEntity and
        /// caches it. While the POCO has no Borehole, the getter returns null and caches nothing.
        /// </summary>
        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Reading Borehole here runs the lazy getter first, so previousValue holds the
                // loaded wrapper and not an unfilled null. Assigning the same non-null instance
                // does nothing. Null always passes, so clearing an already empty link still
                // records the original value and raises the notification.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    // The cache and the POCO reference are both set before FixupBorehole runs,
                    // because the fixup reads Borehole back to find the new parent.
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        /// <summary>
        /// Brings both sides of the link into line after a change. Example: moving from borehole A
        /// (Id 3) to borehole B (Id 5) removes this show from A.DrillShows, adds it to B.DrillShows
        /// and sets BoreholeId to 5.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            // While deserializing, the whole fixup is skipped: no collection, key or
            // change-tracker entry is touched.
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DrillShows.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check keeps the show from being listed twice when the parent's
                // collection already holds it.
                if (!Borehole.DrillShows.Contains(this))
                {
                    Borehole.DrillShows.Add(this);
                }

                // This assignment runs the BoreholeId setter. ResetBorehole, given this same
                // value, finds Borehole.Id equal to it and clears nothing, so the link survives.
                // Only a non-null Borehole writes the key; clearing the link leaves BoreholeId as
                // it was.
                BoreholeId = Borehole.Id;
            }

            // The previous link, possibly null, is recorded under the property name only when
            // change tracking is on.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        /// <summary>
        /// Required key, stored as a non-nullable int. Reads go through GetPropertyValue with the
        /// POCO's value. Writes go through ValidateIntReferenceIdProperty, which gets the current
        /// value, the new value, the stored value, a lambda that writes PocoInstance.BoreholeId,
        /// and ResetBorehole.
        /// </summary>
        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        /// <summary>
        /// Drops the linked Borehole when the key no longer matches it. Example: Borehole.Id is 3
        /// and the key becomes 5, so Borehole is set to null, and that setter's fixup removes this
        /// show from the old borehole's DrillShows. Nothing happens while deserializing or when the
        /// POCO has no Borehole.
        /// </summary>
        private void ResetBorehole(int newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        /// <summary>
        /// Cached wrapper for the POCO's ChloridesChange, filled lazily like the Borehole cache.
        /// </summary>
        private ChloridesChange _chloridesChange;

        /// <summary>
        /// Lazy read as for Borehole; the setter casts the wrapper's PocoInstance to the POCO
        /// ChloridesChange type before storing it.
        /// </summary>
        [DataMember]
        public ChloridesChange ChloridesChange
        {
            get
            {
                if (_chloridesChange == null && PocoInstance.ChloridesChange != null)
                {
                    _chloridesChange = PocoInstance.ChloridesChange.GetOrCreateEntity<ChloridesChange>();
                }

                return _chloridesChange;
            }
            set
            {
                // Same rule as the Borehole setter: the identical non-null instance is a no-op,
                // and null always goes through.
                if (!ReferenceEquals(ChloridesChange, value) || value == null)
                {
                    var previousValue = _chloridesChange;
                    _chloridesChange = value;
                    PocoInstance.ChloridesChange = value == null ? null : (GARRALIN.Kingdom.POCO.ChloridesChange)value.PocoInstance;
                    FixupChloridesChange(previousValue);
                    OnNavigationPropertyChanged("ChloridesChange");
                }
            }
        }

        /// <summary>
        /// Same steps as FixupBorehole, with ChloridesChange.DrillShows as the collection on the
        /// other side and ChloridesChangeId as the key.
        /// </summary>
        private void FixupChloridesChange(ChloridesChange previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DrillShows.Remove(this);
            }

            if (ChloridesChange != null)
            {
                if (!ChloridesChange.DrillShows.Contains(this))
                {
                    ChloridesChange.DrillShows.Add(this);
                }

                ChloridesChangeId = ChloridesChange.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ChloridesChange", previousValue);
            }
        }

        /// <summary>
        /// Nullable key, read through GetNullableIdValue and written through
        /// ValidateNullableIntReferenceIdProperty with ResetChloridesChange as the callback.
        /// </summary>
        [DataMember]
        public int? ChloridesChangeId
        {
            get { return GetNullableIdValue("ChloridesChangeId", PocoInstance.ChloridesChangeId); }
            set { ValidateNullableIntReferenceIdProperty("ChloridesChangeId", ChloridesChangeId, value, PocoInstance.ChloridesChangeId, p => PocoInstance.ChloridesChangeId = p, resetReference: ResetChloridesChange); }
        }

        /// <summary>
        /// Comparing the int Id with the int? value treats null as different from every Id. Setting
        /// the key to null while ChloridesChange.Id is 7 clears the link; setting it to 7 keeps it.
        /// </summary>
        private void ResetChloridesChange(int? newValue)
        {
            if (!IsDeserializing && ChloridesChange != null && ChloridesChange.Id != newValue)
            {
                ChloridesChange = null;
            }
        }

        /// <summary>
        /// Cached wrapper for the POCO's ChromaAnalysis, filled on the first read.
        /// </summary>
        private ChromaAnalysis _chromaAnalysis;

        [DataMember]
        public ChromaAnalysis ChromaAnalysis
        {
            get
            {
                if (_chromaAnalysis == null && PocoInstance.ChromaAnalysis != null)
                {
                    _chromaAnalysis = PocoInstance.ChromaAnalysis.GetOrCreateEntity<ChromaAnalysis>();
                }

                return _chromaAnalysis;
            }
            set
            {
                // Identical non-null instance is a no-op; null always goes through and raises the
                // notification.
                if (!ReferenceEquals(ChromaAnalysis, value) || value == null)
                {
                    var previousValue = _chromaAnalysis;
                    _chromaAnalysis = value;
                    PocoInstance.ChromaAnalysis = value == null ? null : (GARRALIN.Kingdom.POCO.ChromaAnalysis)value.PocoInstance;
                    FixupChromaAnalysis(previousValue);
                    OnNavigationPropertyChanged("ChromaAnalysis");
                }
            }
        }

        /// <summary>
        /// Moves this show from the old analysis's DrillShows to the new one's, then copies the new
        /// Id into ChromaAnalysisId.
        /// </summary>
        private void FixupChromaAnalysis(ChromaAnalysis previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DrillShows.Remove(this);
            }

            if (ChromaAnalysis != null)
            {
                if (!ChromaAnalysis.DrillShows.Contains(this))
                {
                    ChromaAnalysis.DrillShows.Add(this);
                }

                ChromaAnalysisId = ChromaAnalysis.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ChromaAnalysis", previousValue);
            }
        }

        /// <summary>
        /// Nullable key; ResetChromaAnalysis is passed as the callback so a changed key can drop a
        /// link that no longer matches.
        /// </summary>
        [DataMember]
        public int? ChromaAnalysisId
        {
            get { return GetNullableIdValue("ChromaAnalysisId", PocoInstance.ChromaAnalysisId); }
            set { ValidateNullableIntReferenceIdProperty("ChromaAnalysisId", ChromaAnalysisId, value, PocoInstance.ChromaAnalysisId, p => PocoInstance.ChromaAnalysisId = p, resetReference: ResetChromaAnalysis); }
        }

        /// <summary>
        /// A null key differs from any Id, so it clears a linked ChromaAnalysis just as a different
        /// number does.
        /// </summary>
        private void ResetChromaAnalysis(int? newValue)
        {
            if (!IsDeserializing && ChromaAnalysis != null && ChromaAnalysis.Id != newValue)
            {
                ChromaAnalysis = null;
            }
        }

        /// <summary>
        /// Cached wrapper for the POCO's FormationName, filled on the first read.
        /// </summary>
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
                // Identical non-null instance is a no-op; null always goes through.
                if (!ReferenceEquals(FormationName, value) || value == null)
                {
                    var previousValue = _formationName;
                    _formationName = value;
                    PocoInstance.FormationName = value == null ? null : (GARRALIN.Kingdom.POCO.FormationName)value.PocoInstance;
                    FixupFormationName(previousValue);
                    OnNavigationPropertyChanged("FormationName");
                }
            }
        }

        /// <summary>
        /// Keeps FormationName.DrillShows and FormationNameId in line with the new link, as
        /// FixupBorehole does for boreholes.
        /// </summary>
        private void FixupFormationName(FormationName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DrillShows.Remove(this);
            }

            if (FormationName != null)
            {
                if (!FormationName.DrillShows.Contains(this))
                {
                    FormationName.DrillShows.Add(this);
                }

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
            get { return GetNullableIdValue("FormationNameId", PocoInstance.FormationNameId); }
            set { ValidateNullableIntReferenceIdProperty("FormationNameId", FormationNameId, value, PocoInstance.FormationNameId, p => PocoInstance.FormationNameId = p, resetReference: ResetFormationName); }
        }

        /// <summary>
        /// Example: FormationName.Id is 4 and the key is set to 9 or null, so the link is cleared;
        /// a key of 4 leaves it in place.
        /// </summary>
        private void ResetFormationName(int? newValue)
        {
            if (!IsDeserializing && FormationName != null && FormationName.Id != newValue)
            {
                FormationName = null;
            }
        }

        /// <summary>
        /// Cached wrapper for the POCO's ShowSourceType, filled on the first read.
        /// </summary>
        private ShowSourceType _showSourceType;

        [DataMember]
        public ShowSourceType ShowSourceType
        {
            get
            {
                if (_showSourceType == null && PocoInstance.ShowSourceType != null)
                {
                    _showSourceType = PocoInstance.ShowSourceType.GetOrCreateEntity<ShowSourceType>();
                }

                return _showSourceType;
            }
            set
            {
                // Identical non-null instance is a no-op; null always goes through.
                if (!ReferenceEquals(ShowSourceType, value) || value == null)
                {
                    var previousValue = _showSourceType;
                    _showSourceType = value;
                    PocoInstance.ShowSourceType = value == null ? null : (GARRALIN.Kingdom.POCO.ShowSourceType)value.PocoInstance;
                    FixupShowSourceType(previousValue);
                    OnNavigationPropertyChanged("ShowSourceType");
                }
            }
        }

        /// <summary>
        /// Unlike FixupBorehole, this fixup updates no collection on the related entity. It only
        /// copies the new Id into ShowSourceTypeId and records the previous value.
        /// </summary>
        private void FixupShowSourceType(ShowSourceType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ShowSourceType != null)
            {

                ShowSourceTypeId = ShowSourceType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ShowSourceType", previousValue);
            }
        }

        [DataMember]
        public int? ShowSourceTypeId
        {
            get { return GetNullableIdValue("ShowSourceTypeId", PocoInstance.ShowSourceTypeId); }
            set { ValidateNullableIntReferenceIdProperty("ShowSourceTypeId", ShowSourceTypeId, value, PocoInstance.ShowSourceTypeId, p => PocoInstance.ShowSourceTypeId = p, resetReference: ResetShowSourceType); }
        }

        /// <summary>
        /// Clears ShowSourceType when the key no longer matches its Id, with null counted as not
        /// matching.
        /// </summary>
        private void ResetShowSourceType(int? newValue)
        {
            if (!IsDeserializing && ShowSourceType != null && ShowSourceType.Id != newValue)
            {
                ShowSourceType = null;
            }
        }

        /// <summary>
        /// Cached wrapper for the POCO's ShowType, filled on the first read.
        /// </summary>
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
                // Identical non-null instance is a no-op; null always goes through.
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
        /// Removes this show from the old ShowType.DrillShows, adds it to the new one unless
        /// already there, and copies the Id into ShowTypeId.
        /// </summary>
        private void FixupShowType(ShowType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DrillShows.Remove(this);
            }

            if (ShowType != null)
            {
                if (!ShowType.DrillShows.Contains(this))
                {
                    ShowType.DrillShows.Add(this);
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

        /// <summary>
        /// Drops a linked ShowType whose Id differs from the new key; a null key always differs.
        /// </summary>
        private void ResetShowType(int? newValue)
        {
            if (!IsDeserializing && ShowType != null && ShowType.Id != newValue)
            {
                ShowType = null;
            }
        }

        /// <summary>
        /// Cached wrapper for the POCO's Quality, filled on the first read.
        /// </summary>
        private Quality _quality;

        [DataMember]
        public Quality Quality
        {
            get
            {
                if (_quality == null && PocoInstance.Quality != null)
                {
                    _quality = PocoInstance.Quality.GetOrCreateEntity<Quality>();
                }

                return _quality;
            }
            set
            {
                // Identical non-null instance is a no-op; null always goes through.
                if (!ReferenceEquals(Quality, value) || value == null)
                {
                    var previousValue = _quality;
                    _quality = value;
                    PocoInstance.Quality = value == null ? null : (GARRALIN.Kingdom.POCO.Quality)value.PocoInstance;
                    FixupQuality(previousValue);
                    OnNavigationPropertyChanged("Quality");
                }
            }
        }

        /// <summary>
        /// Like FixupShowSourceType, this fixup touches no collection on the related entity: it
        /// copies Quality.Id into QualityId and records the previous value.
        /// </summary>
        private void FixupQuality(Quality previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Quality != null)
            {

                QualityId = Quality.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Quality", previousValue);
            }
        }

        [DataMember]
        public int? QualityId
        {
            get { return GetNullableIdValue("QualityId", PocoInstance.QualityId); }
            set { ValidateNullableIntReferenceIdProperty("QualityId", QualityId, value, PocoInstance.QualityId, p => PocoInstance.QualityId = p, resetReference: ResetQuality); }
        }

        /// <summary>
        /// Clears Quality when the new key does not equal its Id, with null counted as not equal.
        /// </summary>
        private void ResetQuality(int? newValue)
        {
            if (!IsDeserializing && Quality != null && Quality.Id != newValue)
            {
                Quality = null;
            }
        }

        /// <summary>
        /// A null list gives an empty collection instead of failing. Each id, duplicates included,
        /// yields its own entity, in list order.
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
        /// The object initializer runs the public constructor first, so the entity starts as Added
        /// with a fresh POCO. Id is set next, and only then is MarkAsDeleted called, so the deleted
        /// state applies to the entity that already carries this Id.
        /// </summary>
        internal static DrillShow CreateEntityAsDeleted(int id)
        {
            var entity = new DrillShow { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
