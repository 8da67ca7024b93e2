using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Data.Objects;
using System.Data.Objects.SqlClient;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using POCO = GARRALIN.Kingdom.POCO;

namespace Callemex.Entities
{
    /// <summary>
    ///  An object representing a SeismicData4 defined in Kingdom.    
    /// </summary>
    [TableGuid("{70A0007F-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0007F-1D5F-11D1-8BD2-006008A4FABF}")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(SeismicData1))]
    internal class SeismicData4 : CallemexEntity, IEntityWithAuditUserInfo
    {
        // This field is made internal to support Linq-to-Kingdom queries.
        internal POCO.SeismicData4 PocoInstance;
        #region Factory

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            var entity = new SelectedKingdomQueryable<SeismicData4, POCO.SeismicData4, TResult>(kingdomQueryable as IKingdomQueryable<SeismicData4>, originalExpression as Expression<Func<SeismicData4, TResult>>, currentAuthorId);
            return entity;
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<SeismicData4, TEntity>> nullExpression = null;
            var entity = new SelectedKingdomQueryable<SeismicData4, POCO.SeismicData4, TEntity>(kingdomQueryable as IKingdomQueryable<SeismicData4>, nullExpression, currentAuthorId);
            return entity;
        }

        #endregion

        #region Constructors
        // Private to prevent using property in constructor. Properties use Id property which must be set like originalValues BEFORE we modify.
        private void InitializeNewEntity()
        {
            this.PocoInstance = new POCO.SeismicData4();
            base.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SeismicData4" /> class.
        /// </summary>
        public SeismicData4()
        {
            this.InitializeNewEntity();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SeismicData4" /> class.
		/// </summary>
        /// <param name="poco">POCO instance used in the entity.</param>
        internal SeismicData4(POCO.SeismicData4 poco)
        {
            this.PocoInstance = poco;
            base.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SeismicData4" /> class.
		/// </summary>
        /// <param name="option">CRUD operation option</param>
        public SeismicData4(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        #endregion
        #region Primitive Properties

        // This property is made internal to support Linq-to-Kingdom queries.
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }


        /// <summary>
        /// Seismic file type.
        /// </summary>
        [DataMember]
        [DisplayName("Seismic File Type")]
        internal int SeismicFileTypeInt
        {
            get { return base.GetPropertyValue<int>("SeismicFileTypeInt", this.PocoInstance.SeismicFileTypeInt); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("SeismicFileTypeInt", this.SeismicFileTypeInt, value, this.PocoInstance.SeismicFileTypeInt,
                        newValue => this.SetPocoSeismicFileTypeInt(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoSeismicFileTypeInt(int newValue)
        {
            this.PocoInstance.SeismicFileTypeInt = newValue;
        }

        /// <summary>
        /// Starting offset number.
        /// </summary>
        [DataMember]
        [DisplayName("Starting offset number")]
        public int? StartingOffsetNumber
        {
            get { return base.GetPropertyValue<int?>("StartingOffsetNumber", this.PocoInstance.StartingOffsetNumber); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("StartingOffsetNumber", this.StartingOffsetNumber, value, this.PocoInstance.StartingOffsetNumber,
                        newValue => this.SetPocoStartingOffsetNumber(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoStartingOffsetNumber(int? newValue)
        {
            this.PocoInstance.StartingOffsetNumber = newValue;
        }

        /// <summary>
        /// Ending offset number.
        /// </summary>
        [DataMember]
        [DisplayName("Ending offset number")]
        public int? EndingOffsetNumber
        {
            get { return base.GetPropertyValue<int?>("EndingOffsetNumber", this.PocoInstance.EndingOffsetNumber); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("EndingOffsetNumber", this.EndingOffsetNumber, value, this.PocoInstance.EndingOffsetNumber,
                        newValue => this.SetPocoEndingOffsetNumber(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoEndingOffsetNumber(int? newValue)
        {
            this.PocoInstance.EndingOffsetNumber = newValue;
        }

        /// <summary>
        /// Offset number increment.
        /// </summary>
        [DataMember]
        public int? OffsetNumberIncrement
        {
            get { return base.GetPropertyValue<int?>("OffsetNumberIncrement", this.PocoInstance.OffsetNumberIncrement); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("OffsetNumberIncrement", this.OffsetNumberIncrement, value, this.PocoInstance.OffsetNumberIncrement,
                        newValue => this.SetPocoOffsetNumberIncrement(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoOffsetNumberIncrement(int? newValue)
        {
            this.PocoInstance.OffsetNumberIncrement = newValue;
        }

        /// <summary>
        /// Maximum offsets.
        /// </summary>
        [DataMember]
        [DisplayName("Maximum offsets")]
        public int? MaxOffsets
        {
            get { return base.GetPropertyValue<int?>("MaxOffsets", this.PocoInstance.MaxOffsets); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("MaxOffsets", this.MaxOffsets, value, this.PocoInstance.MaxOffsets,
                        newValue => this.SetPocoMaxOffsets(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoMaxOffsets(int? newValue)
        {
            this.PocoInstance.MaxOffsets = newValue;
        }

        /// <summary>
        /// The available offset distance.
        /// </summary>
        [DataMember]
        [DisplayName("The available offset distance")]
        public string OffsetDistanceAvailable
        {
            get { return base.GetPropertyValue<string>("OffsetDistanceAvailable", this.PocoInstance.OffsetDistanceAvailable); }
            set
            {
                this.ValidateStringProperty("OffsetDistanceAvailable", this.OffsetDistanceAvailable, value, this.PocoInstance.OffsetDistanceAvailable, true, 1, false,
                        newValue => this.SetPocoOffsetDistanceAvailable(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoOffsetDistanceAvailable(string newValue)
        {
            this.PocoInstance.OffsetDistanceAvailable = newValue;
        }

        /// <summary>
        /// The first offset distance.
        /// </summary>
        [DataMember]
        [DisplayName("The first offset distance")]
        public double? FirstOffsetDistance
        {
            get { return base.GetPropertyValue<double?>("FirstOffsetDistance", this.PocoInstance.FirstOffsetDistance); }
            set
            {
                this.ValidateNullableDoubleProperty(false, "FirstOffsetDistance", this.FirstOffsetDistance, value, this.PocoInstance.FirstOffsetDistance,
                        newValue => this.SetPocoFirstOffsetDistance(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoFirstOffsetDistance(double? newValue)
        {
            this.PocoInstance.FirstOffsetDistance = newValue;
        }

        /// <summary>
        /// Other offset distance.
        /// </summary>
        [DataMember]
        [DisplayName("Other offset distance")]
        public double? OtherOffsetDistance
        {
            get { return base.GetPropertyValue<double?>("OtherOffsetDistance", this.PocoInstance.OtherOffsetDistance); }
            set
            {
                this.ValidateNullableDoubleProperty(false, "OtherOffsetDistance", this.OtherOffsetDistance, value, this.PocoInstance.OtherOffsetDistance,
                        newValue => this.SetPocoOtherOffsetDistance(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoOtherOffsetDistance(double? newValue)
        {
            this.PocoInstance.OtherOffsetDistance = newValue;
        }

        /// <summary>
        /// The last offset.
        /// </summary>
        [DataMember]
        public double? LastOffsetDistance
        {
            get { return base.GetPropertyValue<double?>("LastOffsetDistance", this.PocoInstance.LastOffsetDistance); }
            set
            {
                this.ValidateNullableDoubleProperty(false, "LastOffsetDistance", this.LastOffsetDistance, value, this.PocoInstance.LastOffsetDistance,
                        newValue => this.SetPocoLastOffsetDistance(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoLastOffsetDistance(double? newValue)
        {
            this.PocoInstance.LastOffsetDistance = newValue;
        }

        /// <summary>
        /// The offset distance units.
        /// </summary>
        [DataMember]
        [DisplayName("The offset distance units")]
        public int? OffsetDistanceUnits
        {
            get { return base.GetPropertyValue<int?>("OffsetDistanceUnits", this.PocoInstance.OffsetDistanceUnits); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("OffsetDistanceUnits", this.OffsetDistanceUnits, value, this.PocoInstance.OffsetDistanceUnits,
                        newValue => this.SetPocoOffsetDistanceUnits(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoOffsetDistanceUnits(int? newValue)
        {
            this.PocoInstance.OffsetDistanceUnits = newValue;
        }

        /// <summary>
        /// The number of gathers.
        /// </summary>
        [DataMember]
        [DisplayName("The number of gathers")]
        public int? NumberOfGathers
        {
            get { return base.GetPropertyValue<int?>("NumberOfGathers", this.PocoInstance.NumberOfGathers); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("NumberOfGathers", this.NumberOfGathers, value, this.PocoInstance.NumberOfGathers,
                        newValue => this.SetPocoNumberOfGathers(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoNumberOfGathers(int? newValue)
        {
            this.PocoInstance.NumberOfGathers = newValue;
        }

        /// <summary>
        /// Whether the seismic data is synthetic.
        /// </summary>
        [DataMember]
        [DisplayName("Whether the seismic data is synthetic")]
        public string IsSynthetic
        {
            get { return base.GetPropertyValue<string>("IsSynthetic", this.PocoInstance.IsSynthetic); }
            set
            {
                this.ValidateStringProperty("IsSynthetic", this.IsSynthetic, value, this.PocoInstance.IsSynthetic, true, 1, false,
                        newValue => this.SetPocoIsSynthetic(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoIsSynthetic(string newValue)
        {
            this.PocoInstance.IsSynthetic = newValue;
        }

        /// <summary>
        /// AVO attribute type.
        /// </summary>
        [DataMember]
        [DisplayName("AVO attribute type")]
        public int? AVOAttributeType
        {
            get { return base.GetPropertyValue<int?>("AVOAttributeType", this.PocoInstance.AVOAttributeType); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("AVOAttributeType", this.AVOAttributeType, value, this.PocoInstance.AVOAttributeType,
                        newValue => this.SetPocoAVOAttributeType(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoAVOAttributeType(int? newValue)
        {
            this.PocoInstance.AVOAttributeType = newValue;
        }

        /// <summary>
        /// Reserved.
        /// </summary>
        [DataMember]
        [DisplayName("Reserved")]
        public int? Reserved1
        {
            get { return base.GetPropertyValue<int?>("Reserved1", this.PocoInstance.Reserved1); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("Reserved1", this.Reserved1, value, this.PocoInstance.Reserved1,
                        newValue => this.SetPocoReserved1(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoReserved1(int? newValue)
        {
            this.PocoInstance.Reserved1 = newValue;
        }

        /// <summary>
        /// Reserved.
        /// </summary>
        [DataMember]
        [DisplayName("Reserved")]
        public int? Reserved2
        {
            get { return base.GetPropertyValue<int?>("Reserved2", this.PocoInstance.Reserved2); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("Reserved2", this.Reserved2, value, this.PocoInstance.Reserved2,
                        newValue => this.SetPocoReserved2(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoReserved2(int? newValue)
        {
            this.PocoInstance.Reserved2 = newValue;
        }

        /// <summary>
        /// Reserved.
        /// </summary>
        [DataMember]
        [DisplayName("Reserved")]
        public int? Reserved3
        {
            get { return base.GetPropertyValue<int?>("Reserved3", this.PocoInstance.Reserved3); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("Reserved3", this.Reserved3, value, this.PocoInstance.Reserved3,
                        newValue => this.SetPocoReserved3(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoReserved3(int? newValue)
        {
            this.PocoInstance.Reserved3 = newValue;
        }

        /// <summary>
        /// Reserved.
        /// </summary>
        [DataMember]
        [DisplayName("Reserved")]
        public double? Reserved4
        {
            get { return base.GetPropertyValue<double?>("Reserved4", this.PocoInstance.Reserved4); }
            set
            {
                this.ValidateNullableDoubleProperty(false, "Reserved4", this.Reserved4, value, this.PocoInstance.Reserved4,
                        newValue => this.SetPocoReserved4(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoReserved4(double? newValue)
        {
            this.PocoInstance.Reserved4 = newValue;
        }

        /// <summary>
        /// Reserved.
        /// </summary>
        [DataMember]
        [DisplayName("Reserved")]
        public double? Reserved5
        {
            get { return base.GetPropertyValue<double?>("Reserved5", this.PocoInstance.Reserved5); }
            set
            {
                this.ValidateNullableDoubleProperty(false, "Reserved5", this.Reserved5, value, this.PocoInstance.Reserved5,
                        newValue => this.SetPocoReserved5(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoReserved5(double? newValue)
        {
            this.PocoInstance.Reserved5 = newValue;
        }

        /// <summary>
        /// Reserved.
        /// </summary>
        [DataMember]
        [DisplayName("Reserved")]
        public double? Reserved6
        {
            get { return base.GetPropertyValue<double?>("Reserved6", this.PocoInstance.Reserved6); }
            set
            {
                this.ValidateNullableDoubleProperty(false, "Reserved6", this.Reserved6, value, this.PocoInstance.Reserved6,
                        newValue => this.SetPocoReserved6(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoReserved6(double? newValue)
        {
            this.PocoInstance.Reserved6 = newValue;
        }

        /// <summary>
        /// Reserved.
        /// </summary>
        [DataMember]
        [DisplayName("Reserved")]
        public int? Reserved7_NUM_PTS
        {
            get { return base.GetPropertyValue<int?>("Reserved7_NUM_PTS", this.PocoInstance.Reserved7_NUM_PTS); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("Reserved7_NUM_PTS", this.Reserved7_NUM_PTS, value, this.PocoInstance.Reserved7_NUM_PTS,
                        newValue => this.SetPocoReserved7_NUM_PTS(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoReserved7_NUM_PTS(int? newValue)
        {
            this.PocoInstance.Reserved7_NUM_PTS = newValue;
        }

        /// <summary>
        /// Packed Data.
        /// </summary>
        [DataMember]
        internal byte[] PackedData
        {
            get { return base.GetPropertyValue<byte[]>("PackedData", this.PocoInstance.PackedData); }
            set
            {
                this.ValidateBinaryProperty("PackedData", this.PackedData, value, this.PocoInstance.PackedData,
                        newValue => this.SetPocoPackedData(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoPackedData(byte[] newValue)
        {
            this.PocoInstance.PackedData = newValue;
        }
        #endregion
        #region Association Primitive Properties

        /// <summary>
        /// The database id of the SeismicData1 that is related to this data object. Use this instead of the navigation properties if you need to frequently set relations to entities by just the ids.
        /// </summary>
        [DataMember]
        [DisplayName("Primary key of parent SeismicData1 entity")]
        public int SeismicData1Id
        {
            get { return base.GetPropertyValue<int>("SeismicData1Id", this.PocoInstance.SeismicData1Id); }
            set
            {
                _dbCompositeKeysString = null;
                this.ValidateIntReferenceIdProperty("SeismicData1Id", this.SeismicData1Id, value, this.PocoInstance.SeismicData1Id,
                        newValue => this.SetPocoSeismicData1Id(newValue),
                        newValue => { },
                        () => { },
                        newValue => { 
							this.ResetSeismicData1(newValue); }
                         );
            }
        }
        private void SetPocoSeismicData1Id(int newValue)
        {
            this.PocoInstance.SeismicData1Id = newValue;
        }

        private void ResetSeismicData1(int newValue)
        {
            if (this.IsDeserializing) return;
            // if the currently set navigation property is not null and does not have the same key, it must be reset.
            // The case where the navigation property name is null has different situations that must be handled:
            //      1) A new object was created with a (!=0) Member_SeismicData1Id.
            //      2) An existing object was created with a Member_SeismicData1Id from the database (SQL .NET)
            //      3) An existing object was modified to have a Member_SeismicData1Id that does not exist in the database
            //      4) An existing object is being attached to the context to have its navigation properties set again
            //          Ex. IEnumerable<SeismicData4> Entities = Context.SeismicData4.OrderBy("it.SEISMICDATA1.Name").ToList();
            if (this.SeismicData1 != null && this.SeismicData1.Id != newValue)
            {
                // Case #4 of the description above.
                // The id is changing and the related navigation property was NOT changed. In this case, we know the 
                // navigation property being present is because it is being loaded from the context, and not because
                // it was assigned to. So, we take that to mean that any change to the Id should clear out the navigation
                // property
                if (this.SeismicData1.Id > 0 || !newValue.IsNull())
                {
                    this.SeismicData1 = null;
                }
            }
        }

        /// <summary>
        /// Primary key of the user that created the data
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get { return base.GetNullableIdValue("CreateById", this.PocoInstance.CreateById); }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById,
                        newValue => this.SetPocoCreateById(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoCreateById(int? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

        /// <summary>
        /// Date of creation
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get { return base.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate); }
            internal set
            {
                this.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate,
                        newValue => this.SetPocoCreateDate(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoCreateDate(DateTime? newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        public int? LastModifyById
        {
            get { return base.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById); }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById,
                        newValue => this.SetPocoLastModifyById(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoLastModifyById(int? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

        /// <summary>
        /// Date of record change
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return base.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate); }
            internal set
            {
                this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate,
                        newValue => this.SetPocoLastModifyDate(newValue),
                        newValue => { },
                        () => { });
            }
        }
        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }

        #endregion
        #region Navigation Properties

        private SeismicData1 _seismicData1;

        /// <summary>
        /// The child SeismicData1 that is related to this SeismicData4. If the id is not null, but you need the entire SeismicData1, this property can retrieve the related SeismicData1 from the database.
        /// </summary>
        [DataMember]
        internal SeismicData1 SeismicData1
        {
            get
            {
                if (_seismicData1 == null && this.PocoInstance.SeismicData1 != null)
                {
                    _seismicData1 = PocoInstance.SeismicData1.GetOrCreateEntity<SeismicData1>();
                }
                return _seismicData1;
            }
            set
            {
                if (this.SeismicData1 != value || value == null) // The ReSharper warning is wrong in this case. Don't change it!
                {
                    var previousValue = this._seismicData1;
                    _seismicData1 = value;
                    this.PocoInstance.SeismicData1 = value == null ? null : value.PocoInstance;
                    this.FixupSeismicData1(previousValue);
                    OnNavigationPropertyChanged("SeismicData1");
                }
            }
        }

        #endregion
        #region IRxOEntity Implementation

        /// <summary>
        /// Removes the children from the entity. Supports cascade delete without requiring those entities to be loaded.
        /// This should only be used for null id objects from context.Create.
        /// </summary>
        /// <param name="ids">The ids of the objects to create.</param>
        /// <returns>
        /// A list of entities marked as Deleted.
        /// </returns>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null) { return new Collection<CallemexEntity>(); }
            var result = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                result.Add(SeismicData4.CreateEntityAsDeleted(id));
            }
            return result;
        }

        /// <summary>
        /// Creates one entity that is marked to be deleted.
        /// </summary>
        /// <param name="id">The id of the entity to create.</param>
        /// <returns>
        /// A list of entities SeismicData4 that are marked as Deleted.
        /// </returns>
        internal static SeismicData4 CreateEntityAsDeleted(int id)
        {
            var seismicData4 = new SeismicData4() { Id = id };
            seismicData4.MarkAsDeleted();
            return seismicData4;
        }

        public override String EntitySetName
        {
            get { return "SeismicData4Set"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var retObj = new List<ICallemexEntity>();
                if(this.SeismicData1.IsNotNull()) retObj.Add(this.SeismicData1);
                return retObj;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var detailMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent,
                    ((CallemexEntity)patentEntity).GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(detailMessage));
            }
        }

        protected override void ClearNavigationProperties()
        {
            this.SeismicData1 = null;
        }

        #endregion
        #region Property Names and Natural Keys
        public static class PropertyName
        {
            public const String Id = "Id";
            public const String SeismicFileTypeInt = "SeismicFileTypeInt";
            public const String StartingOffsetNumber = "StartingOffsetNumber";
            public const String EndingOffsetNumber = "EndingOffsetNumber";
            public const String OffsetNumberIncrement = "OffsetNumberIncrement";
            public const String MaxOffsets = "MaxOffsets";
            public const String OffsetDistanceAvailable = "OffsetDistanceAvailable";
            public const String FirstOffsetDistance = "FirstOffsetDistance";
            public const String OtherOffsetDistance = "OtherOffsetDistance";
            public const String LastOffsetDistance = "LastOffsetDistance";
            public const String OffsetDistanceUnits = "OffsetDistanceUnits";
            public const String NumberOfGathers = "NumberOfGathers";
            public const String IsSynthetic = "IsSynthetic";
            public const String AVOAttributeType = "AVOAttributeType";
            public const String Reserved1 = "Reserved1";
            public const String Reserved2 = "Reserved2";
            public const String Reserved3 = "Reserved3";
            public const String Reserved4 = "Reserved4";
            public const String Reserved5 = "Reserved5";
            public const String Reserved6 = "Reserved6";
            public const String Reserved7_NUM_PTS = "Reserved7_NUM_PTS";
            public const String PackedData = "PackedData";
            public const String SeismicData1Id = "SeismicData1Id";
            public const String CreateById = "CreateById";
            public const String CreateDate = "CreateDate";
            public const String LastModifyById = "LastModifyById";
            public const String LastModifyDate = "LastModifyDate";
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>() { "SeismicData1Id" });
        }
        private void FixupSeismicData1(SeismicData1 previousValue)
        {
            if (IsDeserializing) {
                return;
            }

            if (previousValue != null)
            {
                previousValue.SeismicData4.Remove(this);
            }
            
            if (SeismicData1 != null)
            {
                SeismicData1.SeismicData4.Add(this);
                SeismicData1Id = SeismicData1.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SeismicData1")
                    && (ChangeTracker.OriginalValues["SeismicData1"] == SeismicData1))
                {
                    ChangeTracker.OriginalValues.Remove("SeismicData1");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SeismicData1", previousValue);
                }
                if (SeismicData1 != null && !SeismicData1.ChangeTracker.ChangeTrackingEnabled) {
                    SeismicData1.StartTracking();
                }
            }
        }

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!base.ValidateNaturalKey("SeismicData4.SeismicData1Id", SeismicData1Id))
            {
                return false;
            }
            return true;
        }
        
        private static Dictionary<String, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<String, bool>()
                {{ "SeismicData1Id", true }};

        
        internal override bool IsNaturalKeyRequired(String propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        internal override string GetCompositekeysString()
        {
            StringBuilder builder = new StringBuilder();
            String currentStr = "";

            {
                builder.Append(currentStr);
                if (SeismicData1Id.IsNotNull())
                {
                    builder.Append(SeismicData1Id.ToString(CultureInfo.InvariantCulture));
                }
                currentStr = ":";
            }

            return builder.ToString();
        }
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get { return new ReadOnlyCollection<string>(new List<string>() { "SeismicData1Id" }); }
        }
        #endregion
        #region IKingdomGeneratedEntity implementation

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        internal override string EntityQueryTableName
        {
            get { return "T_SeismicData4"; }
        }
        internal override string EntityQueryOracleTableName
        {
            get { return "T_SEISMICDATA4"; }
        }

        private static Dictionary<String, String> _dBAttributeColumnPairs = new Dictionary<String, String>()
                {{ "PackedData","PACKEDDATA"},{ "SeismicData1Id","SeismicDataID"},{ "Id","ID"},{ "Reserved7_NUM_PTS","Reserved7_NUM_PTS"},{ "Reserved6","Reserved6"},{ "Reserved5","Reserved5"},{ "Reserved4","Reserved4"},{ "Reserved3","Reserved3"},{ "Reserved2","Reserved2"},{ "Reserved1","Reserved1"},{ "AVOAttributeType","AVOAttributeType"},{ "IsSynthetic","IsSynthetic"},{ "NumberOfGathers","NumberOfGathers"},{ "OffsetDistanceUnits","OffsetDistanceUnits"},{ "LastOffsetDistance","LastOffsetDistance"},{ "OtherOffsetDistance","OtherOffsetDistance"},{ "FirstOffsetDistance","FirstOffsetDistance"},{ "OffsetDistanceAvailable","OffsetDistanceAvailable"},{ "MaxOffsets","MaxOffsets"},{ "OffsetNumberIncrement","OffsetNumberIncrement"},{ "EndingOffsetNumber","EndingOffsetNumber"},{ "StartingOffsetNumber","StartingOffsetNumber"},{ "SeismicFileTypeInt","SeismicFileType"},{ "CreateById","CreateByID"},{ "CreateDate","CreateDate"},{ "LastModifyById","LastModifyByID"},{ "LastModifyDate","LastModifyDate"}};
        internal override Dictionary<String, String> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as SeismicData4).ToList().AsDataReader();
        }
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
			        if (ChangeTracker.OriginalValues.ContainsKey("SeismicData1"))
            {
                ChangeTracker.OriginalValues.Remove("SeismicData1");
            }
		}
        internal override void UpdateEntitysFromDb(
            ObjectContextWrapper context,
            KingdomContext pocoContext,
            List<CallemexEntity> entities,
            int currentAuthorId)
        {
            //Do nothing for empty entities list
            if(entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
           
            var ids = entities.Select(e => e.Id).ToList();
            var objFromSqlServer = pocoContext.SeismicData4Set.AsNoTracking().WhereIn(e => e.Id, ids);
            var objFromSqlServerDic = objFromSqlServer.ToDictionary(e => e.Id);
            var idList = objFromSqlServer.Select(e => e.Id).ToList();
            foreach(SeismicData4 e in entities)
            {
                if (IdDoesNotExistsInDatabase(idList, e)) { continue; }
                var dbObj = objFromSqlServerDic[e.Id];
                e.StopTracking();
                e.BulkActions |= BulkActionFlags.BulkLoad;
                e.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbObj);
                // Navigation Properties 
                e.RemoveModifiedNavigationPropertyFromModifiedList();
                e.StartTracking();
            }
           
        }
        internal void ValidateEntity()
        {
        }
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        #endregion
    }
}
