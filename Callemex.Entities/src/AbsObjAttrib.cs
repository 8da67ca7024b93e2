/*
 * Wraps a GARRALIN.Kingdom.POCO.AbsObjAttrib record as a tracked CallemexEntity. Each data
 * property reads through GetPropertyValue or GetNullableIdValue. Each one writes through a
 * base-class Validate... call that is handed a SetPoco... delegate to update the wrapped POCO.
 * AbsObjId plus Name form the natural and composite key, and that pair appears in the required-key
 * dictionary, CompositeKeys, PropertyName.NaturalKeyPropertyNames and GetCompositekeysString, so
 * all four must change together. Static helpers build delete-marked stubs from bare ids, and
 * UpdateEntitysFromDb refreshes a batch by copying values from untracked POCOs loaded by Id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
	[DataContract(IsReference = true)]
	[TableGuid("{70A00044-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuid("{70A00044-1D5F-11D1-8BD2-006008A4FABF}")]
	internal partial class AbsObjAttrib : CallemexEntity, IEntityWithAuditUserInfo
	{
		/// <summary>
		/// Backing record that every property getter and SetPoco... method reads or writes; the
		/// constructors always assign it before anything else runs.
		/// </summary>
		internal GARRALIN.Kingdom.POCO.AbsObjAttrib PocoInstance;

		/// <summary>
		/// Holds only the two natural-key properties; IsNaturalKeyRequired throws for any other
		/// name, so a property such as "Required" causes an exception rather than returning false.
		/// </summary>
		private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
		{
			{ "AbsObjId", true },
			{ "Name", true }
		};

		/// <summary>
		/// Maps entity property names to database column names; the two differ only where an "Id"
		/// suffix becomes "ID", e.g. "AbsObjId" to "AbsObjID".
		/// </summary>
		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
		{
			{ "NameSpaceId", "NameSpaceID" },
			{ "AbsObjId", "AbsObjID" },
			{ "Id", "ID" },
			{ "Required", "Required" },
			{ "ValueVarType", "ValueVarType" },
			{ "Name", "Name" },
			{ "CreateById", "CreateByID" },
			{ "CreateDate", "CreateDate" },
			{ "LastModifyById", "LastModifyByID" },
			{ "LastModifyDate", "LastModifyDate" }
		};

		/// <summary>
		/// A new entity gets a fresh POCO and starts in the Added state with the Create option.
		/// </summary>
		public AbsObjAttrib()
		{
			InitializeNewEntity();
		}

		/// <summary>
		/// Wraps an existing record, such as one loaded from the database, as Unchanged with no
		/// CRUD option.
		/// </summary>
		internal AbsObjAttrib(GARRALIN.Kingdom.POCO.AbsObjAttrib poco)
		{
			PocoInstance = poco;
			BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}

		/// <summary>
		/// The option is assigned after InitializeNewEntity because that call sets Create; swapping
		/// the two lines would lose the caller's option.
		/// </summary>
		public AbsObjAttrib(CRUDOption option)
		{
			InitializeNewEntity();
			EntityCRUDOption = option;
		}

		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			// Both casts use "as", so a queryable or expression of another entity type is passed
			// on as null rather than raising an exception here.
			return new SelectedKingdomQueryable<AbsObjAttrib, GARRALIN.Kingdom.POCO.AbsObjAttrib, TResult>(kingdomQueryable as IKingdomQueryable<AbsObjAttrib>, originalExpression as Expression<Func<AbsObjAttrib, TResult>>, currentAuthorId);
		}

		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
			// This overload has no projection, so a null selector is passed on.
			Expression<Func<AbsObjAttrib, TEntity>> selector = null;
			return new SelectedKingdomQueryable<AbsObjAttrib, GARRALIN.Kingdom.POCO.AbsObjAttrib, TEntity>(kingdomQueryable as IKingdomQueryable<AbsObjAttrib>, selector, currentAuthorId);
		}

		private void InitializeNewEntity()
		{
			PocoInstance = new GARRALIN.Kingdom.POCO.AbsObjAttrib();
			BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
		}

		internal override IKingdomPocoEntity ICallemexPocoEntity
		{
			get { return PocoInstance; }
		}

		[DataMember]
		public int AbsObjId
		{
			get { return GetPropertyValue<int>("AbsObjId", PocoInstance.AbsObjId); }
			set
			{
				// Only the AbsObjId and Name setters reset _dbCompositeKeysString, because these
				// two are the values GetCompositekeysString joins.
				_dbCompositeKeysString = null;
				ValidateIntNonReferenceIdProperty("AbsObjId", AbsObjId, value, PocoInstance.AbsObjId, new Action<int>(SetPocoAbsObjId), new Action<int>(newValue => { }), new Action(() => { }));
			}
		}

		private void SetPocoAbsObjId(int newValue)
		{
			PocoInstance.AbsObjId = newValue;
		}

		[DataMember]
		public string Name
		{
			get { return GetPropertyValue<string>("Name", PocoInstance.Name); }
			set
			{
				_dbCompositeKeysString = null;
				// The two empty lambdas give the validator no extra work, so SetPocoName is the
				// only effect on the POCO.
				ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 255, false, new Action<string>(SetPocoName), new Action<string>(newValue => { }), new Action(() => { }));
			}
		}

		private void SetPocoName(string newValue)
		{
			PocoInstance.Name = newValue;
		}

		[DataMember]
		public int? ValueVarType
		{
			get { return GetPropertyValue<int?>("ValueVarType", PocoInstance.ValueVarType); }
			set
			{
				ValidateIntNonReferenceIdProperty("ValueVarType", ValueVarType, value, PocoInstance.ValueVarType, new Action<int?>(SetPocoValueVarType), new Action<int?>(newValue => { }), new Action(() => { }));
			}
		}

		private void SetPocoValueVarType(int? newValue)
		{
			PocoInstance.ValueVarType = newValue;
		}

		[DataMember]
		public int NameSpaceId
		{
			get { return GetPropertyValue<int>("NameSpaceId", PocoInstance.NameSpaceId); }
			set
			{
				ValidateIntNonReferenceIdProperty("NameSpaceId", NameSpaceId, value, PocoInstance.NameSpaceId, new Action<int>(SetPocoNameSpaceId), new Action<int>(newValue => { }), new Action(() => { }));
			}
		}

		private void SetPocoNameSpaceId(int newValue)
		{
			PocoInstance.NameSpaceId = newValue;
		}

		[DataMember]
		public string Required
		{
			get { return GetPropertyValue<string>("Required", PocoInstance.Required); }
			set
			{
				ValidateStringProperty("Required", Required, value, PocoInstance.Required, true, 1, false, new Action<string>(SetPocoRequired), new Action<string>(newValue => { }), new Action(() => { }));
			}
		}

		private void SetPocoRequired(string newValue)
		{
			PocoInstance.Required = newValue;
		}

		[DataMember]
		public int? CreateById
		{
			// The creator and modifier ids are read through GetNullableIdValue, unlike the other
			// properties.
			get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
			// The audit columns have internal setters, so outside code cannot set them directly.
			internal set
			{
				ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, new Action<int?>(SetPocoCreateById), new Action<int?>(newValue => { }), new Action(() => { }));
			}
		}

		private void SetPocoCreateById(int? newValue)
		{
			PocoInstance.CreateById = newValue;
		}

		[DataMember]
		public DateTime? CreateDate
		{
			get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
			internal set
			{
				ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, new Action<DateTime?>(SetPocoCreateDate), new Action<DateTime?>(newValue => { }), new Action(() => { }));
			}
		}

		private void SetPocoCreateDate(DateTime? newValue)
		{
			PocoInstance.CreateDate = newValue;
		}

		[DataMember]
		public int? LastModifyById
		{
			get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
			internal set
			{
				ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, new Action<int?>(SetPocoLastModifyById), new Action<int?>(newValue => { }), new Action(() => { }));
			}
		}

		private void SetPocoLastModifyById(int? newValue)
		{
			PocoInstance.LastModifyById = newValue;
		}

		[DataMember]
		public DateTime? LastModifyDate
		{
			get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
			internal set
			{
				ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, new Action<DateTime?>(SetPocoLastModifyDate), new Action<DateTime?>(newValue => { }), new Action(() => { }));
			}
		}

		private void SetPocoLastModifyDate(DateTime? newValue)
		{
			PocoInstance.LastModifyDate = newValue;
		}

		internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
		{
			// A null list yields an empty collection instead of an exception.
			if (ids == null)
			{
				return new Collection<CallemexEntity>();
			}

			var entities = new Collection<CallemexEntity>();
			foreach (int id in ids)
			{
				// Duplicate ids are not merged; ids [5, 5] give two separate stubs, both with Id
				// 5.
				entities.Add(CreateEntityAsDeleted(id));
			}
			return entities;
		}

		internal static AbsObjAttrib CreateEntityAsDeleted(int id)
		{
			// The constructor first marks the stub Added/Create, then the initializer sets Id, and
			// MarkAsDeleted moves it to the deleted state; no other field is filled.
			var entity = new AbsObjAttrib { Id = id };
			entity.MarkAsDeleted();
			return entity;
		}

		public override string EntitySetName
		{
			get { return "AbsObjAttribSet"; }
		}

		public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
			get { return new List<ICallemexEntity>(); }
		}

		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
		{
			// There are no child entities, so only this entity is reported, and only while
			// IsEntityValid is still true.
			if (IsEntityValid)
			{
				// The resource text is formatted with the parent's type name first and this type's
				// name second.
				string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
				errorHandler(this, new ConstraintException(message));
			}
		}

		protected override void ClearNavigationProperties()
		{
		}

		internal override bool IsNaturalKeyModified()
		{
			// True when the tracker holds an original value for AbsObjId or Name; the stored
			// values themselves are not compared.
			return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
		}

		internal override bool IsNaturalKeyValid()
		{
			// Cleared first so that an error from an earlier check does not remain; the checks
			// stop at the first failure, so Name is not checked when AbsObjId fails.
			naturalKeyError = "";
			if (!ValidateNaturalKey("AbsObjAttrib.AbsObjId", AbsObjId))
			{
				return false;
			}
			if (!ValidateNaturalKey("AbsObjAttrib.Name", Name))
			{
				return false;
			}
			return true;
		}

		internal override bool IsNaturalKeyRequired(string propertyName)
		{
			if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
			{
				throw new InvalidOperationException("It is not valid property Name");
			}
			return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
		}

		/// <summary>
		/// Joins the key values with ":"; AbsObjId 7 and Name "Color" give "7:Color", and a null
		/// Name gives "7:". The first separator appended is empty and adds nothing.
		/// </summary>
		internal override string GetCompositekeysString()
		{
			var builder = new StringBuilder();
			string separator = "";
			builder.Append(separator);
			if (ObjectExtensions.IsNotNull(AbsObjId))
			{
				builder.Append(AbsObjId.ToString(CultureInfo.InvariantCulture));
			}
			separator = ":";
			builder.Append(separator);
			if (ObjectExtensions.IsNotNull(Name))
			{
				builder.Append(Name.ToString(CultureInfo.InvariantCulture));
			}
			return builder.ToString();
		}

		internal override ReadOnlyCollection<string> CompositeKeys
		{
			// A new list is built on each read, and its order matches the order used by
			// GetCompositekeysString.
			get { return new ReadOnlyCollection<string>(new List<string> { "AbsObjId", "Name" }); }
		}

		internal override string EntityQueryTableName
		{
			get { return "T_AbsObjAttrib"; }
		}

		internal override string EntityQueryOracleTableName
		{
			// The same table name in upper case, used where the Oracle spelling is needed.
			get { return "T_ABSOBJATTRIB"; }
		}

		internal override Dictionary<string, string> DBAttributeColumnPairs
		{
			get { return _dBAttributeColumnPairs; }
		}

		internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
		{
			// Any element that is not an AbsObjAttrib becomes null in the list passed to the
			// reader.
			List<AbsObjAttrib> list = entities.Select(e => e as AbsObjAttrib).ToList();
			return EntityDataReaderExtensions.AsDataReader<AbsObjAttrib>(list);
		}

		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
			// Nothing is loaded when there are no entities or no POCO context.
			if (entities == null || entities.Count == 0 || pocoContext == null)
			{
				return;
			}

			List<int> ids = entities.Select(e => e.Id).ToList();
			// Rows are read with AsNoTracking and filtered to the entities' ids through WhereIn.
			IQueryable<GARRALIN.Kingdom.POCO.AbsObjAttrib> query = ExtensionMethods.WhereIn<GARRALIN.Kingdom.POCO.AbsObjAttrib, int>(pocoContext.AbsObjAttribSet.AsNoTracking(), e => e.Id, ids);
			Dictionary<int, GARRALIN.Kingdom.POCO.AbsObjAttrib> pocosById = query.ToDictionary(e => e.Id);
			List<int> existingIds = query.Select(e => e.Id).ToList();

			foreach (AbsObjAttrib entity in entities)
			{
				// Only entities whose Id was found are refreshed; this is what keeps the pocosById
				// lookup below from failing on a missing key.
				if (!IdDoesNotExistsInDatabase(existingIds, entity))
				{
					GARRALIN.Kingdom.POCO.AbsObjAttrib poco = pocosById[entity.Id];
					// The copy runs while tracking is stopped. The BulkLoad flag is added with |=
					// so other flags are kept, and it stays set after tracking restarts.
					ObjectWithChangeTrackerExtensions.StopTracking(entity);
					entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
					ExtensionMethods.BulkLoadCloneNotModifiedPropertyValuesWithoutId(entity, poco);
					entity.RemoveModifiedNavigationPropertyFromModifiedList();
					ObjectWithChangeTrackerExtensions.StartTracking(entity);
				}
			}
		}

		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			// Goes through the internal setter, so the audit id passes the same validation path as
			// any other assignment.
			LastModifyById = id;
		}

		/// <summary>
		/// String constants for the property names; the same names are used as keys in both
		/// dictionaries above.
		/// </summary>
		public static class PropertyName
		{
			public const string Id = "Id";
			public const string AbsObjId = "AbsObjId";
			public const string Name = "Name";
			public const string ValueVarType = "ValueVarType";
			public const string NameSpaceId = "NameSpaceId";
			public const string Required = "Required";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";

			/// <summary>
			/// IsNaturalKeyModified checks tracker keys against this list, so it must stay in step
			/// with CompositeKeys.
			/// </summary>
			public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(new[] { "AbsObjId", "Name" }));
		}
	}
}
