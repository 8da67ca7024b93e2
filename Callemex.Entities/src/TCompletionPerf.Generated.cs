using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Data.Entity;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Callemex;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using Callemex.Entities.Files;

namespace Callemex.Entities
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Source))]
    [TableGuid("{70A00507-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00507-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class TCompletionPerf : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region fields

		internal GARRALIN.Kingdom.POCO.TCompletionPerf PocoInstance;
        private Source _source;
        #endregion

        /// <summary>
        /// factory method to create the kingdom queryable instance.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
            IKingdomQueryable<TEntity> kingdomQueryable,
            System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression,
            int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TCompletionPerf, GARRALIN.Kingdom.POCO.TCompletionPerf, TResult>
            (kingdomQueryable as IKingdomQueryable<TCompletionPerf>, originalExpression as System.Linq.Expressions.Expression<Func<TCompletionPerf, TResult>>, currentAuthorId);
        }
        /// <summary>
        /// factory method to create the kingdom queryable instance.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(
            IKingdomQueryable<TEntity> kingdomQueryable,
            int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<TCompletionPerf, TEntity>> dummy = null;
            return new SelectedKingdomQueryable<TCompletionPerf, GARRALIN.Kingdom.POCO.TCompletionPerf, TEntity>(kingdomQueryable as IKingdomQueryable<TCompletionPerf>, dummy, currentAuthorId);
        }


        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TCompletionPerf();
            BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
            
        }


        public TCompletionPerf()
        {
            InitializeNewEntity();
            
        }


        internal TCompletionPerf(GARRALIN.Kingdom.POCO.TCompletionPerf poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }


        public TCompletionPerf(CRUDOption option)
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        #region Poco Instance
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return (GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity)this.PocoInstance;
            }
        }
        #endregion

        #region Property
        #region BHECompGenId
        [DataMember]
		public int BHECompGenId
        {
            get
            {
                return GetPropertyValue<int>("BHECompGenId", PocoInstance.BHECompGenId);
            }

			set 
			{
                ValidateIntNonReferenceIdProperty("BHECompGenId", this.BHECompGenId, value, PocoInstance.BHECompGenId, SetPocoBHECompGenId, delegate(int newValue)
                {
                }, delegate
                {
                });
			}
        }

        private void SetPocoBHECompGenId(int newValue)
        {
            PocoInstance.BHECompGenId = newValue;
        }
        #endregion

        #region EventDateBegin
        [DataMember]
        public DateTime? EventDateBegin
        {
            get
            {
                return GetPropertyValue("EventDateBegin", PocoInstance.EventDateBegin);
            }

            set
            {
                ValidateDateTimeProperty("EventDateBegin", this.EventDateBegin, value, PocoInstance.EventDateBegin, SetPocoEventDateBegin, delegate(DateTime? newValue)
                {
                }, delegate
                {
                });
            }
        }

        private void SetPocoEventDateBegin(DateTime? newValue)
        {
            PocoInstance.EventDateBegin = newValue;
        }
        #endregion

        #region EventDateEnd
        [DataMember]
        public DateTime? EventDateEnd
        {
            get
            {
                return GetPropertyValue("EventDateEnd", PocoInstance.EventDateEnd);
            }

            set
            {
                ValidateDateTimeProperty("EventDateEnd", this.EventDateEnd, value, PocoInstance.EventDateEnd, SetPocoEventDateEnd, delegate(DateTime? newValue)
                {
                }, delegate
                {
                });
            }
        }

        private void SetPocoEventDateEnd(DateTime? newValue)
        {
            PocoInstance.EventDateEnd = newValue;
        }
        #endregion

        #region Summary
        [DataMember]
        public string Summary
        {
            get
            {
                return GetPropertyValue<string>("Summary", PocoInstance.Summary);
            }

            set
            {
                ValidateStringProperty("Summary", this.Summary, value, PocoInstance.Summary, true, -1, false, new Action<string>(SetPocoSummary), delegate(string newValue)
                {
                }, delegate
                {
                });
            }
        }

        private void SetPocoSummary(string newValue)
        {
            PocoInstance.Summary = newValue;
        }
        #endregion

        #region LoadFormat
        [DataMember]
        public int? LoadFormat
        {
            get
            {
                return GetPropertyValue<int?>("LoadFormat", PocoInstance.LoadFormat);
            }

			set 
			{
                ValidateIntNonReferenceIdProperty("LoadFormat", this.LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat, delegate(int? newValue)
                {
                }, delegate
                {
                });
			}
        }

        private void SetPocoLoadFormat(int? newValue)
        {
            PocoInstance.LoadFormat = newValue;
        }
        #endregion

        #region StartDepth
        [DataMember]
        public double? StartDepth
        {
            get
            {
                return GetPropertyValue<double?>("StartDepth", PocoInstance.StartDepth);
            }

            set
            {
                ValidateNullableDoubleProperty(false, "StartDepth", this.StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, delegate (double? newValue)
                {
                }, delegate
                {

                });
            }
        }

        private void SetPocoStartDepth(double? newValue)
        {
            PocoInstance.StartDepth = newValue;
        }
        #endregion

        #region EndDepth
        [DataMember]
        public double? EndDepth
        {
            get
            {
                return GetPropertyValue<double?>("EndDepth", PocoInstance.EndDepth);
            }

            set
            {
                ValidateNullableDoubleProperty(false, "EndDepth", this.EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, delegate (double? newValue)
                {
                }, delegate
                {

                });
            }
        }

        private void SetPocoEndDepth(double? newValue)
        {
            PocoInstance.EndDepth = newValue;
        }
        #endregion

        #region ObsNumber
        [DataMember]
        public int? ObsNumber
        {
            get
            {
                return GetPropertyValue<int?>("ObsNumber", PocoInstance.ObsNumber);
            }

			set 
			{
                ValidateIntNonReferenceIdProperty("ObsNumber", this.ObsNumber, value, PocoInstance.ObsNumber, SetPocoObsNumber, delegate(int? newValue)
                {
                }, delegate
                {
                });
			}
        }

        private void SetPocoObsNumber(int? newValue)
        {
            PocoInstance.ObsNumber = newValue;
        }
        #endregion

        #region PerfTypeId
        [DataMember]
        public int? PerfTypeId
        {
            get
            {
                return GetNullableIdValue("PerfTypeId", PocoInstance.PerfTypeId);
            }

			set 
			{
                ValidateIntNonReferenceIdProperty("PerfTypeId", this.PerfTypeId, value, PocoInstance.PerfTypeId, SetPocoPerfTypeId, delegate(int? newValue)
                {
                }, delegate
                {
                });
			}
        }

        private void SetPocoPerfTypeId(int? newValue)
        {
            PocoInstance.PerfTypeId = newValue;
        }
        #endregion

        #region PerfDensity
        [DataMember]
        public double? PerfDensity
        {
            get
            {
                return GetPropertyValue<double?>("PerfDensity", PocoInstance.PerfDensity);
            }

            set
            {
                ValidateNullableDoubleProperty(false, "PerfDensity", this.PerfDensity, value, PocoInstance.PerfDensity, SetPocoPerfDensity, delegate (double? newValue)
                {
                }, delegate
                {

                });
            }
        }

        private void SetPocoPerfDensity(double? newValue)
        {
            PocoInstance.PerfDensity = newValue;
        }
        #endregion

        #region PerfDiameter
        [DataMember]
        public double? PerfDiameter
        {
            get
            {
                return GetPropertyValue<double?>("PerfDiameter", PocoInstance.PerfDiameter);
            }

            set
            {
                ValidateNullableDoubleProperty(false, "PerfDiameter", this.PerfDiameter, value, PocoInstance.PerfDiameter, SetPocoPerfDiameter, delegate (double? newValue)
                {
                }, delegate
                {

                });
            }
        }

        private void SetPocoPerfDiameter(double? newValue)
        {
            PocoInstance.PerfDiameter = newValue;
        }
        #endregion

        #region PerfPhase
        [DataMember]
        public double? PerfPhase
        {
            get
            {
                return GetPropertyValue<double?>("PerfPhase", PocoInstance.PerfPhase);
            }

            set
            {
                ValidateNullableDoubleProperty(false, "PerfPhase", this.PerfPhase, value, PocoInstance.PerfPhase, SetPocoPerfPhase, delegate (double? newValue)
                {
                }, delegate
                {

                });
            }
        }

        private void SetPocoPerfPhase(double? newValue)
        {
            PocoInstance.PerfPhase = newValue;
        }
        #endregion

        #region PerfAngle
        [DataMember]
        public double? PerfAngle
        {
            get
            {
                return GetPropertyValue<double?>("PerfAngle", PocoInstance.PerfAngle);
            }

            set
            {
                ValidateNullableDoubleProperty(false, "PerfAngle", this.PerfAngle, value, PocoInstance.PerfAngle, SetPocoPerfAngle, delegate (double? newValue)
                {
                }, delegate
                {

                });
            }
        }

        private void SetPocoPerfAngle(double? newValue)
        {
            PocoInstance.PerfAngle = newValue;
        }
        #endregion

        #region PerfStatusId
        [DataMember]
        public int? PerfStatusId
        {
            get
            {
                return GetNullableIdValue("PerfStatusId", PocoInstance.PerfStatusId);
            }

			set 
			{
                ValidateIntNonReferenceIdProperty("PerfStatusId", this.PerfStatusId, value, PocoInstance.PerfStatusId, SetPocoPerfStatusId, delegate(int? newValue)
                {
                }, delegate
                {
                });
			}
        }

        private void SetPocoPerfStatusId(int? newValue)
        {
            PocoInstance.PerfStatusId = newValue;
        }
        #endregion

        #region PerfCount
        [DataMember]
        public int? PerfCount
        {
            get
            {
                return GetPropertyValue<int?>("PerfCount", PocoInstance.PerfCount);
            }

			set 
			{
                ValidateIntNonReferenceIdProperty("PerfCount", this.PerfCount, value, PocoInstance.PerfCount, SetPocoPerfCount, delegate(int? newValue)
                {
                }, delegate
                {
                });
			}
        }

        private void SetPocoPerfCount(int? newValue)
        {
            PocoInstance.PerfCount = newValue;
        }
        #endregion

        #region Comment
        [DataMember]
        public string Comment
        {
            get
            {
                return GetPropertyValue<string>("Comment", PocoInstance.Comment);
            }

            set
            {
                ValidateStringProperty("Comment", this.Comment, value, PocoInstance.Comment, true, -1, false, new Action<string>(SetPocoComment), delegate(string newValue)
                {
                }, delegate
                {
                });
            }
        }

        private void SetPocoComment(string newValue)
        {
            PocoInstance.Comment = newValue;
        }
        #endregion

        #region SourceId
        [DataMember]
        public int? SourceId
        {
            get
            {
                return GetNullableIdValue("SourceId", PocoInstance.SourceId);
            }

			set 
			{
                ValidateNullableIntReferenceIdProperty("SourceId", this.SourceId, value, PocoInstance.SourceId, SetPocoSourceId, delegate
                {
                },
                delegate { }, delegate(int? newValue)
                {
                    ResetSource(newValue);
                });
			}
        }

        private void SetPocoSourceId(int? newValue)
        {
            PocoInstance.SourceId = newValue;
        }

        

        private void ResetSource(int? newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Source != null)
            {
                if (Source.Id != (newValue ?? default(int)))
                {
                    if (Source.Id > 0 || !(newValue.IsNull()))
                    {
                        Source = null;
                    }
                }
            }
        }
        #endregion

        #region StageNumber
        [DataMember]
        public int? StageNumber
        {
            get
            {
                return GetPropertyValue<int?>("StageNumber", PocoInstance.StageNumber);
            }

			set 
			{
                ValidateIntNonReferenceIdProperty("StageNumber", this.StageNumber, value, PocoInstance.StageNumber, SetPocoStageNumber, delegate(int? newValue)
                {
                }, delegate
                {
                });
			}
        }

        private void SetPocoStageNumber(int? newValue)
        {
            PocoInstance.StageNumber = newValue;
        }
        #endregion

        #region CreateById
        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }

            internal set 
			{
                ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, PocoInstance.CreateById, SetPocoCreateById, delegate(int? newValue)
                {
                }, delegate
                {
                });
			}
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        #endregion

        #region CreateDate
        [DataMember] 
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }

            internal set
            {
                ValidateDateTimeProperty("CreateDate", this.CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, delegate(DateTime? newValue)
                {
                }, delegate
                {
                });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        #endregion

        #region LastModifyById
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }

            internal set 
			{
                ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, delegate(int? newValue)
                {
                }, delegate
                {
                });
			}
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        #endregion

        #region LastModifyDate
        [DataMember] 
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }

            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, delegate(DateTime? newValue)
                {
                }, delegate
                {
                });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        #endregion

        #endregion

        [DataMember]
        internal Source Source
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
                if (this.Source != value || value == null)
                {
                    var previousValue = _source;
                    _source = value;
                    PocoInstance.Source = (value == null ? null : value.PocoInstance);
                    FixupSource(previousValue);
                    OnNavigationPropertyChanged("Source");
                }
            }
        }
        public override string EntitySetName
        {
            get
            {
                return "TCompletionPerfSet";
            }
        }
        

        #region Getting all navigation CallemexEntities

        /// <summary>
        /// get's all related children  
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get 
            {
                List<ICallemexEntity> entities = new List<ICallemexEntity>(); 
                
                if (Source.IsNotNull())
                    entities.Add(Source);

                
                return entities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var errorMessage = String.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }


        #endregion

        protected override void ClearNavigationProperties()
        {
            Source = null;
        }

        #region EntityFramework Code

        private void FixupSource(Source previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.TCompletionPerfs.Remove(this);
            }

            if (this.Source != null)
            {
                this.Source.TCompletionPerfs.Add(this);
                SourceId = this.Source.Id;
            }
            else if(!skipKeys)
            {
                SourceId = default (int?);
            }

            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("Source")
                    && (this.ChangeTracker.OriginalValues["Source"] == this.Source))
                {
                    this.ChangeTracker.OriginalValues.Remove("Source");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Source", previousValue);
                }
                if (this.Source != null && !this.Source.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Source.StartTracking();
                }
            }
        }
		
		


        #endregion

        #region Hook in the setting id for Updates to avoid making child's navigation virtual

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #endregion

		#region ICallemexEntity
		internal override string EntityQueryTableName
		{
			get { return "T_BHECompPerf"; }
		}
		internal override string EntityQueryOracleTableName
		{
			get { return "T_BHECOMPPERF"; }
		}

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }
		#endregion
		#region DataReader
		internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
		{
			List<TCompletionPerf> newEntities = entities.Select(e => e as TCompletionPerf).ToList();
			return newEntities.AsDataReader();
		}
		#endregion
		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
		{
			if(ChangeTracker.OriginalValues.ContainsKey("Source"))
			{
				ChangeTracker.OriginalValues.Remove("Source");
			}
		}
		
		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            
            List<int> ids = entities.Select(e => e.Id).ToList();
            IQueryable<GARRALIN.Kingdom.POCO.TCompletionPerf> newPocoEntities = pocoContext.TCompletionPerfSet.AsNoTracking().WhereIn(e => e.Id, ids);
			var newDictEntities = newPocoEntities.ToDictionary(e => e.Id);
			List<int> idsInDatabase = newPocoEntities.Select(e => e.Id).ToList();
			foreach(TCompletionPerf entity in entities)
            {
				if (IdDoesNotExistsInDatabase(idsInDatabase, entity))
                    continue;

                var newPocoEntity = newDictEntities[entity.Id];
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(newPocoEntity);
				entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
		}
		internal void ValidateEntity()
		{
			
		}
        #region IEntityWithAuditUserInfo

        /// <summary>
        /// Used mostly for Denormalized user name fields to set the ==LastModifyById==.
        /// </summary>
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        #endregion
		#region Column Mapping
		public static class PropertyName
		{
			public const string Id = "Id";
			public const string BHECompGenId = "BHECompGenId";
			public const string EventDateBegin = "EventDateBegin";
			public const string EventDateEnd = "EventDateEnd";
			public const string Summary = "Summary";
			public const string LoadFormat = "LoadFormat";
			public const string StartDepth = "StartDepth";
			public const string EndDepth = "EndDepth";
			public const string ObsNumber = "ObsNumber";
			public const string PerfTypeId = "PerfTypeId";
			public const string PerfDensity = "PerfDensity";
			public const string PerfDiameter = "PerfDiameter";
			public const string PerfPhase = "PerfPhase";
			public const string PerfAngle = "PerfAngle";
			public const string PerfStatusId = "PerfStatusId";
			public const string PerfCount = "PerfCount";
			public const string Comment = "Comment";
			public const string SourceId = "SourceId";
			public const string StageNumber = "StageNumber";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";
		}

		static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
		{
			{"StageNumber", "StageNumber"},
			{"SourceId", "SourceId"},
			{"Summary", "Summary"},
			{"Comment", "TextBody"},
			{"PerfStatusId", "PerfStatusID"},
			{"PerfCount", "PerfCount"},
			{"PerfAngle", "PerfAngle"},
			{"PerfPhase", "PerfPhase"},
			{"PerfDiameter", "PerfDiameter"},
			{"PerfDensity", "PerfDensity"},
			{"PerfTypeId", "PerfTypeID"},
			{"ObsNumber", "ObsNumber"},
			{"BHECompGenId", "BHECompGenID"},
			{"EndDepth", "EndDepth"},
			{"StartDepth", "StartDepth"},
			{"LoadFormat", "LoadFormat"},
			{"EventDateEnd", "EventDateEnd"},
			{"EventDateBegin", "EventDateBegin"},
			{"Id", "ID"},
			{"CreateById", "CreateByID"},
			{"CreateDate", "CreateDate"},
			{"LastModifyById", "LastModifyByID"},
			{"LastModifyDate", "LastModifyDate"},
		};
		#endregion
    }
}
