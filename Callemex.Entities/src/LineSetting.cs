using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Data.Entity;
using System.Linq.Expressions;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Data;
using Callemex;
using System.Collections.ObjectModel;
using Callemex.Entities.Properties;

namespace Callemex.Entities
{
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [KnownType(typeof(FaultPolyline))]
	
	[TableGuid("{82538779-BC33-4D9E-8973-C412C0E0E8CA}")]
	[ObjectGuid("{82538779-BC33-4D9E-8973-C412C0E0E8CA}")]
	[DataContract(IsReference = true)]
    public class LineSetting : CallemexEntity, ICallemexEntityWithOwningAuthor
    {
        internal GARRALIN.Kingdom.POCO.LineSetting PocoInstance;
		
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, Int32 currentAuthorId)
        {
            return new SelectedKingdomQueryable<LineSetting, GARRALIN.Kingdom.POCO.LineSetting, TResult>(kingdomQueryable as IKingdomQueryable<LineSetting>, originalExpression as Expression<Func<LineSetting, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, Int32 currentAuthorId)
        {
            Expression<Func<LineSetting, TEntity>> expressionPlaceHolder = null;
            return new SelectedKingdomQueryable<LineSetting, GARRALIN.Kingdom.POCO.LineSetting, TEntity>(kingdomQueryable as IKingdomQueryable<LineSetting>, expressionPlaceHolder, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.LineSetting();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public LineSetting()
        {
            InitializeNewEntity();
        }

        internal LineSetting(GARRALIN.Kingdom.POCO.LineSetting poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public LineSetting(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

#pragma warning disable 1591

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }

		[DataMember]
        public int ParentId
        {
            get
            {
                return GetPropertyValue<Int32>("ParentId", PocoInstance.ParentId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(
                    "ParentId",
                    ParentId,
                    value,
                    PocoInstance.ParentId,
                    SetPocoParentId,
                    newValue => { },
                    () => { },
                    newValue => { ResetFaultPolyline(newValue); });
            }
        }
        private void SetPocoParentId(Int32 newValue)
        {
            PocoInstance.ParentId = newValue;
        }
        private void ResetFaultPolyline(Int32 newValue)
		{
			if (IsDeserializing)
			{
				return;
			}
			
            if (FaultPolyline != null && FaultPolyline.Id != newValue)
            {
                if (FaultPolyline.Id > 0 || !(newValue).IsNull())
                {
                    FaultPolyline = null;
                }
            }
        }

		[DataMember]
        public string ParentIId
        {
            get
            {
                return GetPropertyValue<String>("ParentIId", PocoInstance.ParentIId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty(
                    "ParentIId",
                    ParentIId,
                    value,
                    PocoInstance.ParentIId,
                    false,
                    255,
                    false,
                    SetPocoParentIId,
                    newValue => { },
                    () => { });
            }
        }
        private void SetPocoParentIId(String newValue)
        {
            PocoInstance.ParentIId = newValue;
        }

		[DataMember]
        public int OwningAuthorId
        {
            get
            {
                return GetPropertyValue<Int32>("OwningAuthorId", PocoInstance.OwningAuthorId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(
                    "OwningAuthorId",
                    OwningAuthorId,
                    value,
                    PocoInstance.OwningAuthorId,
                    SetPocoOwningAuthorId,
                    newValue => { OnOwningAuthorIdChanging(newValue); },
                    () => { });
            }
        }
        private void OnOwningAuthorIdChanging(Int32 value)
        {
            this.ValidateSettingOfAuthorId(value, PocoInstance.OwningAuthorId, "OwningAuthorId");
        }
        private void SetPocoOwningAuthorId(Int32 newValue)
        {
            PocoInstance.OwningAuthorId = newValue;
        }

		[DataMember]
        public Nullable<int> LineColorIndex
        {
            get
            {
                return GetPropertyValue<Nullable<Int32>>("LineColorIndex", PocoInstance.LineColorIndex);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(
                    "LineColorIndex",
                    LineColorIndex,
                    value,
                    PocoInstance.LineColorIndex,
                    SetPocoLineColorIndex,
                    newValue => { },
                    () => { });
            }
        }
        private void SetPocoLineColorIndex(Nullable<Int32> newValue)
        {
            PocoInstance.LineColorIndex = newValue;
        }


        [DataMember]
        public Nullable<int> LineThickness
        {
            get
            {
                return GetPropertyValue<Nullable<Int32>>("LineThickness", PocoInstance.LineThickness);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(
                    "LineThickness",
                    LineThickness,
                    value,
                    PocoInstance.LineThickness,
                    SetPocoLineThickness,
                    newValue => { },
                    () => { });
            }
        }
        private void SetPocoLineThickness(Nullable<Int32> newValue)
        {
            PocoInstance.LineThickness = newValue;
        }


        
        [DataMember]
        public Nullable<int> LineType
        {
            get
            {
                return GetPropertyValue<Nullable<Int32>>("LineType", PocoInstance.LineType);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(
                    "LineType",
                    LineType,
                    value,
                    PocoInstance.LineType,
                    SetPocoLineType,
                    newValue => { },
                    () => { });
            }
        }
        private void SetPocoLineType(Nullable<Int32> newValue)
        {
            PocoInstance.LineType = newValue;
        }

    	private FaultPolyline _faultPolyline;

        [DataMember]
        public FaultPolyline FaultPolyline
        {
            get
            {
                if (_faultPolyline == null && PocoInstance.FaultPolyline != null)
                {
                    _faultPolyline = PocoInstance.FaultPolyline.GetOrCreateEntity<FaultPolyline>();
                }
                return _faultPolyline;
            }
            set
            {
                if (FaultPolyline != value || value == null)
                {
                    var previousValue = _faultPolyline;
                    _faultPolyline = value;
                    PocoInstance.FaultPolyline = (value == null) ? null : value.PocoInstance;
                    FixupFaultPolyline(previousValue);
                    OnNavigationPropertyChanged("FaultPolyline");
                }
            }
        }

        public override string EntitySetName
        {
            get
            {
                return "LineSettingSet";
            }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> list = new List<ICallemexEntity>();
                if (this.FaultPolyline.IsNotNull())
                {
                    list.Add(this.FaultPolyline);
                }

                return list;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string message = String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

		protected override void ClearNavigationProperties()
        {
            this.FaultPolyline = null;
        }
		
        
        private void FixupFaultPolyline(FaultPolyline previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.LineSettings.Remove(this);
            }

            if (FaultPolyline != null)
            {
                FaultPolyline.LineSettings.Add(this);
                ParentId = FaultPolyline.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FaultPolyline")
                    && (ChangeTracker.OriginalValues["FaultPolyline"] == FaultPolyline))
                {
                    ChangeTracker.OriginalValues.Remove("FaultPolyline");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FaultPolyline", previousValue);
                }
                if (FaultPolyline != null && !FaultPolyline.ChangeTracker.ChangeTrackingEnabled)
                {
                    FaultPolyline.StartTracking();
                }
            }
        }
		
		
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string ParentId = "ParentId";
            public const string ParentIId = "ParentIId";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string LineColorIndex = "LineColorIndex";
            public const string LineThickness = "LineThickness";
            public const string LineType = "LineType";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>
            {
                "ParentId",
                "ParentIId",
                "OwningAuthorId",
            });
        }
		

        internal override Boolean IsNaturalKeyModified()
        {
            return (ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key)));
        }
        
        internal override Boolean IsNaturalKeyValid()
        {
            naturalKeyError = "";

            if (!ValidateNaturalKey("LineSetting.ParentId", ParentId))
            {
                return false;
            }

            if (!ValidateNaturalKey("LineSetting.ParentIId", ParentIId))
            {
                return false;
            }

            if (!ValidateNaturalKey("LineSetting.OwningAuthorId", OwningAuthorId))
            {
                return false;
            }

            return true;
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            { "ParentId", true },
            { "ParentIId", true },
            { "OwningAuthorId", true },
        };

        internal override Boolean IsNaturalKeyRequired(String propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override String GetCompositekeysString()
        {
            StringBuilder builder = new StringBuilder();
            String separator = "";

            builder.Append(separator);
            if (ParentId.IsNotNull())
            {
                builder.Append(ParentId.ToString(CultureInfo.InvariantCulture));
            }

            separator = ":";
            builder.Append(separator);
            if (ParentIId.IsNotNull())
            {
                builder.Append(ParentIId.ToString(CultureInfo.InvariantCulture));
            }

            separator = ":";
            builder.Append(separator);
            if (OwningAuthorId.IsNotNull())
            {
                builder.Append(OwningAuthorId.ToString(CultureInfo.InvariantCulture));
            }

            separator = ":";

            return builder.ToString();
        }


        internal override ReadOnlyCollection<string> CompositeKeys
        {
			get
            {
                return new ReadOnlyCollection<String>(new List<String>
                {
                    "ParentId",
                    "ParentIId",
                    "OwningAuthorId",
				});
			}
		}
        internal override void SetIdAndUpdateItsAssociationReferenceId(Int32 id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        
		internal override string EntityQueryTableName
        {
            get
            {
                return "T_LineSetting";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_LINESETTING";
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            { "OwningAuthorId", "OwningAuthorID" },
            { "ParentIId", "ParentIID" },
            { "ParentId", "ParentID" },
            { "Id", "ID" },
            { "LineType", "LineType" },
            { "LineThickness", "LineThickness" },
            { "LineColorIndex", "LineColorIndex" },
        };
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }


        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as LineSetting).ToList().AsDataReader<LineSetting>();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("FaultPolyline"))
            {
                ChangeTracker.OriginalValues.Remove("FaultPolyline");
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, Int32 currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            List<Int32> entityIds = entities.Select(e => e.Id).ToList();
#pragma warning disable 1591

            var list = pocoContext.LineSettingSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            var dic = list.ToDictionary(e => e.Id);
            var existedIds = list.Select(e => e.Id).ToList();

            foreach (LineSetting entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(existedIds, entity))
                {
                    GARRALIN.Kingdom.POCO.LineSetting poco = dic[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;

                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }
#pragma warning restore 1591

        internal void ValidateEntity()
        {
            OnOwningAuthorIdChanging(OwningAuthorId);
        }
    }
}
