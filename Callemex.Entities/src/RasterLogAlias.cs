// Begin DefaultPart
namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Runtime.Serialization;
    using System.Data.Objects.DataClasses;
    using System.Collections.ObjectModel;    
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex.Data.Objects;

    using System.Data.Entity; 
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(RasterLogNameAlias))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Source))]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    public partial class RasterLogAlias
        : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
    {
        /// <summary>
        /// Backing POCO that every property getter and setter below reads from and writes to. The
        /// constructors assign it, either to a fresh object for a new entity or to a loaded one.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.RasterLogAlias PocoInstance;

        /// <summary>
        /// Pairs this entity type with its POCO type in a SelectedKingdomQueryable that carries the
        /// projection and author id. Both arguments are converted with `as`. If the caller's
        /// queryable or expression is not typed for RasterLogAlias, null is passed instead.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
	    {
		    return new SelectedKingdomQueryable<RasterLogAlias, GARRALIN.Kingdom.POCO.RasterLogAlias, TResult>(kingdomQueryable as IKingdomQueryable<RasterLogAlias>, originalExpression as Expression<Func<RasterLogAlias, TResult>>, currentAuthorId);
	    }

	    /// <summary>
	    /// Overload without a projection: the SelectedKingdomQueryable receives a null expression,
	    /// so only the queryable and author id shape the query.
	    /// </summary>
	    public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
	    {
		    Expression<Func<RasterLogAlias, TEntity>> original = null;
		    return new SelectedKingdomQueryable<RasterLogAlias, GARRALIN.Kingdom.POCO.RasterLogAlias, TEntity>(kingdomQueryable as IKingdomQueryable<RasterLogAlias>, original, currentAuthorId);
	    }


        /// <summary>
        /// Shared by both public constructors: creates an empty POCO and registers it with the base
        /// in the Added state with CRUDOption.Create.
        /// </summary>
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.RasterLogAlias();

            BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }


        /// <summary>
        /// Builds a new, not yet stored entity backed by a fresh POCO.
        /// </summary>
        public RasterLogAlias() 
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a POCO that already exists, marking it Unchanged with CRUDOption.None. No insert
        /// is implied for it.
        /// </summary>
        internal RasterLogAlias(GARRALIN.Kingdom.POCO.RasterLogAlias poco)
        {
            this.PocoInstance = poco;

            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
		
		/// <summary>
		/// Sets EntityCRUDOption after InitializeNewEntity, so the caller's option is the one left
		/// on the entity.
		/// </summary>
		public RasterLogAlias(CRUDOption option)
		{
			this.InitializeNewEntity();
			this.EntityCRUDOption = option;
		}

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }

        		/// <summary>
        		/// OwningAuthorId is the first segment of GetCompositekeysString, so the setter
        		/// clears the cached _dbCompositeKeysString before validation. The changing hook
        		/// runs ValidateSettingOfAuthorId against the POCO's current value.
        		/// </summary>
        		[DataMember]
		public int OwningAuthorId
        {
            get
            {
				return this.GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId);
            }
            set
            {
                _dbCompositeKeysString = null;
                this.ValidateIntNonReferenceIdProperty(
					  "OwningAuthorId",
					  this.OwningAuthorId,
					  value,
					  PocoInstance.OwningAuthorId,
					  newValue => this.SetPocoOwningAuthorId(newValue),
					  newValue => this.OnOwningAuthorIdChanging(newValue),
					  () => { });
            }
        }

        /// <summary>
        /// Also called from ValidateEntity, which passes the current value so the author check can
        /// be rerun without a change.
        /// </summary>
        private void OnOwningAuthorIdChanging(int value)
        {
            this.ValidateSettingOfAuthorId(value, PocoInstance.OwningAuthorId, "OwningAuthorId");
        }

        private void SetPocoOwningAuthorId(int newValue)
        {
            PocoInstance.OwningAuthorId = newValue;
        }

        /// <summary>
        /// Part of the natural key and of the composite key string, so setting it clears the cached
        /// key string. The 255 and the two true flags are passed to ValidateStringProperty together
        /// with a delegate that writes the POCO.
        /// </summary>
        [DataMember]
public string RasterLogAliasName
{
get
{
return this.GetPropertyValue("RasterLogAliasName", PocoInstance.RasterLogAliasName);
}
set
{
this._dbCompositeKeysString = null;
this.ValidateStringProperty(
"RasterLogAliasName",
this.RasterLogAliasName,
value,
PocoInstance.RasterLogAliasName,
true,
255,
true,
newValue => this.SetPocoRasterLogAliasName(newValue),
newValue => { },
() => { });
}
}

private void SetPocoRasterLogAliasName(string newValue)
{
PocoInstance.RasterLogAliasName = newValue;
}

/// <summary>
/// Nullable reference id. Unlike the plain value properties, it passes ResetSource as an extra
/// delegate. This keeps the Source navigation consistent with the new id.
/// </summary>
[DataMember]
public Nullable<int> SourceId
{
get
{
return this.GetNullableIdValue("SourceId", PocoInstance.SourceId);
}
set
{
this._dbCompositeKeysString = null;
this.ValidateNullableIntReferenceIdProperty(
"SourceId",
this.SourceId,
value,
PocoInstance.SourceId,
newValue => this.SetPocoSourceId(newValue),
newValue => { },
() => { },
newValue => this.ResetSource(newValue));
}
}

private void SetPocoSourceId(Nullable<int> newValue)
{
PocoInstance.SourceId = newValue;
}

/// <summary>
/// Drops a Source whose Id no longer matches. For example, with Source.Id 5 and a new value of 7,
/// Source becomes null. With a new value of 5, Source is kept. When the new value is null, a stored
/// Source (Id &gt; 0) is dropped, but an unsaved one (Id 0 or below) is kept. During
/// deserialization nothing is touched.
/// </summary>
private void ResetSource(Nullable<int> newValue)
{
if (this.IsDeserializing)
{
return;
}

if (this.Source != null)
{
int prevSourceId = this.Source.Id;
if (prevSourceId != newValue.GetValueOrDefault() || newValue == null) 
{
if (this.Source.Id > 0 || !newValue.IsNull())
{
    this.Source = null;
}

}
}
}
        /// <summary>
        /// Last segment of the composite key string, so the setter clears its cache. Null is
        /// allowed by the nullable type, and false is the first argument passed to
        /// ValidateNullableDoubleProperty.
        /// </summary>
        [DataMember]
public Nullable<double> Scale
{
get
{
return this.GetPropertyValue("Scale", PocoInstance.Scale);
}
set
{
this._dbCompositeKeysString = null;
this.ValidateNullableDoubleProperty(false,
"Scale",
this.Scale,
value,
PocoInstance.Scale,
newValue => this.SetPocoScale(newValue),
newValue => { },
() => { });
}
}

private void SetPocoScale(Nullable<double> newValue)
{
PocoInstance.Scale = newValue;
}

/// <summary>
/// Audit field with an internal setter. It is not part of the composite key, so unlike the key
/// properties it leaves _dbCompositeKeysString alone.
/// </summary>
[DataMember]
public Nullable<int> CreateById
{
get
{
return this.GetNullableIdValue("CreateById", PocoInstance.CreateById);
}
internal set
{
this.ValidateIntNonReferenceIdProperty(
"CreateById",
this.CreateById,
value,
PocoInstance.CreateById,
newValue => this.SetPocoCreateById(newValue),
newValue => { },
() => { });
}
}

private void SetPocoCreateById(Nullable<int> newValue)
{
PocoInstance.CreateById = newValue;
}

        /// <summary>
        /// Audit timestamp, settable only inside the assembly and validated through
        /// ValidateDateTimeProperty.
        /// </summary>
        [DataMember]
public Nullable<DateTime> CreateDate
{
get
{
return this.GetPropertyValue("CreateDate", PocoInstance.CreateDate);
}
internal set
{
this.ValidateDateTimeProperty(
"CreateDate",
this.CreateDate,
value,
PocoInstance.CreateDate,
newValue => this.SetPocoCreateDate(newValue),
newValue => { },
() => { });
}
}

private void SetPocoCreateDate(Nullable<DateTime> newValue)
{
PocoInstance.CreateDate = newValue;
}

        /// <summary>
        /// Inside this file it is set through IEntityWithAuditUserInfo.SetLastModifyById.
        /// </summary>
        [DataMember]
public Nullable<int> LastModifyById
{
get
{
return this.GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
}
internal set
{
this.ValidateIntNonReferenceIdProperty(
"LastModifyById",
this.LastModifyById,
value,
PocoInstance.LastModifyById,
newValue => this.SetPocoLastModifyById(newValue),
newValue => { },
() => { });
}
}

private void SetPocoLastModifyById(Nullable<int> newValue)
{
PocoInstance.LastModifyById = newValue;
}

        /// <summary>
        /// Audit timestamp that mirrors PocoInstance.LastModifyDate.
        /// </summary>
        [DataMember]
public Nullable<DateTime> LastModifyDate
{
get
{
return this.GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
}
internal set
{
this.ValidateDateTimeProperty(
"LastModifyDate",
this.LastModifyDate,
value,
PocoInstance.LastModifyDate,
newValue => this.SetPocoLastModifyDate(newValue),
newValue => { },
() => { });
}
}

private void SetPocoLastModifyDate(Nullable<DateTime> newValue)
{
PocoInstance.LastModifyDate = newValue;
}

/// <summary>
/// Lazily built wrapper over the POCO's child list. It stays null until RasterLogNameAliases is
/// first read.
/// </summary>
private TrackableCollection<RasterLogNameAlias> _rasterLogNameAliases;
[DataMember]
public TrackableCollection<RasterLogNameAlias> RasterLogNameAliases
{
// On first read, each child POCO is wrapped via GetOrCreateEntity. The change handler is attached
// only after filling. Otherwise each initial Add would run FixupRasterLogNameAliases, which adds
// to the same POCO list being enumerated.
get
{
if (_rasterLogNameAliases == null)
{
_rasterLogNameAliases = new TrackableCollection<RasterLogNameAlias>();
foreach (var pocoEntity in PocoInstance.RasterLogNameAliases)
{
_rasterLogNameAliases.Add(pocoEntity.GetOrCreateEntity<RasterLogNameAlias>());
}
_rasterLogNameAliases.CollectionChanged += FixupRasterLogNameAliases;
}
return _rasterLogNameAliases;
}
}
/// <summary>
/// Cached wrapper for the Source navigation; null until read or assigned.
/// </summary>
private Source _source;

[DataMember]
public Source Source
{
// Wraps the POCO's Source on first read. If the POCO has no Source, null is returned and nothing
// is cached.
get { 
						if (this._source == null && PocoInstance.Source != null)
						{
							this._source = PocoInstance.Source.GetOrCreateEntity<Source>();
						}
						return this._source; 
					}
set
{
// Runs when the reference changes, and also on every null assignment even if Source is already
// null. This is how ClearNavigationProperties forces the fixup.
if (!ReferenceEquals(Source, value) || value == null)
{
// The POCO reference is updated before FixupSource so the POCO and wrapper agree when SourceId is
// resynchronised.
var previousValue = this._source;
this._source = value;
PocoInstance.Source = value == null ? null : value.PocoInstance;
FixupSource(previousValue);
OnNavigationPropertyChanged("Source");
}
}
}

        /// <summary>
        /// Name of the entity set used for this type.
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "RasterLogAliasSet";
            }
        }

        #region Navigation properties
        /// <summary>
        /// Returns the children first, then Source. Reading RasterLogNameAliases here builds the
        /// child collection if it was not built yet.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var nonNullNavigationEntities = new List<ICallemexEntity>();

                if (!RasterLogNameAliases.IsNullOrEmpty())
                {
                    nonNullNavigationEntities.AddRange(RasterLogNameAliases);
                }
                if (Source.IsNotNull())
                {
                    nonNullNavigationEntities.Add(Source);
                }
                return nonNullNavigationEntities;
            }
        }

        /// <summary>
        /// Reports a ConstraintException naming the parent and this type, but only while
        /// IsEntityValid is true. No child entity is visited here.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);

                errorHandler(this, new ConstraintException(message));
            }
        }

        /// <summary>
        /// Goes through the Source setter, so FixupSource also removes this entity from the
        /// previous Source's RasterLogAlias collection and sets SourceId to null.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            Source = null;
        }

        /// <summary>
        /// Keeps both ends of the Source link and SourceId in step. It removes this entity from the
        /// old Source's collection, adds it to the new one, and copies the new Source.Id. With
        /// skipKeys set, a null Source leaves SourceId unchanged. Skipped entirely during
        /// deserialization.
        /// </summary>
        private void FixupSource(Source previousValue, bool skipKeys = false)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.RasterLogAlias.Remove(this);
            }

            if (Source != null)
            {
                Source.RasterLogAlias.Add(this);
                this.SourceId = Source.Id;
            }
            else if (!skipKeys)
            {
                this.SourceId = null;
            }

            // Undo-aware tracking. If Source is set from A to B, A is recorded as the original. If
            // it is then set back to A, the stored original equals the current Source, so the
            // entry is removed and the link no longer counts as modified.
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("Source")
                    && (this.ChangeTracker.OriginalValues["Source"] == Source))
                {
                    this.ChangeTracker.OriginalValues.Remove("Source");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Source", previousValue);
                }
                // A newly attached Source is made to track changes if it was not already.
                if (Source != null && !Source.ChangeTracker.ChangeTrackingEnabled)
                {
                    Source.StartTracking();
                }
            }
        }

        /// <summary>
        /// Mirrors adds and removals on the wrapper collection into the POCO list and keeps each
        /// child's RasterLogAlias back-reference. Nothing happens during deserialization.
        /// </summary>
        private void FixupRasterLogNameAliases(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (RasterLogNameAlias item in e.NewItems)
                {
                    this.PocoInstance.RasterLogNameAliases.Add(item.PocoInstance);
                    item.RasterLogAlias = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "RasterLogNameAliases");                    
                }
            }

            if (e.OldItems != null)
            {
                foreach (RasterLogNameAlias item in e.OldItems)
                {
                    this.PocoInstance.RasterLogNameAliases.Remove(item.PocoInstance);
                    // The back-reference is cleared only if it still points here. A child already
                    // moved to another alias keeps its new parent.
                    if (ReferenceEquals(item.RasterLogAlias, this))
                    {
                        item.RasterLogAlias = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "RasterLogNameAliases");
                }
            }
        }
        #endregion  // Navigation properties


        /// <summary>
        /// True when any property with a recorded original value is one of the four natural key
        /// properties listed in PropertyName.NaturalKeyPropertyNames.
        /// </summary>
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        /// <summary>
        /// Only the two required parts are checked, in order: OwningAuthorId first, then
        /// RasterLogAliasName. The first failure returns false. The check starts by resetting
        /// naturalKeyError to empty.
        /// </summary>
        internal override bool IsNaturalKeyValid()
        {
            // Check for required but null values in natural key.
            naturalKeyError = "";

			if(!ValidateNaturalKey("RasterLogAlias.OwningAuthorId", OwningAuthorId))
			{
				return false;
			}

			if(!ValidateNaturalKey("RasterLogAlias.RasterLogAliasName", RasterLogAliasName))
			{
				return false;
			}

            return true;
        }

        /// <summary>
        /// Answers only for names in the directory. For example, SourceId returns false, while
        /// CreateDate throws InvalidOperationException.
        /// </summary>
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!RasterLogAlias._IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return RasterLogAlias._IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

		/// <summary>
		/// Natural key properties mapped to whether each is required. Only OwningAuthorId and
		/// RasterLogAliasName are required.
		/// </summary>
		static private Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
									  {
        									{"OwningAuthorId", true},  
        									{"RasterLogAliasName", true},  
        									{"SourceId", false},  
        									{"Scale", false},  
								  		};

        // Empty string means this class does not have any composite key.
        // Natual key can be Database natural key or Rules defined natural key
        internal override string GetCompositekeysString()
        {
            // Joins the four composite key values with ":" and writes nothing for a null value.
            // For example, author 12, name "Depth", SourceId null and Scale 0.5 give
            // "12:Depth::0.5". Scale uses the format "0.##", so 1.234 is written as "1.23" and 2
            // as "2".
            var sb = new StringBuilder();
			var separater = ""; 
			sb.Append(separater);
			if (this.OwningAuthorId.IsNotNull()) { 
				sb.Append(this.OwningAuthorId.ToString(CultureInfo.InvariantCulture)); 
			};
			separater = ":";
			sb.Append(separater);
			if (this.RasterLogAliasName.IsNotNull()) { 
				sb.Append(this.RasterLogAliasName.ToString()); 
			};
			separater = ":";
			sb.Append(separater);
			if (this.SourceId.IsNotNull()) { 
				sb.Append(this.SourceId.ToString()); 
			};
			separater = ":";
			sb.Append(separater);
			if (this.Scale.IsNotNull()) { 
 sb.Append(this.Scale.GetValueOrDefault().ToString("0.##", CultureInfo.InvariantCulture)); 
			};
			separater = ":";
            return sb.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
             get 
            {
				// Same four properties in the same order as the segments of
				// GetCompositekeysString.
				return new ReadOnlyCollection<string>(new List<string> {"OwningAuthorId","RasterLogAliasName","SourceId","Scale",});
            }
        }

        /// <summary>
        /// After the base assigns the new id, every child alias gets it as its RasterLogAliasId.
        /// Reading the collection builds it if needed.
        /// </summary>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
			foreach (var childOneToMany in this.RasterLogNameAliases)
			{
				childOneToMany.RasterLogAliasId = id;
			}
        }

        #region View properties

        	/// <summary>
        	/// This type is a view over this query. It reads alias parameters with no
        	/// LogNameAliasID, joined to their log name alias and name. The namespace condition
        	/// sits in a LEFT JOIN's ON clause, so it does not filter rows. DISTINCT removes
        	/// duplicates that the joins can produce.
        	/// </summary>
        	internal override string EntityQueryTableName
		{
		   get
		   {
			   return @"
              SELECT DISTINCT rlp.ID, lna.OwningAuthorID, nm.Name AS RasterLogAliasName, rlp.SourceID, rlp.Scale,
              lna.CreateDate, lna.CreateByID, lna.LastModifyDate, lna.LastModifyByID
              FROM T_RasterLogAliasParam AS rlp
              LEFT JOIN T_LogNameAlias AS lna ON lna.LogNameID = rlp.LogNameID
              LEFT JOIN T_Name AS nm ON lna.LogNameID = nm.ID
              LEFT JOIN T_NameSpace AS ns ON nm.NameSpaceID = ns.ID AND ns.Name = 'RasterLogName'
              WHERE rlp.LogNameAliasID IS NULL 
            ";
		   }
		}

		/// <summary>
		/// Oracle form of the same query with identical columns, written uppercase and without AS
		/// before table aliases.
		/// </summary>
		internal override string EntityQueryOracleTableName
		{
		   get
		   {
			   return @"
              SELECT DISTINCT RLP.ID, LNA.OWNINGAUTHORID, NM.NAME RASTERLOGALIASNAME, RLP.SOURCEID, RLP.SCALE,
              LNA.CREATEDATE, LNA.CREATEBYID, LNA.LASTMODIFYDATE, LNA.LASTMODIFYBYID
              FROM T_RASTERLOGALIASPARAM RLP
              LEFT JOIN T_LOGNAMEALIAS LNA ON LNA.LOGNAMEID = RLP.LOGNAMEID
              LEFT JOIN T_NAME NM ON LNA.LOGNAMEID = NM.ID
              LEFT JOIN T_NAMESPACE NS ON NM.NAMESPACEID = NS.ID AND NS.NAME = 'RasterLogName'
              WHERE RLP.LOGNAMEALIASID IS NULL 
            ";
		   }
		}

		
		/// <summary>
		/// Maps each property name to its column in the view query above, including the key and
		/// audit columns.
		/// </summary>
		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
		{
		   { PropertyName.SourceId, "SourceID" },
	   { PropertyName.Scale, "Scale" },
	   { PropertyName.RasterLogAliasName, "RasterLogAliasName" },
	   { PropertyName.OwningAuthorId, "OwningAuthorID" },
	   { PropertyName.Id, "ID" },
	   { PropertyName.CreateById, "CreateByID" },
	   { PropertyName.CreateDate, "CreateDate" },
	   { PropertyName.LastModifyById, "LastModifyByID" },
	   { PropertyName.LastModifyDate, "LastModifyDate" },

		};
        /// <summary>
        /// Exposes the shared static map, so every instance returns the same dictionary.
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return RasterLogAlias._dBAttributeColumnPairs;
            }
        }

		
        /// <summary>
        /// Each entity is converted with `as`, so any entry that is not a RasterLogAlias appears as
        /// null in the reader.
        /// </summary>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
			return entities.Select(e => e as RasterLogAlias).ToList().AsDataReader();
        }
				
	    /// <summary>
	    /// Drops the recorded Source original so the navigation is not treated as modified.
	    /// UpdateEntitysFromDb calls this between copying database values and restarting tracking.
	    /// </summary>
	    internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
 	        if (ChangeTracker.OriginalValues.ContainsKey("Source"))
			{
				ChangeTracker.OriginalValues.Remove("Source");
			}
        }

		/// <summary>
		/// True because rows come from the joined queries above rather than a single table.
		/// </summary>
		public override bool IsView
		{
			get
			{
				return true;
			}
		}
		#endregion

   
        /// <summary>
        /// Returns at once on null or empty input, or when there is no POCO context. Otherwise it
        /// loads the stored rows for the given ids without tracking, once as a dictionary by Id and
        /// once as an id list.
        /// </summary>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();

            var entitiesFromDb = pocoContext.RasterLogAliasSet.AsNoTracking().WhereIn(e => e.Id, ids).ToDictionary(e => e.Id);

            #region Find matched entities
            var idsInDb = pocoContext.RasterLogAliasSet.AsNoTracking().WhereIn(e => e.Id, ids).Select(e => e.Id).ToList();

            #endregion

            // Entities that IdDoesNotExistsInDatabase reports as absent are left untouched. For
            // the others, tracking is paused and the BulkLoad flag is added. Unmodified values are
            // copied from the stored row, excluding Id, and the Source change is dropped. Tracking
            // is then restarted so none of these writes is recorded.
            foreach (RasterLogAlias entity in entities)
            {                
                if(!this.IdDoesNotExistsInDatabase(idsInDb, entity))
                {
                    var entityFromDb = entitiesFromDb[entity.Id];
                    
                    entity.StopTracking();
                    entity.BulkActions = entity.BulkActions | BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(entityFromDb);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
		}

		
		/// <summary>
		/// Reruns the author check on the current OwningAuthorId, comparing it with the POCO's own
		/// value.
		/// </summary>
		internal void ValidateEntity()
		{
			this.OnOwningAuthorIdChanging(this.OwningAuthorId);
		}
		

		#region IEntityWithAuditUserInfo members
		/// <summary>
		/// Uses the internal setter, so the audit id still passes through
		/// ValidateIntNonReferenceIdProperty.
		/// </summary>
		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			this.LastModifyById = id;
		}
		#endregion
        
		#region PropertyName class

		/// <summary>
		/// Property name constants used as keys in the column map and when checking natural key
		/// changes.
		/// </summary>
		public static class PropertyName
		{
			
			public const string Id = "Id";
			
			public const string OwningAuthorId = "OwningAuthorId";
			
			public const string RasterLogAliasName = "RasterLogAliasName";
			
			public const string SourceId = "SourceId";
			
			public const string Scale = "Scale";
			
			public const string CreateById = "CreateById";
			
			public const string CreateDate = "CreateDate";
			
			public const string LastModifyById = "LastModifyById";
			
			public const string LastModifyDate = "LastModifyDate";
			

            /// <summary>
            /// Lists all four composite key properties, including the optional SourceId and Scale.
            /// IsNaturalKeyModified matches recorded original values against this list.
            /// </summary>
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>() { "OwningAuthorId","RasterLogAliasName","SourceId","Scale" });
            
		}
		#endregion

    }
    //End of DefaultPart

}
// End of File
