/*
 * Wraps one stored 3D seismic data record and exposes its amplitude statistics, line count, ids,
 * type fields and path locator as properties. Each property reads through GetPropertyValue and
 * writes through a typed Validate… call that stores the value into PocoInstance. SeismicSurvey3D
 * is the only navigation link. It is loaded lazily from the record and reported to the change
 * tracker when it changes, with no id copied. VolumeType here is a DataMember backed by the
 * record's VolumeType field. SaveSeismicToDisk and GetPathLocator both always throw
 * NotSupportedException, while the PathLocator property returns what the record holds.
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
    /// The seismic data3 d entity over the stored SeismicData3D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class SeismicData3D : CallemexEntity
    {
        /// <summary>
        /// The stored record this entity wraps, assigned by both constructors before BaseInitialize
        /// and used by every property.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.SeismicData3D PocoInstance;

        /// <summary>
        /// Creates a new 3D data entity over an empty record, in the Added state with the Create
        /// option.
        /// </summary>
        public SeismicData3D()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record that already exists, starting Unchanged with no CRUD option.
        /// </summary>
        internal SeismicData3D(GARRALIN.Kingdom.POCO.SeismicData3D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SeismicData3D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The `as` casts retype the queryable and projection to SeismicData3D. If TEntity is some
        /// other type, the cast gives null and that null is passed to SelectedKingdomQueryable.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicData3D, GARRALIN.Kingdom.POCO.SeismicData3D, TResult>(kingdomQueryable as IKingdomQueryable<SeismicData3D>, originalExpression as Expression<Func<SeismicData3D, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same without a projection, so null is passed as the expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicData3D, GARRALIN.Kingdom.POCO.SeismicData3D, TEntity>(kingdomQueryable as IKingdomQueryable<SeismicData3D>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SeismicData3DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// The nullable amplitude setters pass false as the first argument to
        /// ValidateNullableDoubleProperty, as in the 2D entity.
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
        public int NumLines
        {
            get { return GetPropertyValue("NumLines", PocoInstance.NumLines); }
            // Count and id fields of type int go through the validator that takes no reset
            // callback; none of them is tied to a loaded navigation link.
            set { ValidateIntNonReferenceIdProperty("NumLines", NumLines, value, PocoInstance.NumLines, p => PocoInstance.NumLines = p); }
        }

        [DataMember]
        public string PathLocator
        {
            get { return GetPropertyValue("PathLocator", PocoInstance.PathLocator); }
            // PathLocator and SeismicTypeName use the same string options (true, 0, false).
            set { ValidateStringProperty("PathLocator", PathLocator, value, PocoInstance.PathLocator, true, 0, false, p => PocoInstance.PathLocator = p); }
        }

        [DataMember]
        public double SampleInterval
        {
            get { return GetPropertyValue("SampleInterval", PocoInstance.SampleInterval); }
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
        /// Cache for the linked survey; it stays null until the getter finds a survey in the
        /// record.
        /// </summary>
        private SeismicSurvey3D _seismicSurvey3D;

        [DataMember]
        public SeismicSurvey3D SeismicSurvey3D
        {
            get
            {
                // Built only when the record has a survey and nothing is cached; otherwise the
                // getter returns the cached value, which may be null.
                if (_seismicSurvey3D == null && PocoInstance.SeismicSurvey3D != null)
                {
                    _seismicSurvey3D = PocoInstance.SeismicSurvey3D.GetOrCreateEntity<SeismicSurvey3D>();
                }

                return _seismicSurvey3D;
            }
            set
            {
                // Reading the getter here loads an unread link first, so previousValue holds the
                // stored survey. The same instance is ignored, but null always runs the block and
                // raises the notification again.
                if (!ReferenceEquals(SeismicSurvey3D, value) || value == null)
                {
                    var previousValue = _seismicSurvey3D;
                    _seismicSurvey3D = value;
                    // The record's link is set before the fixup runs, so the tracker sees both
                    // sides already changed.
                    PocoInstance.SeismicSurvey3D = value == null ? null : value.PocoInstance;
                    FixupSeismicSurvey3D(previousValue);
                    OnNavigationPropertyChanged("SeismicSurvey3D");
                }
            }
        }

        /// <summary>
        /// Only the previous survey is recorded, and only with tracking enabled and outside
        /// deserialization. SurveyId is not changed here.
        /// </summary>
        private void FixupSeismicSurvey3D(SeismicSurvey3D previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("SeismicSurvey3D", previousValue);
            }
        }

        [DataMember]
        public int SeismicTypeId
        {
            get { return GetPropertyValue("SeismicTypeId", PocoInstance.SeismicTypeId); }
            set { ValidateIntNonReferenceIdProperty("SeismicTypeId", SeismicTypeId, value, PocoInstance.SeismicTypeId, p => PocoInstance.SeismicTypeId = p); }
        }

        [DataMember]
        public string SeismicTypeName
        {
            get { return GetPropertyValue("SeismicTypeName", PocoInstance.SeismicTypeName); }
            set { ValidateStringProperty("SeismicTypeName", SeismicTypeName, value, PocoInstance.SeismicTypeName, true, 0, false, p => PocoInstance.SeismicTypeName = p); }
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
        public int VolumeType
        {
            // Unlike the 2D entity, VolumeType here is serialized and backed by a record field of
            // the same name.
            get { return GetPropertyValue("VolumeType", PocoInstance.VolumeType); }
            set { ValidateIntNonReferenceIdProperty("VolumeType", VolumeType, value, PocoInstance.VolumeType, p => PocoInstance.VolumeType = p); }
        }

        [DataMember]
        public int ZType
        {
            get { return GetPropertyValue("ZType", PocoInstance.ZType); }
            set { ValidateIntNonReferenceIdProperty("ZType", ZType, value, PocoInstance.ZType, p => PocoInstance.ZType = p); }
        }

        /// <summary>
        /// One Deleted entity per id. A null list gives an empty collection, and repeated ids are
        /// kept apart.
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
        /// The Id is set after the public constructor has made an Added entity over an empty
        /// record; MarkAsDeleted then changes its state.
        /// </summary>
        internal static SeismicData3D CreateEntityAsDeleted(int id)
        {
            var entity = new SeismicData3D { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// Empty; validation happens only in the property setters.
        /// </summary>
        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// Writes the traces of the seismic data to its files. The seismic trace files are
        /// written through the seismic file library, which the suite does not hold.
        /// </summary>
        internal void SaveSeismicToDisk()
        {
            // Always throws NotSupportedException with the SeismicFilesNotAvailable resource text.
            throw new NotSupportedException(Properties.Resources.SeismicFilesNotAvailable);
        }

        /// <summary>
        /// The locator of the seismic data's files, which the same library gives.
        /// </summary>
        internal string GetPathLocator()
        {
            // Throws the same exception. The stored locator is still available through the
            // PathLocator property, which reads the record.
            throw new NotSupportedException(Properties.Resources.SeismicFilesNotAvailable);
        }
    }
}
