/*
 * Wraps one stored 2D seismic data record and exposes its amplitude statistics, sample layout,
 * ids, name and path locator as properties. Each property reads through GetPropertyValue and
 * writes through a typed Validate… call whose lambda stores the value into PocoInstance. The only
 * navigation link is SeismicLine2D. It is loaded lazily from the record, and its changes are
 * recorded in the change tracker, but no id is copied when it changes. VolumeType maps onto the
 * record's VolumeTypeInt field and has no DataMember, so data-contract serialization leaves it
 * out. SaveSeismicToDisk always throws NotSupportedException.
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
    /// The seismic data2 d entity over the stored SeismicData2D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class SeismicData2D : CallemexEntity
    {
        /// <summary>
        /// The stored record this entity wraps. Both constructors set it before BaseInitialize, and
        /// every property reads or writes through it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.SeismicData2D PocoInstance;

        /// <summary>
        /// Creates a new 2D data entity over an empty record and starts it as Added with the Create
        /// option.
        /// </summary>
        public SeismicData2D()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an existing record and starts it Unchanged with no CRUD option.
        /// </summary>
        internal SeismicData2D(GARRALIN.Kingdom.POCO.SeismicData2D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SeismicData2D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The `as` casts retype the generic queryable and projection to SeismicData2D. A TEntity
        /// of another type makes the cast give null, which is passed on unchanged.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicData2D, GARRALIN.Kingdom.POCO.SeismicData2D, TResult>(kingdomQueryable as IKingdomQueryable<SeismicData2D>, originalExpression as Expression<Func<SeismicData2D, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as above without a projection, so null is passed as the expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicData2D, GARRALIN.Kingdom.POCO.SeismicData2D, TEntity>(kingdomQueryable as IKingdomQueryable<SeismicData2D>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SeismicData2DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// The three amplitude statistics are nullable doubles. Each setter passes false as the
        /// first argument, then the name, the current getter value, the new value and the raw
        /// record value.
        /// </summary>
        [DataMember]
        public double? MaxSeismicAmp
        {
            get { return GetPropertyValue("MaxSeismicAmp", PocoInstance.MaxSeismicAmp); }
            set { ValidateNullableDoubleProperty(false, "MaxSeismicAmp", MaxSeismicAmp, value, PocoInstance.MaxSeismicAmp, p => PocoInstance.MaxSeismicAmp = p); }
        }

        [DataMember]
        public double? MeanAbsoluteAmp
        {
            get { return GetPropertyValue("MeanAbsoluteAmp", PocoInstance.MeanAbsoluteAmp); }
            set { ValidateNullableDoubleProperty(false, "MeanAbsoluteAmp", MeanAbsoluteAmp, value, PocoInstance.MeanAbsoluteAmp, p => PocoInstance.MeanAbsoluteAmp = p); }
        }

        [DataMember]
        public double? MinSeismicAmp
        {
            get { return GetPropertyValue("MinSeismicAmp", PocoInstance.MinSeismicAmp); }
            set { ValidateNullableDoubleProperty(false, "MinSeismicAmp", MinSeismicAmp, value, PocoInstance.MinSeismicAmp, p => PocoInstance.MinSeismicAmp = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            // Name and PathLocator both pass the same options (true, 0, false) to
            // ValidateStringProperty.
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        [DataMember]
        public int NumOfSamplesLoaded
        {
            get { return GetPropertyValue("NumOfSamplesLoaded", PocoInstance.NumOfSamplesLoaded); }
            // Plain int fields go through ValidateIntNonReferenceIdProperty, which takes no reset
            // callback, unlike an id that backs a navigation link.
            set { ValidateIntNonReferenceIdProperty("NumOfSamplesLoaded", NumOfSamplesLoaded, value, PocoInstance.NumOfSamplesLoaded, p => PocoInstance.NumOfSamplesLoaded = p); }
        }

        [DataMember]
        public int NumSamplesPerTrace
        {
            get { return GetPropertyValue("NumSamplesPerTrace", PocoInstance.NumSamplesPerTrace); }
            set { ValidateIntNonReferenceIdProperty("NumSamplesPerTrace", NumSamplesPerTrace, value, PocoInstance.NumSamplesPerTrace, p => PocoInstance.NumSamplesPerTrace = p); }
        }

        [DataMember]
        public string PathLocator
        {
            get { return GetPropertyValue("PathLocator", PocoInstance.PathLocator); }
            set { ValidateStringProperty("PathLocator", PathLocator, value, PocoInstance.PathLocator, true, 0, false, p => PocoInstance.PathLocator = p); }
        }

        [DataMember]
        public double SampleInterval
        {
            get { return GetPropertyValue("SampleInterval", PocoInstance.SampleInterval); }
            // The double fields use ValidateDoubleProperty, which has no leading flag, unlike the
            // nullable amplitude setters.
            set { ValidateDoubleProperty("SampleInterval", SampleInterval, value, PocoInstance.SampleInterval, p => PocoInstance.SampleInterval = p); }
        }

        [DataMember]
        public int SeismicData2Id
        {
            get { return GetPropertyValue("SeismicData2Id", PocoInstance.SeismicData2Id); }
            set { ValidateIntNonReferenceIdProperty("SeismicData2Id", SeismicData2Id, value, PocoInstance.SeismicData2Id, p => PocoInstance.SeismicData2Id = p); }
        }

        [DataMember]
        public int? SeismicData3Id
        {
            get { return GetPropertyValue("SeismicData3Id", PocoInstance.SeismicData3Id); }
            set { ValidateIntNonReferenceIdProperty("SeismicData3Id", SeismicData3Id, value, PocoInstance.SeismicData3Id, p => PocoInstance.SeismicData3Id = p); }
        }

        [DataMember]
        public int? SeismicData4Id
        {
            get { return GetPropertyValue("SeismicData4Id", PocoInstance.SeismicData4Id); }
            set { ValidateIntNonReferenceIdProperty("SeismicData4Id", SeismicData4Id, value, PocoInstance.SeismicData4Id, p => PocoInstance.SeismicData4Id = p); }
        }

        [DataMember]
        public int? SeismicFileTypeInt
        {
            get { return GetPropertyValue("SeismicFileTypeInt", PocoInstance.SeismicFileTypeInt); }
            set { ValidateIntNonReferenceIdProperty("SeismicFileTypeInt", SeismicFileTypeInt, value, PocoInstance.SeismicFileTypeInt, p => PocoInstance.SeismicFileTypeInt = p); }
        }

        /// <summary>
        /// Cache for the linked 2D line; it stays null until the getter finds a link in the record.
        /// </summary>
        private SeismicLine2D _seismicLine2D;

        [DataMember]
        public SeismicLine2D SeismicLine2D
        {
            get
            {
                // The entity is made only when the record has a line and none is cached yet;
                // without a line the getter returns null.
                if (_seismicLine2D == null && PocoInstance.SeismicLine2D != null)
                {
                    _seismicLine2D = PocoInstance.SeismicLine2D.GetOrCreateEntity<SeismicLine2D>();
                }

                return _seismicLine2D;
            }
            set
            {
                // The getter in the condition loads a never-read link first, so previousValue
                // holds the stored line. Reassigning the same instance does nothing, but null
                // always runs the block, even when the link is already null.
                if (!ReferenceEquals(SeismicLine2D, value) || value == null)
                {
                    var previousValue = _seismicLine2D;
                    _seismicLine2D = value;
                    // The record's link is set before the fixup, so both sides agree when the
                    // tracker records the change.
                    PocoInstance.SeismicLine2D = value == null ? null : value.PocoInstance;
                    FixupSeismicLine2D(previousValue);
                    OnNavigationPropertyChanged("SeismicLine2D");
                }
            }
        }

        /// <summary>
        /// Records only the previous line, and only while tracking is enabled and the entity is not
        /// deserializing. It copies no id into this entity.
        /// </summary>
        private void FixupSeismicLine2D(SeismicLine2D previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("SeismicLine2D", previousValue);
            }
        }

        [DataMember]
        public double StartTime
        {
            get { return GetPropertyValue("StartTime", PocoInstance.StartTime); }
            set { ValidateDoubleProperty("StartTime", StartTime, value, PocoInstance.StartTime, p => PocoInstance.StartTime = p); }
        }

        [DataMember]
        public int StorageFormat
        {
            get { return GetPropertyValue("StorageFormat", PocoInstance.StorageFormat); }
            set { ValidateIntNonReferenceIdProperty("StorageFormat", StorageFormat, value, PocoInstance.StorageFormat, p => PocoInstance.StorageFormat = p); }
        }

        [DataMember]
        public int SurveyId
        {
            get { return GetPropertyValue("SurveyId", PocoInstance.SurveyId); }
            set { ValidateIntNonReferenceIdProperty("SurveyId", SurveyId, value, PocoInstance.SurveyId, p => PocoInstance.SurveyId = p); }
        }

        [DataMember]
        public double? UnAuthoredMistieShift
        {
            get { return GetPropertyValue("UnAuthoredMistieShift", PocoInstance.UnAuthoredMistieShift); }
            set { ValidateNullableDoubleProperty(false, "UnAuthoredMistieShift", UnAuthoredMistieShift, value, PocoInstance.UnAuthoredMistieShift, p => PocoInstance.UnAuthoredMistieShift = p); }
        }

        [DataMember]
        public int ZType
        {
            get { return GetPropertyValue("ZType", PocoInstance.ZType); }
            set { ValidateIntNonReferenceIdProperty("ZType", ZType, value, PocoInstance.ZType, p => PocoInstance.ZType = p); }
        }

        /// <summary>
        /// Produces one Deleted entity per id. A null list gives an empty collection, and repeated
        /// ids give separate entities, so [3, 3] yields two.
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
        /// The initializer runs after the public constructor, so the entity starts as Added over an
        /// empty record, receives its Id, and is then marked Deleted.
        /// </summary>
        internal static SeismicData2D CreateEntityAsDeleted(int id)
        {
            var entity = new SeismicData2D { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// Empty, so the setters' own checks are the only validation.
        /// </summary>
        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// Without DataMember, DataContractSerializer skips this property. Its getter and setter
        /// use the name "VolumeType" while reading and writing the record's VolumeTypeInt field.
        /// </summary>
        public int VolumeType
        {
            get { return GetPropertyValue("VolumeType", PocoInstance.VolumeTypeInt); }
            set { ValidateIntNonReferenceIdProperty("VolumeType", VolumeType, value, PocoInstance.VolumeTypeInt, p => PocoInstance.VolumeTypeInt = p); }
        }

        /// <summary>
        /// Writes the traces of the seismic data to its files. The seismic trace files are
        /// written through the seismic file library, which the suite does not hold.
        /// </summary>
        internal void SaveSeismicToDisk()
        {
            // Every call throws NotSupportedException with the SeismicFilesNotAvailable resource
            // text, so callers reach no write at all.
            throw new NotSupportedException(Properties.Resources.SeismicFilesNotAvailable);
        }
    }
}
