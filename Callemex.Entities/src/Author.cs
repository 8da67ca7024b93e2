#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 1572

namespace Callemex.Entities
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Data;
	using System.Linq;
	using System.Runtime.Serialization;
    using Callemex.Data;
    using Callemex.Data.Objects;
	using GARRALIN.Kingdom.POCO;
	using GARRALIN.Kingdom.POCO.Interfaces;

	[GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[DataContract(IsReference = true)]
	[TableGuid("{70A00001-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00001-1D5F-11D1-8BD2-006008A4FABF}")]
    public partial class Author : CallemexEntity
	{
        #region Field

        private string _name;
        private string _createdBy;
        private string _pathLocator;
        private Nullable<DateTime> _dateCreated;
        private Nullable<DateTime> _dateLastAccessed;
        private Nullable<DateTime> _dateLastModified;

		#endregion

        #region POCO Instance
        /// <summary>
        /// Entity Author
        /// </summary>
        private IKingdomPocoEntity PocoInstance = new KingdomPocoEntityBase();

        /// <summary>
        /// Get POCO instance of IKingdomPocoEntity
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// This is a static factory method that constructs an instance of the Author class with
        /// it's primary key properties set and it's state set to deleted.  Used when deleting entities by primary key.
        /// </summary>
        public static CallemexEntity CreateEntityAsDeleted(int Id)
        {
            var entity = new Author { Id = Id };
            entity.MarkAsDeleted();
            return entity;
        }

        #endregion

        public override string EntitySetName
        {
            get { return "Authors"; }
        }

        #region Primitive Properties
    
        /// <summary>
        /// Mapped Property Type: String
        /// CS DataType: string
        /// DB Column Name: Name
        /// DB Table Name: T_Author
        /// </summary>
        /// <value>Name</value> 
        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                this.EntityErrors.ClearErrors("Name");
                if (_name != value)
                {
                    try
                    {
                        if (value != null && value.Length > 255)
                            throw new ArgumentException(string.Format(global::Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "Name", "255"));
                        this.ChangeTracker.RecordOriginalValue("Name", _name);

                        _name = value;
                        OnPropertyChanged(PropertyName.Name);
                    }
                    catch (Exception ex)
                    {
                        this.AddEntityError("Name", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Mapped Property Type: String
        /// CS DataType: string
        /// DB Column Name: CreatedBy
        /// DB Table Name: T_Author
        /// </summary>
        /// <value>CreatedBy</value> 
        [DataMember]
        public string CreatedBy
        {
            get
            {
                return _createdBy;
            }
            set
            {
                this.EntityErrors.ClearErrors("CreatedBy");
                if (_createdBy != value)
                {
                    try
                    {
                        if (value != null && value.Length > 255)
                            throw new ArgumentException(string.Format(global::Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "CreatedBy", "255"));
                        this.ChangeTracker.RecordOriginalValue("CreatedBy", _createdBy);

                        _createdBy = value;
                        OnPropertyChanged(PropertyName.CreatedBy);
                    }
                    catch (Exception ex)
                    {
                        this.AddEntityError("CreatedBy", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Mapped Property Type: String
        /// CS DataType: string
        /// DB Column Name: PathLocator
        /// DB Table Name: T_Author
        /// </summary>
        /// <value>PathLocator</value> 
        [DataMember]
        public string PathLocator
        {
            get
            {
                return _pathLocator;
            }
            set
            {
                this.EntityErrors.ClearErrors("PathLocator");
                if (_pathLocator != value)
                {
                    try
                    {
                        if (value != null && value.Length > 255)
                            throw new ArgumentException(string.Format(global::Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "PathLocator", "255"));
                        this.ChangeTracker.RecordOriginalValue("PathLocator", _pathLocator);

                        _pathLocator = value;
                        OnPropertyChanged(PropertyName.PathLocator);
                    }
                    catch (Exception ex)
                    {
                        this.AddEntityError("PathLocator", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Mapped Property Type: Nullable&lt;DateTime&gt;
        /// CS DataType: Nullable&lt;System.DateTime&gt;
        /// DB Column Name: DateCreated
        /// DB Table Name: T_Author
        /// </summary>
        /// <value>DateCreated</value> 
        [DataMember]
        public Nullable<DateTime> DateCreated
        {
            get
            {
                return _dateCreated;
            }
            set
            {
                this.EntityErrors.ClearErrors("DateCreated");
                if (_dateCreated != value)
                {
                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("DateCreated", _dateCreated);

                        _dateCreated = value;
                        OnPropertyChanged(PropertyName.DateCreated);
                    }
                    catch (Exception ex)
                    {
                        this.AddEntityError("DateCreated", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Mapped Property Type: Nullable&lt;DateTime&gt;
        /// CS DataType: Nullable&lt;System.DateTime&gt;
        /// DB Column Name: DateLastAccessed
        /// DB Table Name: T_Author
        /// </summary>
        /// <value>DateLastAccessed</value> 
        [DataMember]
        public Nullable<DateTime> DateLastAccessed
        {
            get
            {
                return _dateLastAccessed;
            }
            set
            {
                this.EntityErrors.ClearErrors("DateLastAccessed");
                if (_dateLastAccessed != value)
                {
                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("DateLastAccessed", _dateLastAccessed);

                        _dateLastAccessed = value;
                        OnPropertyChanged(PropertyName.DateLastAccessed);
                    }
                    catch (Exception ex)
                    {
                        this.AddEntityError("DateLastAccessed", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Mapped Property Type: Nullable&lt;DateTime&gt;
        /// CS DataType: Nullable&lt;System.DateTime&gt;
        /// DB Column Name: DateLastModified
        /// DB Table Name: T_Author
        /// </summary>
        /// <value>DateLastModified</value> 
        [DataMember]
        public Nullable<DateTime> DateLastModified
        {
            get
            {
                return _dateLastModified;
            }
            set
            {
                this.EntityErrors.ClearErrors("DateLastModified");
                if (_dateLastModified != value)
                {
                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("DateLastModified", _dateLastModified);

                        _dateLastModified = value;
                        OnPropertyChanged(PropertyName.DateLastModified);
                    }
                    catch (Exception ex)
                    {
                        this.AddEntityError("DateLastModified", ex);
                    }
                }
            }
        }


        #endregion      


        #region Queryable Source Info

        internal override string EntityQueryTableName { get { return "T_Author";}}
        internal override string EntityQueryOracleTableName { get { return "T_Author";}}

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
		{
            {"DateLastModified", "DateLastModified"},
            {"DateLastAccessed", "DateLastAccessed"},
            {"DateCreated", "DateCreated"},
            {"PathLocator", "PathLocator"},
            {"CreatedBy", "CreatedBy"},
            {"Name", "Name"},
            {"Id", "ID"}
 		}; 

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        #endregion

        #region POCO

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as Author).ToList().AsDataReader();
        }
        #endregion

        #region ChildEntityChangeTracking

        protected override void ClearNavigationProperties()
        {
        }

		#endregion
    
        /// <summary>
        /// Constants for each property name to be used in OnPropertyChanged.
        /// </summary>
        internal static class PropertyName
        {
            internal const string Id = "Id";
            internal const string Name = "Name";
            internal const string CreatedBy = "CreatedBy";
            internal const string PathLocator = "PathLocator";
            internal const string DateCreated = "DateCreated";
            internal const string DateLastAccessed = "DateLastAccessed";
            internal const string DateLastModified = "DateLastModified";
        }
    }
}
