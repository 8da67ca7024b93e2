/*
 * Wraps a stored LogData POCO in a tracked entity. Scalar properties read through GetPropertyValue
 * and write through base validation helpers that push each new value into PocoInstance. Four
 * reference properties (Borehole, LogCurveName, Source, Unit) keep a cached entity in step with
 * the POCO's navigation object. Setting a reference runs a Fixup step that copies the related Id
 * into the matching key and records the old reference with the change tracker. Setting a key runs
 * a Reset step that clears a cached reference whose Id no longer matches. New instances start as
 * Added with a fresh POCO, while wrapped existing POCOs start Unchanged.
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
    /// The log data entity over the stored LogData, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class LogData : CallemexEntity
    {
        /// <summary>
        /// The stored object that every property reads and writes; both constructors set it before
        /// BaseInitialize, so the base class and this class share the same instance.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.LogData PocoInstance;

        public LogData()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an already stored POCO as Unchanged with CRUDOption.None, so no create is pending
        /// for it.
        /// </summary>
        internal LogData(GARRALIN.Kingdom.POCO.LogData poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.LogData();
            // A fresh POCO is marked Added with a Create option, so the entity counts as new until
            // saved.
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds a query selection typed over LogData and its POCO; the as casts give null when
        /// the type arguments are not LogData-based.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LogData, GARRALIN.Kingdom.POCO.LogData, TResult>(kingdomQueryable as IKingdomQueryable<LogData>, originalExpression as Expression<Func<LogData, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // Same as the projecting overload, but with no selection expression.
            return new SelectedKingdomQueryable<LogData, GARRALIN.Kingdom.POCO.LogData, TEntity>(kingdomQueryable as IKingdomQueryable<LogData>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "LogDataSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Lazily filled cache of the wrapped Borehole; the POCO's Borehole stays the stored value.
        /// </summary>
        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                // Wraps the POCO's borehole only on the first read that finds the cache empty;
                // later reads return the cached entity.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Comparing through the getter loads the cache first, so previousValue is the real
                // current reference; assigning null always runs, even when already null.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    // The POCO's navigation object is kept in step with the cache before the fixup
                    // reads Borehole.
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        private void FixupBorehole(Borehole previousValue)
        {
            // While deserializing, collections and keys arrive from the stream and must not be
            // changed here.
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.LogDatas.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check stops a second entry when the borehole's side has already
                // added this entity.
                if (!Borehole.LogDatas.Contains(this))
                {
                    Borehole.LogDatas.Add(this);
                }

                // ResetBorehole, passed to this key's setter, keeps the reference because the key
                // now equals Borehole.Id, e.g. Borehole Id 7 gives BoreholeId 7.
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
            // The lambda is how a checked value reaches the POCO; ResetBorehole is handed over to
            // drop a reference that no longer fits the key.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        private void ResetBorehole(int newValue)
        {
            // Example: with Borehole Id 7, setting BoreholeId to 9 sets Borehole to null, whose
            // fixup removes this entity from the old borehole's LogDatas and leaves the key at 9.
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        private LogCurveName _logCurveName;

        [DataMember]
        public LogCurveName LogCurveName
        {
            get
            {
                // Same lazy wrapping as Borehole, against the POCO's LogCurveName.
                if (_logCurveName == null && PocoInstance.LogCurveName != null)
                {
                    _logCurveName = PocoInstance.LogCurveName.GetOrCreateEntity<LogCurveName>();
                }

                return _logCurveName;
            }
            set
            {
                // Works like the Borehole setter: same-instance assignments are skipped, null
                // always passes.
                if (!ReferenceEquals(LogCurveName, value) || value == null)
                {
                    var previousValue = _logCurveName;
                    _logCurveName = value;
                    PocoInstance.LogCurveName = value == null ? null : value.PocoInstance;
                    FixupLogCurveName(previousValue);
                    OnNavigationPropertyChanged("LogCurveName");
                }
            }
        }

        /// <summary>
        /// Keeps LogCurveName.LogDatas and LogCurveNameId in step the same way FixupBorehole does
        /// for boreholes.
        /// </summary>
        private void FixupLogCurveName(LogCurveName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.LogDatas.Remove(this);
            }

            if (LogCurveName != null)
            {
                if (!LogCurveName.LogDatas.Contains(this))
                {
                    LogCurveName.LogDatas.Add(this);
                }

                LogCurveNameId = LogCurveName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("LogCurveName", previousValue);
            }
        }

        [DataMember]
        public int LogCurveNameId
        {
            get { return GetPropertyValue("LogCurveNameId", PocoInstance.LogCurveNameId); }
            set { ValidateIntReferenceIdProperty("LogCurveNameId", LogCurveNameId, value, PocoInstance.LogCurveNameId, p => PocoInstance.LogCurveNameId = p, resetReference: ResetLogCurveName); }
        }

        private void ResetLogCurveName(int newValue)
        {
            // Clears a cached curve name whose Id differs from the new LogCurveNameId.
            if (!IsDeserializing && LogCurveName != null && LogCurveName.Id != newValue)
            {
                LogCurveName = null;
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

        /// <summary>
        /// Touches no collection on Source; it only copies the Id into SourceId and records the old
        /// reference.
        /// </summary>
        private void FixupSource(Source previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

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
            // Nullable key, read through GetNullableIdValue rather than GetPropertyValue.
            get { return GetNullableIdValue("SourceId", PocoInstance.SourceId); }
            set { ValidateNullableIntReferenceIdProperty("SourceId", SourceId, value, PocoInstance.SourceId, p => PocoInstance.SourceId = p, resetReference: ResetSource); }
        }

        private void ResetSource(int? newValue)
        {
            // Source.Id is compared with an int?, so a null key differs from any loaded Source:
            // e.g. Source Id 3 and SourceId set to null clears Source.
            if (!IsDeserializing && Source != null && Source.Id != newValue)
            {
                Source = null;
            }
        }

        private Unit _unit;

        [DataMember]
        public Unit Unit
        {
            get
            {
                if (_unit == null && PocoInstance.Unit != null)
                {
                    _unit = PocoInstance.Unit.GetOrCreateEntity<Unit>();
                }

                return _unit;
            }
            set
            {
                if (!ReferenceEquals(Unit, value) || value == null)
                {
                    var previousValue = _unit;
                    _unit = value;
                    PocoInstance.Unit = value == null ? null : value.PocoInstance;
                    FixupUnit(previousValue);
                    OnNavigationPropertyChanged("Unit");
                }
            }
        }

        private void FixupUnit(Unit previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                // On Unit the back collection is named LogData, not LogDatas.
                previousValue.LogData.Remove(this);
            }

            if (Unit != null)
            {
                if (!Unit.LogData.Contains(this))
                {
                    Unit.LogData.Add(this);
                }

                // Copies the unit's Id into the nullable key; a null Unit leaves UnitId as it was.
                UnitId = Unit.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Unit", previousValue);
            }
        }

        [DataMember]
        public int? UnitId
        {
            get { return GetNullableIdValue("UnitId", PocoInstance.UnitId); }
            set { ValidateNullableIntReferenceIdProperty("UnitId", UnitId, value, PocoInstance.UnitId, p => PocoInstance.UnitId = p, resetReference: ResetUnit); }
        }

        private void ResetUnit(int? newValue)
        {
            // Same nullable comparison as ResetSource: a null UnitId clears any loaded Unit.
            if (!IsDeserializing && Unit != null && Unit.Id != newValue)
            {
                Unit = null;
            }
        }

        [DataMember]
        public double? DepthSampleRate
        {
            get { return GetPropertyValue("DepthSampleRate", PocoInstance.DepthSampleRate); }
            // The checked value reaches the POCO only through the lambda.
            set { ValidateNullableDoubleProperty(false, "DepthSampleRate", DepthSampleRate, value, PocoInstance.DepthSampleRate, p => PocoInstance.DepthSampleRate = p); }
        }

        [DataMember]
        public int? RunNumber
        {
            get { return GetPropertyValue("RunNumber", PocoInstance.RunNumber); }
            // Checked as a plain integer rather than a reference key, so no reference reset
            // follows.
            set { ValidateIntNonReferenceIdProperty("RunNumber", RunNumber, value, PocoInstance.RunNumber, p => PocoInstance.RunNumber = p); }
        }

        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, p => PocoInstance.StartDepth = p); }
        }

        /// <summary>
        /// A null list gives an empty collection; each id, duplicates included, becomes its own
        /// deleted entity.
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

        internal static LogData CreateEntityAsDeleted(int id)
        {
            // The public constructor marks the entity Added first; the Id is set after it runs,
            // and MarkAsDeleted then turns it into a delete for that Id.
            var entity = new LogData { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// No entity-wide checks are made; value checks run only in the property setters.
        /// </summary>
        internal void ValidateEntity()
        {
        }
    }
}
