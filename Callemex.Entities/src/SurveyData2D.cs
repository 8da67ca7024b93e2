/*
 * Wraps one stored 2D survey data record. It holds the survey the record belongs to, plus counts,
 * minimums, maximums, means, standard deviations and storage formats for shot points, shot point
 * starts, trace sequence numbers, traces per shot point, and X and Y. Most fields follow the
 * getter and validator pattern. The Survey navigation property and the SurveyId key are tied:
 * setting a non-null Survey copies its Id into SurveyId, and SurveyId hands ResetSurvey to its
 * validator, which drops a loaded Survey whose Id differs from the new value.
 * CreateEntitiesAsDeleted and CreateEntityAsDeleted build bare entities that carry only an id and
 * are marked deleted.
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
    /// The survey data2 d entity over the stored SurveyData2D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SurveyData2D : CallemexEntity
    {
        /// <summary>
        /// The stored record. Both the Survey reference and SurveyId are written into it, and every
        /// property dereferences it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.SurveyData2D PocoInstance;

        /// <summary>
        /// Used for new records, and also by CreateEntityAsDeleted, which starts from a new entity
        /// before marking it deleted.
        /// </summary>
        public SurveyData2D()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record that is already loaded. It starts unchanged, and its Survey stays
        /// unwrapped until first read.
        /// </summary>
        internal SurveyData2D(GARRALIN.Kingdom.POCO.SurveyData2D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SurveyData2D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The casts use as, so a query or expression over another element type becomes null
        /// instead of throwing.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurveyData2D, GARRALIN.Kingdom.POCO.SurveyData2D, TResult>(kingdomQueryable as IKingdomQueryable<SurveyData2D>, originalExpression as Expression<Func<SurveyData2D, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Passes no expression, so the query works on the entity type itself.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurveyData2D, GARRALIN.Kingdom.POCO.SurveyData2D, TEntity>(kingdomQueryable as IKingdomQueryable<SurveyData2D>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SurveyData2DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public double? CDPInterval
        {
            get { return GetPropertyValue("CDPInterval", PocoInstance.CDPInterval); }
            // Nullable doubles such as CDPInterval all go through ValidateNullableDoubleProperty
            // with false as the first argument. The nullable ints go through the non-reference int
            // validator.
            set { ValidateNullableDoubleProperty(false, "CDPInterval", CDPInterval, value, PocoInstance.CDPInterval, p => PocoInstance.CDPInterval = p); }
        }

        [DataMember]
        public double? RegularShotPoint2
        {
            get { return GetPropertyValue("RegularShotPoint2", PocoInstance.RegularShotPoint2); }
            // RegularShotPoint2 and RegularTracePoint2 pair with RegularShotPoint1 and
            // RegularTracePoint1 further down. All four are independent nullable doubles, and this
            // class has no check that ties them together.
            set { ValidateNullableDoubleProperty(false, "RegularShotPoint2", RegularShotPoint2, value, PocoInstance.RegularShotPoint2, p => PocoInstance.RegularShotPoint2 = p); }
        }

        [DataMember]
        public double? RegularTracePoint2
        {
            get { return GetPropertyValue("RegularTracePoint2", PocoInstance.RegularTracePoint2); }
            set { ValidateNullableDoubleProperty(false, "RegularTracePoint2", RegularTracePoint2, value, PocoInstance.RegularTracePoint2, p => PocoInstance.RegularTracePoint2 = p); }
        }

        [DataMember]
        public double? ShotPointStartStdDev
        {
            get { return GetPropertyValue("ShotPointStartStdDev", PocoInstance.ShotPointStartStdDev); }
            // Each measured quantity has a StdDev and a StorageFormat field. The deviations are
            // doubles except TraceSeqNoStdDev, which is an int, and every storage format is a
            // nullable int.
            set { ValidateNullableDoubleProperty(false, "ShotPointStartStdDev", ShotPointStartStdDev, value, PocoInstance.ShotPointStartStdDev, p => PocoInstance.ShotPointStartStdDev = p); }
        }

        [DataMember]
        public int? ShotPointStartStorageFormat
        {
            get { return GetPropertyValue("ShotPointStartStorageFormat", PocoInstance.ShotPointStartStorageFormat); }
            set { ValidateIntNonReferenceIdProperty("ShotPointStartStorageFormat", ShotPointStartStorageFormat, value, PocoInstance.ShotPointStartStorageFormat, p => PocoInstance.ShotPointStartStorageFormat = p); }
        }

        [DataMember]
        public double? ShotPointStdDev
        {
            get { return GetPropertyValue("ShotPointStdDev", PocoInstance.ShotPointStdDev); }
            set { ValidateNullableDoubleProperty(false, "ShotPointStdDev", ShotPointStdDev, value, PocoInstance.ShotPointStdDev, p => PocoInstance.ShotPointStdDev = p); }
        }

        [DataMember]
        public int? ShotPointStorageFormat
        {
            get { return GetPropertyValue("ShotPointStorageFormat", PocoInstance.ShotPointStorageFormat); }
            set { ValidateIntNonReferenceIdProperty("ShotPointStorageFormat", ShotPointStorageFormat, value, PocoInstance.ShotPointStorageFormat, p => PocoInstance.ShotPointStorageFormat = p); }
        }

        /// <summary>
        /// Cache of the wrapped Survey. It is null until first read or assignment, and null again
        /// after null is assigned.
        /// </summary>
        private Survey _survey;

        [DataMember]
        public Survey Survey
        {
            get
            {
                // Filled from the stored object's Survey only when the cache is empty and a stored
                // survey exists. Once filled, the cache is returned without checking the stored
                // object again.
                if (_survey == null && PocoInstance.Survey != null)
                {
                    _survey = PocoInstance.Survey.GetOrCreateEntity<Survey>();
                }

                return _survey;
            }
            set
            {
                // Runs when the new value is a different object, and also on every null
                // assignment, even when Survey is already null. Reading Survey here also loads
                // _survey from the stored object, so previousValue below holds the loaded survey
                // rather than an unfilled null.
                if (!ReferenceEquals(Survey, value) || value == null)
                {
                    var previousValue = _survey;
                    _survey = value;
                    // Keeps the stored reference in step: null clears it, otherwise it takes the
                    // new survey's stored object.
                    PocoInstance.Survey = value == null ? null : value.PocoInstance;
                    // FixupSurvey runs after both _survey and the stored reference are updated, so
                    // it sees the new Survey. The property change is raised only after that.
                    FixupSurvey(previousValue);
                    OnNavigationPropertyChanged("Survey");
                }
            }
        }

        /// <summary>
        /// Brings SurveyId in line with a non-null Survey and records the old survey for the change
        /// tracker.
        /// </summary>
        private void FixupSurvey(Survey previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Only a non-null Survey overwrites SurveyId; clearing Survey leaves the key as it
            // was. For example, assigning a survey with Id 7 sets SurveyId to 7, and assigning
            // null afterwards leaves SurveyId at 7.
            if (Survey != null)
            {

                SurveyId = Survey.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The previous survey, not the new one, is recorded as the original value, and
                // only while change tracking is enabled.
                ChangeTracker.RecordOriginalValue("Survey", previousValue);
            }
        }

        [DataMember]
        public int SurveyId
        {
            get { return GetPropertyValue("SurveyId", PocoInstance.SurveyId); }
            // This is the only setter in the class that uses the reference id validator and passes
            // a resetReference callback, here ResetSurvey.
            set { ValidateIntReferenceIdProperty("SurveyId", SurveyId, value, PocoInstance.SurveyId, p => PocoInstance.SurveyId = p, resetReference: ResetSurvey); }
        }

        /// <summary>
        /// Callback for SurveyId changes that drops a loaded Survey whose Id no longer matches. For
        /// example, with a survey of Id 7 loaded and a new value of 9, it assigns null to Survey,
        /// which clears the stored reference and records survey 7 as the original. FixupSurvey then
        /// leaves SurveyId alone, because Survey is null. When FixupSurvey itself writes SurveyId
        /// from Survey.Id, the ids match and nothing is dropped, so the two setters do not undo
        /// each other.
        /// </summary>
        private void ResetSurvey(int newValue)
        {
            // Nothing happens during deserialization or when there is no survey. Survey here is
            // the property, so a stored survey that is not yet wrapped is loaded first so that its
            // Id can be compared.
            if (!IsDeserializing && Survey != null && Survey.Id != newValue)
            {
                Survey = null;
            }
        }

        [DataMember]
        public int? TraceSeqNoStdDev
        {
            get { return GetPropertyValue("TraceSeqNoStdDev", PocoInstance.TraceSeqNoStdDev); }
            set { ValidateIntNonReferenceIdProperty("TraceSeqNoStdDev", TraceSeqNoStdDev, value, PocoInstance.TraceSeqNoStdDev, p => PocoInstance.TraceSeqNoStdDev = p); }
        }

        [DataMember]
        public int? TraceSeqNoStorageFormat
        {
            get { return GetPropertyValue("TraceSeqNoStorageFormat", PocoInstance.TraceSeqNoStorageFormat); }
            set { ValidateIntNonReferenceIdProperty("TraceSeqNoStorageFormat", TraceSeqNoStorageFormat, value, PocoInstance.TraceSeqNoStorageFormat, p => PocoInstance.TraceSeqNoStorageFormat = p); }
        }

        [DataMember]
        public double? TracesPerShotPointStdDev
        {
            get { return GetPropertyValue("TracesPerShotPointStdDev", PocoInstance.TracesPerShotPointStdDev); }
            set { ValidateNullableDoubleProperty(false, "TracesPerShotPointStdDev", TracesPerShotPointStdDev, value, PocoInstance.TracesPerShotPointStdDev, p => PocoInstance.TracesPerShotPointStdDev = p); }
        }

        [DataMember]
        public int? TracesPerShotPointStorageFormat
        {
            get { return GetPropertyValue("TracesPerShotPointStorageFormat", PocoInstance.TracesPerShotPointStorageFormat); }
            set { ValidateIntNonReferenceIdProperty("TracesPerShotPointStorageFormat", TracesPerShotPointStorageFormat, value, PocoInstance.TracesPerShotPointStorageFormat, p => PocoInstance.TracesPerShotPointStorageFormat = p); }
        }

        [DataMember]
        public double? XStdDev
        {
            get { return GetPropertyValue("XStdDev", PocoInstance.XStdDev); }
            set { ValidateNullableDoubleProperty(false, "XStdDev", XStdDev, value, PocoInstance.XStdDev, p => PocoInstance.XStdDev = p); }
        }

        [DataMember]
        public int? XStorageFormat
        {
            get { return GetPropertyValue("XStorageFormat", PocoInstance.XStorageFormat); }
            set { ValidateIntNonReferenceIdProperty("XStorageFormat", XStorageFormat, value, PocoInstance.XStorageFormat, p => PocoInstance.XStorageFormat = p); }
        }

        [DataMember]
        public double? YStdDev
        {
            get { return GetPropertyValue("YStdDev", PocoInstance.YStdDev); }
            set { ValidateNullableDoubleProperty(false, "YStdDev", YStdDev, value, PocoInstance.YStdDev, p => PocoInstance.YStdDev = p); }
        }

        [DataMember]
        public int? YStorageFormat
        {
            get { return GetPropertyValue("YStorageFormat", PocoInstance.YStorageFormat); }
            set { ValidateIntNonReferenceIdProperty("YStorageFormat", YStorageFormat, value, PocoInstance.YStorageFormat, p => PocoInstance.YStorageFormat = p); }
        }

        [DataMember]
        public int? CDPIntervalUnit
        {
            get { return GetPropertyValue("CDPIntervalUnit", PocoInstance.CDPIntervalUnit); }
            // CDPIntervalUnit is a nullable int that goes through the non-reference int validator,
            // like the storage formats.
            set { ValidateIntNonReferenceIdProperty("CDPIntervalUnit", CDPIntervalUnit, value, PocoInstance.CDPIntervalUnit, p => PocoInstance.CDPIntervalUnit = p); }
        }

        [DataMember]
        public double? RegularShotPoint1
        {
            get { return GetPropertyValue("RegularShotPoint1", PocoInstance.RegularShotPoint1); }
            set { ValidateNullableDoubleProperty(false, "RegularShotPoint1", RegularShotPoint1, value, PocoInstance.RegularShotPoint1, p => PocoInstance.RegularShotPoint1 = p); }
        }

        [DataMember]
        public double? RegularTracePoint1
        {
            get { return GetPropertyValue("RegularTracePoint1", PocoInstance.RegularTracePoint1); }
            // RegularShotPoint1 and RegularTracePoint1 are nullable doubles with no link in this
            // class to the other two regular point fields.
            set { ValidateNullableDoubleProperty(false, "RegularTracePoint1", RegularTracePoint1, value, PocoInstance.RegularTracePoint1, p => PocoInstance.RegularTracePoint1 = p); }
        }

        [DataMember]
        public double? ShotPointMax
        {
            get { return GetPropertyValue("ShotPointMax", PocoInstance.ShotPointMax); }
            set { ValidateNullableDoubleProperty(false, "ShotPointMax", ShotPointMax, value, PocoInstance.ShotPointMax, p => PocoInstance.ShotPointMax = p); }
        }

        [DataMember]
        public double? ShotPointMean
        {
            get { return GetPropertyValue("ShotPointMean", PocoInstance.ShotPointMean); }
            set { ValidateNullableDoubleProperty(false, "ShotPointMean", ShotPointMean, value, PocoInstance.ShotPointMean, p => PocoInstance.ShotPointMean = p); }
        }

        [DataMember]
        public double? ShotPointMin
        {
            get { return GetPropertyValue("ShotPointMin", PocoInstance.ShotPointMin); }
            set { ValidateNullableDoubleProperty(false, "ShotPointMin", ShotPointMin, value, PocoInstance.ShotPointMin, p => PocoInstance.ShotPointMin = p); }
        }

        [DataMember]
        public int ShotPointStartCount
        {
            get { return GetPropertyValue("ShotPointStartCount", PocoInstance.ShotPointStartCount); }
            // ShotPointStartCount is the only count here declared as a plain int, so it cannot be
            // null. ShotpointCount, TracesPerShotPointCount, XCount and YCount are nullable.
            set { ValidateIntNonReferenceIdProperty("ShotPointStartCount", ShotPointStartCount, value, PocoInstance.ShotPointStartCount, p => PocoInstance.ShotPointStartCount = p); }
        }

        [DataMember]
        public double? ShotPointStartMax
        {
            get { return GetPropertyValue("ShotPointStartMax", PocoInstance.ShotPointStartMax); }
            set { ValidateNullableDoubleProperty(false, "ShotPointStartMax", ShotPointStartMax, value, PocoInstance.ShotPointStartMax, p => PocoInstance.ShotPointStartMax = p); }
        }

        [DataMember]
        public double? ShotPointStartMean
        {
            get { return GetPropertyValue("ShotPointStartMean", PocoInstance.ShotPointStartMean); }
            set { ValidateNullableDoubleProperty(false, "ShotPointStartMean", ShotPointStartMean, value, PocoInstance.ShotPointStartMean, p => PocoInstance.ShotPointStartMean = p); }
        }

        [DataMember]
        public double? ShotPointStartMin
        {
            get { return GetPropertyValue("ShotPointStartMin", PocoInstance.ShotPointStartMin); }
            set { ValidateNullableDoubleProperty(false, "ShotPointStartMin", ShotPointStartMin, value, PocoInstance.ShotPointStartMin, p => PocoInstance.ShotPointStartMin = p); }
        }

        [DataMember]
        public int? ShotpointCount
        {
            get { return GetPropertyValue("ShotpointCount", PocoInstance.ShotpointCount); }
            set { ValidateIntNonReferenceIdProperty("ShotpointCount", ShotpointCount, value, PocoInstance.ShotpointCount, p => PocoInstance.ShotpointCount = p); }
        }

        [DataMember]
        public int? TraceSeqNoMax
        {
            get { return GetPropertyValue("TraceSeqNoMax", PocoInstance.TraceSeqNoMax); }
            // The trace sequence number statistics are nullable ints, TraceSeqNoMean included,
            // whereas the means of the other quantities are doubles.
            set { ValidateIntNonReferenceIdProperty("TraceSeqNoMax", TraceSeqNoMax, value, PocoInstance.TraceSeqNoMax, p => PocoInstance.TraceSeqNoMax = p); }
        }

        [DataMember]
        public int? TraceSeqNoMean
        {
            get { return GetPropertyValue("TraceSeqNoMean", PocoInstance.TraceSeqNoMean); }
            set { ValidateIntNonReferenceIdProperty("TraceSeqNoMean", TraceSeqNoMean, value, PocoInstance.TraceSeqNoMean, p => PocoInstance.TraceSeqNoMean = p); }
        }

        [DataMember]
        public int? TraceSeqNoMin
        {
            get { return GetPropertyValue("TraceSeqNoMin", PocoInstance.TraceSeqNoMin); }
            set { ValidateIntNonReferenceIdProperty("TraceSeqNoMin", TraceSeqNoMin, value, PocoInstance.TraceSeqNoMin, p => PocoInstance.TraceSeqNoMin = p); }
        }

        [DataMember]
        public int? TracesPerShotPointCount
        {
            get { return GetPropertyValue("TracesPerShotPointCount", PocoInstance.TracesPerShotPointCount); }
            set { ValidateIntNonReferenceIdProperty("TracesPerShotPointCount", TracesPerShotPointCount, value, PocoInstance.TracesPerShotPointCount, p => PocoInstance.TracesPerShotPointCount = p); }
        }

        [DataMember]
        public double? TracesPerShotPointMax
        {
            get { return GetPropertyValue("TracesPerShotPointMax", PocoInstance.TracesPerShotPointMax); }
            set { ValidateNullableDoubleProperty(false, "TracesPerShotPointMax", TracesPerShotPointMax, value, PocoInstance.TracesPerShotPointMax, p => PocoInstance.TracesPerShotPointMax = p); }
        }

        [DataMember]
        public double? TracesPerShotPointMean
        {
            get { return GetPropertyValue("TracesPerShotPointMean", PocoInstance.TracesPerShotPointMean); }
            set { ValidateNullableDoubleProperty(false, "TracesPerShotPointMean", TracesPerShotPointMean, value, PocoInstance.TracesPerShotPointMean, p => PocoInstance.TracesPerShotPointMean = p); }
        }

        [DataMember]
        public double? TracesPerShotPointMin
        {
            get { return GetPropertyValue("TracesPerShotPointMin", PocoInstance.TracesPerShotPointMin); }
            set { ValidateNullableDoubleProperty(false, "TracesPerShotPointMin", TracesPerShotPointMin, value, PocoInstance.TracesPerShotPointMin, p => PocoInstance.TracesPerShotPointMin = p); }
        }

        [DataMember]
        public int? XCount
        {
            get { return GetPropertyValue("XCount", PocoInstance.XCount); }
            set { ValidateIntNonReferenceIdProperty("XCount", XCount, value, PocoInstance.XCount, p => PocoInstance.XCount = p); }
        }

        [DataMember]
        public double? XMax
        {
            get { return GetPropertyValue("XMax", PocoInstance.XMax); }
            set { ValidateNullableDoubleProperty(false, "XMax", XMax, value, PocoInstance.XMax, p => PocoInstance.XMax = p); }
        }

        [DataMember]
        public double? XMean
        {
            get { return GetPropertyValue("XMean", PocoInstance.XMean); }
            set { ValidateNullableDoubleProperty(false, "XMean", XMean, value, PocoInstance.XMean, p => PocoInstance.XMean = p); }
        }

        [DataMember]
        public double? XMin
        {
            get { return GetPropertyValue("XMin", PocoInstance.XMin); }
            set { ValidateNullableDoubleProperty(false, "XMin", XMin, value, PocoInstance.XMin, p => PocoInstance.XMin = p); }
        }

        [DataMember]
        public int? YCount
        {
            get { return GetPropertyValue("YCount", PocoInstance.YCount); }
            set { ValidateIntNonReferenceIdProperty("YCount", YCount, value, PocoInstance.YCount, p => PocoInstance.YCount = p); }
        }

        [DataMember]
        public double? YMax
        {
            get { return GetPropertyValue("YMax", PocoInstance.YMax); }
            set { ValidateNullableDoubleProperty(false, "YMax", YMax, value, PocoInstance.YMax, p => PocoInstance.YMax = p); }
        }

        [DataMember]
        public double? YMean
        {
            get { return GetPropertyValue("YMean", PocoInstance.YMean); }
            set { ValidateNullableDoubleProperty(false, "YMean", YMean, value, PocoInstance.YMean, p => PocoInstance.YMean = p); }
        }

        [DataMember]
        public double? YMin
        {
            get { return GetPropertyValue("YMin", PocoInstance.YMin); }
            set { ValidateNullableDoubleProperty(false, "YMin", YMin, value, PocoInstance.YMin, p => PocoInstance.YMin = p); }
        }

        /// <summary>
        /// Returns an empty collection for null ids instead of throwing. Otherwise each id gives
        /// its own entity in list order, and duplicate ids give separate entities. For example, ids
        /// 3, 5, 3 give three entities with ids 3, 5 and 3.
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
                // Each entity is built independently by CreateEntityAsDeleted, so none of them
                // share a stored object.
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        /// <summary>
        /// Builds a bare entity whose only set value is its id. The public constructor runs first
        /// and gives it a new blank stored object in the added state. The object initializer then
        /// sets Id, and MarkAsDeleted is called last, after the id is in place.
        /// </summary>
        internal static SurveyData2D CreateEntityAsDeleted(int id)
        {
            var entity = new SurveyData2D { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
