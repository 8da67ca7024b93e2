namespace Callemex.Entities
{
    using System;
    using System.Runtime.Serialization;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Data;
    using System.Linq;
    using System.Xml.Serialization;
    using Callemex.Data.Objects;
    using Callemex.Data;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    
    
    /// <summary>
    /// A class representing the Permission entity type
    /// </summary>
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference=true)]
    [TableGuid("{70A00102-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00102-1D5F-11D1-8BD2-006008A4FABF}")]
    public class Permission : CallemexEntity
    {
        internal override IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }

        /// <summary>
        /// This function creates an instance of this proxy class marked as deleted.
        /// For multi-select operation, we need to know all the Ids in advance.
        /// In that case, we can't use a ProjectGuid.
        /// </summary>
        /// <returns></returns>
        public static CallemexEntity CreateEntityAsDeleted( int Id )
        {
            Permission proxy = new Permission();
            proxy.Id = Id;
            proxy.MarkAsDeleted();

            return proxy;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public override string EntitySetName
        {
            get { return "Permissions"; }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public string PermissionGuid
        {
            get
            {
                return _permissionGuid;
            }
            set
            {
                EntityErrors.ClearErrors("PermissionGuid");
                if (_permissionGuid != value)
                {
                    try 
                    {
                        ChangeTracker.RecordOriginalValue("PermissionGuid", _permissionGuid);
                        _permissionGuid = value;
                        OnPropertyChanged("PermissionGuid");
                    }
                    catch (Exception ex)
                    {
                        AddEntityError("PermissionGuid", ex);
                    }
                }
            }
        }
        private string _permissionGuid;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public string ObjectTableName
        {
            get
            {
                return _objectTableName;
            }
            set
            {
                EntityErrors.ClearErrors("ObjectTableName");
                if (_objectTableName != value)
                {
                    try 
                    {
                        ChangeTracker.RecordOriginalValue("ObjectTableName", _objectTableName);
                        _objectTableName = value;
                        OnPropertyChanged("ObjectTableName");
                    }
                    catch (Exception ex)
                    {
                        AddEntityError("ObjectTableName", ex);
                    }
                }
            }
        }
        private string _objectTableName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Nullable<int> ObjectTableRecordID
        {
            get
            {
                return _objectTableRecordID;
            }
            set
            {
                EntityErrors.ClearErrors("ObjectTableRecordID");
                if (_objectTableRecordID != value)
                {
                    try 
                    {
                        ChangeTracker.RecordOriginalValue("ObjectTableRecordID", _objectTableRecordID);
                        _objectTableRecordID = value;
                        OnPropertyChanged("ObjectTableRecordID");
                    }
                    catch (Exception ex)
                    {
                        AddEntityError("ObjectTableRecordID", ex);
                    }
                }
            }
        }
        private Nullable<int> _objectTableRecordID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                EntityErrors.ClearErrors("UserName");
                if (_userName != value)
                {
                    try 
                    {
                        ChangeTracker.RecordOriginalValue("UserName", _userName);
                        _userName = value;
                        OnPropertyChanged("UserName");
                    }
                    catch (Exception ex)
                    {
                        AddEntityError("UserName", ex);
                    }
                }
            }
        }
        private string _userName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Nullable<int> PermissionTypeValue
        {
            get
            {
                return _permissionTypeValue;
            }
            set
            {
                EntityErrors.ClearErrors("PermissionTypeValue");
                if (_permissionTypeValue != value)
                {
                    try 
                    {
                        ChangeTracker.RecordOriginalValue("PermissionTypeValue", _permissionTypeValue);
                        _permissionTypeValue = value;
                        OnPropertyChanged("PermissionTypeValue");
                    }
                    catch (Exception ex)
                    {
                        AddEntityError("PermissionTypeValue", ex);
                    }
                }
            }
        }
        private Nullable<int> _permissionTypeValue;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public string Allow
        {
            get
            {
                return _allow;
            }
            set
            {
                EntityErrors.ClearErrors("Allow");
                if (_allow != value)
                {
                    try 
                    {
                        OnAllowChanging(value);
                        ChangeTracker.RecordOriginalValue("Allow", _allow);
                        _allow = value;
                        OnAllowChanged();
                        OnPropertyChanged("Allow");
                    }
                    catch (Exception ex)
                    {
                        AddEntityError("Allow", ex);
                    }
                }
            }
        }
        private string _allow;
        private void OnAllowChanging(string value)
        {
            // Validate boolean value
            GetAllowValue(value);
        }
        internal const string AllowTrueValue = "1";
        internal const string AllowFalseValue = "0";
        private void OnAllowChanged()
        {
            // Normalize boolean value
            _allow = GetAllowValue(_allow);
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return "T_Permission";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_Permission";
            }
        }
        
        /// <summary>
        /// Maps the entity property names to the database column names.
        /// </summary>
        internal override System.Collections.Generic.Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        private static System.Collections.Generic.Dictionary<string, string> _dBAttributeColumnPairs = new System.Collections.Generic.Dictionary<string, string>()
        {
            {PropertyName.Allow, "Allow"},
            {PropertyName.PermissionTypeValue, "PermissionTypeValue"},
            {PropertyName.UserName, "UserName"},
            {PropertyName.ObjectTableRecordID, "ObjectTableRecordID"},
            {PropertyName.ObjectTableName, "ObjectTableName"},
            {PropertyName.PermissionGuid, "PermissionGUID"},
            {PropertyName.Id, "ID"},
        };

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return        entities
                    .Select(e=> e as Permission)
                    .ToList()
                    .AsDataReader();
        }

        private IKingdomPocoEntity PocoInstance = new KingdomPocoEntityBase();

        public Permission()
        {
            Allow = AllowFalseValue;
        }
        
        internal static string GetAllowValue(string inputValue)
        {
            string value = inputValue.Trim();
            List<string> trueValueList = new List<string> { "1", "true", "t", "yes", "y" };
            foreach (string trueValue in trueValueList)
            {
                if (string.Compare(value, trueValue, StringComparison.OrdinalIgnoreCase) == 0)
                    return "1";
            }
            List<string> falseValueList = new List<string> { "0", "false", "f", "no", "n" };
            foreach (string falseValue in falseValueList)
            {
                if (string.Compare(value, falseValue, StringComparison.OrdinalIgnoreCase) == 0)
                    return "0";
            }
            throw new InvalidCastException(inputValue + " is not valid.");
        }

        // This call removes references to Objects in the one-to-many and one-to-one
        // navigation properties. Normally, this call is called by Detach, but it 
        // is necessary to expose this for proper cache management
        protected override void ClearNavigationProperties()
        {
        }

        internal static class PropertyName
        {
            internal const string Id = "Id";
            internal const string PermissionGuid = "PermissionGuid";
            internal const string ObjectTableName = "ObjectTableName";
            internal const string ObjectTableRecordID = "ObjectTableRecordID";
            internal const string UserName = "UserName";
            internal const string PermissionTypeValue = "PermissionTypeValue";
            internal const string Allow = "Allow";
        }
    }
}
