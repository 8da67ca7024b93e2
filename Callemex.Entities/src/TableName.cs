using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Data.Entity;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;

namespace Callemex.Entities
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContractAttribute(IsReference = true)]
    [TableGuid("{70A00107-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00107-1D5F-11D1-8BD2-006008A4FABF}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    public class TableName : CallemexEntity
    {
        #region Factory Method

        /// <summary>
        /// Create a new TableName object marked as deleted.
        /// </summary>
        /// <param name="Id">Initial value of the Id property.</param>
        public static CallemexEntity CreateEntityAsDeleted(int Id)
        {
            var newItem = new TableName() { Id = Id };
            newItem.MarkAsDeleted();
            return newItem;
        }

        #endregion

        #region Primitive Properties with backing fields
        private string _typeIid;
        private int _nextId;
        private string _entityName;
        private string _legacyName;

        #endregion
        override internal GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }

        public override string EntitySetName
        {
            get
            {
                return @"TableNames";
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string TypeIid
        {
            get
            {
                return _typeIid;
            }
            set
            {
                EntityErrors.ClearErrors(@"TypeIid");
                if (_typeIid != value)
                    try
                    {
                        ChangeTracker.RecordOriginalValue(@"TypeIid", _typeIid);
                        _typeIid = value;
                        OnPropertyChanged("TypeIid");
                    }
                    catch (Exception ex)
                    {
                        AddEntityError(@"TypeIid", ex);
                    }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public int NextId
        {
            get
            {
                return _nextId;
            }
            set
            {
                EntityErrors.ClearErrors(@"NextId");
                if (_nextId != value)
                    try
                    {
                        ChangeTracker.RecordOriginalValue(@"NextId", _nextId);
                        _nextId = value;
                        OnPropertyChanged("NextId");
                    }
                    catch (Exception ex)
                    {
                        AddEntityError(@"NextId", ex);
                    }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string EntityName
        {
            get
            {
                return _entityName;
            }
            set
            {
                EntityErrors.ClearErrors(@"EntityName");
                if (_entityName != value)
                    try
                    {
                        ChangeTracker.RecordOriginalValue(@"EntityName", _entityName);
                        _entityName = value;
                        OnPropertyChanged("EntityName");
                    }
                    catch (Exception ex)
                    {
                        AddEntityError(@"EntityName", ex);
                    }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string LegacyName
        {
            get
            {
                return _legacyName;
            }
            set
            {
                EntityErrors.ClearErrors(@"LegacyName");
                if (_legacyName != value)
                    try
                    {
                        ChangeTracker.RecordOriginalValue(@"LegacyName", _legacyName);
                        _legacyName = value;
                        OnPropertyChanged("LegacyName");
                    }
                    catch (Exception ex)
                    {
                        AddEntityError(@"LegacyName", ex);
                    }
            }
        }

        internal static class PropertyName
        {
            internal const string Id = @"Id";
            internal const string TypeIid = @"TypeIid";
            internal const string NextId = @"NextId";
            internal const string EntityName = @"EntityName";
            internal const string LegacyName = @"LegacyName";
        }

        internal override string EntityQueryTableName
        {
            get { return @"T_EntityTable"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return @"T_EntityTable"; }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary
            <string, string>()
                            {
                            {"LegacyName", @"TableName"},
                            {"EntityName", @"EntityName"},
                            {"NextId", @"NextID"},
                            {"TypeIid", @"TypeIID"},
                            {"Id", @"ID"}
                            };
        
        internal override global::System.Data.IDataReader CreateDataReader(ReadOnlyCollection<Data.Objects.ICallemexEntity> entities)
        {
            return entities.Select(e => e as TableName).ToList().AsDataReader();
        }

        protected override void ClearNavigationProperties()
        {
        }

        private global::GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity PocoInstance = new global::GARRALIN.Kingdom.POCO.KingdomPocoEntityBase();

        public TableName()
        {
        }

    }
}
