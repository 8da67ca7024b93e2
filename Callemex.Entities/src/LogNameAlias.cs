using System;
using System.Linq;
using System.Data;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using Callemex;
using Callemex.Data.Objects;
using Callemex.ComponentModel;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
namespace Callemex.Entities
{
[GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
[DataContractAttribute(IsReference=true)]
[KnownType(typeof(LogAlias))]
[TableGuidAttribute("{70A00086-1D5F-11D1-8BD2-006008A4FABF}")]
[ObjectGuidAttribute("{70A00086-1D5F-11D1-8BD2-006008A4FABF}")]
public partial class LogNameAlias : CallemexEntity,  IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
{
internal GARRALIN.Kingdom.POCO.LogNameAlias PocoInstance;
public new static class PropertyName
{
public const string Id = "Id";
public const string LogAliasId = "LogAliasId";
public const string NameId = "NameId";
public const string Name = "Name";
public const string AliasOrder = "AliasOrder";
public const string OwningAuthorId = "OwningAuthorId";
public const string CreateById = "CreateById";
public const string CreateDate = "CreateDate";
public const string LastModifyById = "LastModifyById";
public const string LastModifyDate = "LastModifyDate";
public static Collection < string > NaturalKeyPropertyNames = new Collection < string >(new List < string > { "LogAliasId", "Name", "OwningAuthorId" });
} 
public override ISelectedKingdomQueryable < TResult > GetInstance < TEntity, TResult >(IKingdomQueryable < TEntity > kingdomQueryable, Expression < Func < TEntity , TResult > > originalExpression,int currentAuthorId)
{
return new SelectedKingdomQueryable < LogNameAlias, global::GARRALIN.Kingdom.POCO.LogNameAlias, TResult >(kingdomQueryable as IKingdomQueryable < LogNameAlias > , originalExpression as Expression < Func < LogNameAlias, TResult > > , currentAuthorId);
} 

public override ISelectedKingdomQueryable < TEntity > GetInstance < TEntity >(IKingdomQueryable < TEntity > kingdomQueryable,int currentAuthorId)
{
Expression < Func < LogNameAlias, TEntity > > originalExpression = null;
return new SelectedKingdomQueryable < LogNameAlias, global::GARRALIN.Kingdom.POCO.LogNameAlias, TEntity >(kingdomQueryable as IKingdomQueryable < LogNameAlias > , originalExpression , currentAuthorId);
} 
void InitializeNewEntity()
{
PocoInstance = new GARRALIN.Kingdom.POCO.LogNameAlias();
BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
} 
public LogNameAlias()
{
InitializeNewEntity();
} 

internal LogNameAlias(GARRALIN.Kingdom.POCO.LogNameAlias poco)
{
PocoInstance = poco;
BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
} 

public LogNameAlias(CRUDOption option)
{
InitializeNewEntity();
EntityCRUDOption = option;
} 

internal override IKingdomPocoEntity ICallemexPocoEntity
{
get { return PocoInstance; }
} 

[global::System.ComponentModel.DisplayName(@"Log alias ID")]
[DataMemberAttribute()]
public int LogAliasId
{
get
{
return GetPropertyValue < int > ("LogAliasId", PocoInstance.LogAliasId);
} 

set
{
_dbCompositeKeysString = null;
ValidateIntReferenceIdProperty("LogAliasId", LogAliasId, value, PocoInstance.LogAliasId, (newValue) => SetPocoLogAliasId(newValue), (newValue) => {}, ()=>{}, (newValue) => {ResetLogAlias(newValue);});
} 

} 

void SetPocoLogAliasId(int newValue)
{
PocoInstance.LogAliasId = newValue;
} 
void ResetLogAlias(int newValue)
{
if (IsDeserializing)
{
return;
}
if (this.LogAlias != null && this.LogAlias.Id != newValue)
{
if (this.LogAlias.Id > 0 || ObjectExtensions.IsNull(newValue) == false)
{
this.LogAlias = null;
}
} 
} 

[global::System.ComponentModel.DisplayName(@"Log name id")]
[DataMemberAttribute()]
public int? NameId
{
get
{
return GetNullableIdValue("NameId", PocoInstance.NameId);
} 

internal set 
{
ValidateIntNonReferenceIdProperty("NameId", NameId, value, PocoInstance.NameId, (newValue) => SetPocoNameId(newValue), (newValue) => {}, ()=>{});
} 

} 

void SetPocoNameId(int? newValue)
{
PocoInstance.NameId = newValue;
} 

[global::System.ComponentModel.DisplayName(@"Log name")]
[DataMemberAttribute()]
public string Name
{
get
{
return GetPropertyValue < string > ("Name", PocoInstance.Name);
} 

set
{
_dbCompositeKeysString = null;
ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 255, true, (newValue) => SetPocoName(newValue), (newValue) => {}, ()=>{});
} 

} 

void SetPocoName(string newValue)
{
PocoInstance.Name = newValue;
} 

[global::System.ComponentModel.DisplayName(@"Log name order")]
[DataMemberAttribute()]
public int? AliasOrder
{
get
{
return GetPropertyValue < int ? > ("AliasOrder", PocoInstance.AliasOrder);
} 

set
{
ValidateIntNonReferenceIdProperty("AliasOrder", AliasOrder, value, PocoInstance.AliasOrder, (newValue) => SetPocoAliasOrder(newValue), (newValue) => {}, ()=>{});
} 

} 

void SetPocoAliasOrder(int? newValue)
{
PocoInstance.AliasOrder = newValue;
} 

[global::System.ComponentModel.DisplayName(@"Log alias owning author id")]
[DataMemberAttribute()]
public int OwningAuthorId
{
get
{
return GetPropertyValue < int > ("OwningAuthorId", PocoInstance.OwningAuthorId);
} 

internal set 
{
_dbCompositeKeysString = null;
ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, (newValue) => SetPocoOwningAuthorId(newValue), (newValue) => OnOwningAuthorIdChanging(newValue), ()=>{});
} 

} 

void OnOwningAuthorIdChanging(int value)
{
this.ValidateSettingOfAuthorId(value, PocoInstance.OwningAuthorId, "OwningAuthorId");
} 

void SetPocoOwningAuthorId(int newValue)
{
PocoInstance.OwningAuthorId = newValue;
} 

[DataMemberAttribute()]
public int? CreateById
{
get
{
return GetNullableIdValue("CreateById", PocoInstance.CreateById);
} 

internal set 
{
ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, (newValue) => SetPocoCreateById(newValue), (newValue) => {}, ()=>{});
} 

} 

void SetPocoCreateById(int? newValue)
{
PocoInstance.CreateById = newValue;
} 

[DataMemberAttribute()]
public DateTime? CreateDate
{
get
{
return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
} 

internal set 
{
ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, (newValue) => SetPocoCreateDate(newValue), (newValue) => {}, ()=>{});
} 

} 

void SetPocoCreateDate(DateTime? newValue)
{
PocoInstance.CreateDate = newValue;
} 

[DataMemberAttribute()]
public int? LastModifyById
{
get
{
return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
} 

internal set 
{
ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, (newValue) => SetPocoLastModifyById(newValue), (newValue) => {}, ()=>{});
} 

} 

void SetPocoLastModifyById(int? newValue)
{
PocoInstance.LastModifyById = newValue;
} 

[DataMemberAttribute()]
public DateTime? LastModifyDate
{
get
{
return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
} 

internal set 
{
ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, (newValue) => SetPocoLastModifyDate(newValue), (newValue) => {}, ()=>{});
} 

} 

void SetPocoLastModifyDate(DateTime? newValue)
{
PocoInstance.LastModifyDate = newValue;
} 
LogAlias _logAlias;
[DataMemberAttribute()]
public LogAlias LogAlias
{
get
{
if (_logAlias == null && PocoInstance.LogAlias != null)
{
_logAlias = PocoInstance.LogAlias.GetOrCreateEntity < LogAlias > ();
}
return _logAlias;
} 

set
{
if (this.LogAlias != value || value == null)
{
var previousValue = _logAlias;
_logAlias = value;
PocoInstance.LogAlias = value == null ? null : value.PocoInstance;
FixupLogAlias(previousValue);
OnNavigationPropertyChanged("LogAlias");
}
} 

} 



public override string EntitySetName
{
get { return "LogNameAliasSet" ; }
} 

public override IEnumerable < ICallemexEntity > AllNavigationEntities
{
get
{
List < ICallemexEntity > relatedEntities = new List < ICallemexEntity > ();
if (this.LogAlias.IsNotNull())
{
relatedEntities.Add(this.LogAlias);
}
return relatedEntities;
} 
} 

internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action < CallemexEntity, Exception > errorHandler)
{
if (IsEntityValid)
{
string errmsg = string.Format(CultureInfo.CurrentCulture,Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name,this.GetType().Name);
errorHandler(this, new ConstraintException(errmsg));
}
} 
protected override void ClearNavigationProperties()
{
this.LogAlias = null;
} 

void FixupLogAlias(LogAlias previousValue)
{
if (IsDeserializing)
{
return;
}
if (previousValue != null)
{
previousValue.LogNameAliases.Remove(this);
}
if (LogAlias != null)
{
LogAlias.LogNameAliases.Add(this);
LogAliasId = LogAlias.Id;
}
if (ChangeTracker.ChangeTrackingEnabled)
{
if (ChangeTracker.OriginalValues.ContainsKey("LogAlias") && (ChangeTracker.OriginalValues["LogAlias"] == LogAlias))
{
ChangeTracker.OriginalValues.Remove("LogAlias");
}
else
{
ChangeTracker.RecordOriginalValue("LogAlias", previousValue);
}
if (LogAlias != null && !LogAlias.ChangeTracker.ChangeTrackingEnabled)
{
LogAlias.StartTracking();
}
}
} 

internal override bool IsNaturalKeyModified()
{
return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
} 

static Dictionary < string, bool > _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary < string, bool > {{ "LogAliasId", true}, {
"Name", true}
, {
"OwningAuthorId", true}
}
;
internal override bool IsNaturalKeyValid()
{
naturalKeyError = "";
if (!ValidateNaturalKey("LogNameAlias.LogAliasId", LogAliasId))
{
return false;
}
if (!ValidateNaturalKey("LogNameAlias.Name", Name))
{
return false;
}
if (!ValidateNaturalKey("LogNameAlias.OwningAuthorId", OwningAuthorId))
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

internal override string GetCompositekeysString()
{
StringBuilder res = new StringBuilder();
var seperator_x = "";
res.Append(seperator_x);
if (LogAliasId.IsNotNull())
{
res.Append(LogAliasId.ToString(CultureInfo.InvariantCulture));
}
seperator_x = ":";
res.Append(seperator_x);
if (Name.IsNotNull())
{
res.Append(Name.ToString(CultureInfo.InvariantCulture));
}
seperator_x = ":";
res.Append(seperator_x);
if (OwningAuthorId.IsNotNull())
{
res.Append(OwningAuthorId.ToString(CultureInfo.InvariantCulture));
}
seperator_x = ":";
return res.ToString();
} 
internal override ReadOnlyCollection < string > CompositeKeys
{
get { return new ReadOnlyCollection < string > (new List < string > {"LogAliasId", "Name", "OwningAuthorId"}); }
} 
internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
{
base.SetIdAndUpdateItsAssociationReferenceId(id);
} 

internal override string EntityQueryTableName
{
get { return @"
              SELECT DISTINCT lna.ID, lna.LogNameID AS LogAliasID, lna.AliasedLogNameID AS NameID, lna.AliasOrder, lna.OwningAuthorID,
              nm.Name AS Name,
                lna.CreateByID, lna.CreateDate, lna.LastModifyByID, lna.LastModifyDate
              FROM T_LogNameAlias AS lna
              INNER JOIN T_Name AS nm ON lna.AliasedLogNameID = nm.ID
              INNER JOIN T_NameSpace AS ns ON nm.NameSpaceID = ns.ID AND ns.Name = 'LogData'
            " ; }
} 

internal override string EntityQueryOracleTableName
{
get { return @"
              SELECT DISTINCT LNA.ID, LNA.LOGNAMEID LOGALIASID, LNA.ALIASEDLOGNAMEID NAMEID, LNA.ALIASORDER, LNA.OWNINGAUTHORID,
              NM.NAME NAME,
                LNA.CREATEBYID, LNA.CREATEDATE, LNA.LASTMODIFYBYID, LNA.LASTMODIFYDATE
              FROM T_LOGNAMEALIAS LNA
              INNER JOIN T_NAME NM ON LNA.ALIASEDLOGNAMEID = NM.ID
              INNER JOIN T_NAMESPACE NS ON NM.NAMESPACEID = NS.ID AND NS.NAME = 'LogData'
            " ; }
} 

static Dictionary < string, string > _dBAttributeColumnPairs = new Dictionary < string, string > { {
"OwningAuthorId", "OwningAuthorID"}
, {
"NameId", "NameID"}
, {
"LogAliasId", "LogAliasID"}
, {
"Id", "ID"}
, {
"AliasOrder", "AliasOrder"}
, {
"Name", "Name"}
, {
"CreateById", "CreateByID"}
, {
"CreateDate", "CreateDate"}
, {
"LastModifyById", "LastModifyByID"}
, {
"LastModifyDate", "LastModifyDate"}
}
;
internal override Dictionary < string, string > DBAttributeColumnPairs
{
get { return _dBAttributeColumnPairs; } 
} 

internal override IDataReader CreateDataReader(ReadOnlyCollection < ICallemexEntity > entities)
{
return entities.Select(e => e as LogNameAlias).ToList().AsDataReader();
} 

internal override void RemoveModifiedNavigationPropertyFromModifiedList()
{
if (ChangeTracker.OriginalValues.ContainsKey("LogAlias"))
{
ChangeTracker.OriginalValues.Remove("LogAlias");
}
} 

public override bool IsView { get { return true ; } } 
internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List < CallemexEntity > entities, int currentAuthorId)
{
if (entities == null || entities.Count() == 0 || pocoContext == null)
{
return;
}
var ids = entities.Select(e => e.Id).ToList();
var pocoEntitys = pocoContext.LogNameAliasSet.AsNoTracking().WhereIn(e=>e.Id,ids);

var dbEnDictionary = pocoEntitys.ToDictionary(e=>e.Id);
var dbIds = pocoEntitys.Select(e=>e.Id).ToList();
foreach (LogNameAlias entity in entities)
{
if (IdDoesNotExistsInDatabase(dbIds, entity) == false)
{
var cloneSource = dbEnDictionary[entity.Id];
entity.StopTracking();
entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(cloneSource);
entity.RemoveModifiedNavigationPropertyFromModifiedList();
entity.StartTracking();
}
} 
} 

internal void ValidateEntity()
{
this.OnOwningAuthorIdChanging(this.OwningAuthorId);
} 

void IEntityWithAuditUserInfo.SetLastModifyById(int id)
{
LastModifyById = id;
} 
}
 
}
