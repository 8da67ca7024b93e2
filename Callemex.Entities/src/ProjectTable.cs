using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.Linq;
using System.Runtime.Serialization;


namespace Callemex.Entities
{
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[DataContractAttribute(IsReference=true)]
    [TableGuid("{70A0002D-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0002D-1D5F-11D1-8BD2-006008A4FABF}")]
	[GeneratedCode("EntityFramework T4 Template","Visual Studio 2010")]
	public class ProjectTable : CallemexEntity
	{
        #region Primitive Properties with backing fields
        private string _createdBy;
        private System.Nullable<global::System.DateTime> _dateCreated;
        private System.Nullable<global::System.DateTime> _dateLastAccessed;
        private System.Nullable<global::System.DateTime> _dateLastModified;
        private string _lastOpenedInPath;
        private string _locked;
        private string _name;
        private string _prefix;
        private string _projectGuid;
        private string _gCCode;
        private string _ePSGCode;
        private System.Nullable<global::System.Int32> _surfaceUnit;
        private System.Nullable<global::System.Int32> _depthUnit;
        private System.Nullable<global::System.Double> _seismicDatum;
        private System.Nullable<global::System.Int32> _annotationUnit;
        private string _seismicRootDir;
        private string _alternateSeismicRootDir;

        public override string EntitySetName
        {
            get
            {
                return @"ProjectTableSet";
            }
        }

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public string CreatedBy
		{
			get
			{
				return _createdBy;
			}
			set
			{
			    EntityErrors.ClearErrors(@"CreatedBy");
				if (_createdBy != value)
				{
				    try
				    {
                        if (value != null && value.Length > 255)
                        {
                            throw new ArgumentException(string.Format(Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "CreatedBy", "255"));
                        }
                        ChangeTracker.RecordOriginalValue(@"CreatedBy", _createdBy);
                        _createdBy = value;
                        OnCreatedByChanged();
						OnPropertyChanged("CreatedBy");
                    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"CreatedBy", ex);
				    }
				}
			}
		}
        /// <summary>
        /// Prefixes the current user's domain to the creator name when it has none.
        /// </summary>
        private void OnCreatedByChanged()
        {
            // Adds the domain to the _createdBy if its not already there
            if (_createdBy != null && !_createdBy.Contains(@"\"))
            {
                string s = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                string domain = s.Substring(0, s.IndexOf(@"\") + 1);
                _createdBy = domain + _createdBy;
            }
        }

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public Nullable<global::System.DateTime> DateCreated
		{
			get
			{
				return _dateCreated;
			}
			set
			{
			    EntityErrors.ClearErrors(@"DateCreated");
                if (_dateCreated != value)
				    try
				    {
				        ChangeTracker.RecordOriginalValue(@"DateCreated", _dateCreated);
                    _dateCreated = value;
					OnPropertyChanged("DateCreated");
				    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"DateCreated", ex);
				    }
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public Nullable<global::System.DateTime> DateLastAccessed
		{
			get
			{
				return _dateLastAccessed;
			}
			set
			{
			    EntityErrors.ClearErrors(@"DateLastAccessed");
                if (_dateLastAccessed != value)
				    try
				    {
				        ChangeTracker.RecordOriginalValue(@"DateLastAccessed", _dateLastAccessed);
                    _dateLastAccessed = value;
					OnPropertyChanged("DateLastAccessed");
				    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"DateLastAccessed", ex);
				    }
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public Nullable<global::System.DateTime> DateLastModified
		{
			get
			{
				return _dateLastModified;
			}
			set
			{
			    EntityErrors.ClearErrors(@"DateLastModified");
                if (_dateLastModified != value)
				    try
				    {
				        ChangeTracker.RecordOriginalValue(@"DateLastModified", _dateLastModified);
                    _dateLastModified = value;
					OnPropertyChanged("DateLastModified");
				    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"DateLastModified", ex);
				    }
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public string LastOpenedInPath
		{
			get
			{
				return _lastOpenedInPath;
			}
			set
			{
			    EntityErrors.ClearErrors(@"LastOpenedInPath");
                if (_lastOpenedInPath != value)
				{
				    try
				    {
                        if (value != null && value.Length > 255)
                        {
                            throw new ArgumentException(string.Format(Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "LastOpenedInPath", "255"));
                        }
                        ChangeTracker.RecordOriginalValue(@"LastOpenedInPath", _lastOpenedInPath);
                        _lastOpenedInPath = value;
						OnPropertyChanged("LastOpenedInPath");
                    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"LastOpenedInPath", ex);
				    }
				}
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public string Locked
		{
			get
			{
				return _locked;
			}
			set
			{
			    EntityErrors.ClearErrors(@"Locked");
                if (_locked != value)
				{
				    try
				    {
                        if (value != null && value.Length > 255)
                        {
                            throw new ArgumentException(string.Format(Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "Locked", "255"));
                        }
                        ChangeTracker.RecordOriginalValue(@"Locked", _locked);
                        _locked = value;
						OnPropertyChanged("Locked");
                    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"Locked", ex);
				    }
				}
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
			    EntityErrors.ClearErrors(@"Name");
                if (_name != value)
				{
				    try
				    {
                        if (value != null && value.Length > 255)
                        {
                            throw new ArgumentException(string.Format(Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "Name", "255"));
                        }
                        ChangeTracker.RecordOriginalValue(@"Name", _name);
                        _name = value;
						OnPropertyChanged("Name");
                    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"Name", ex);
				    }
				}
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public string Prefix
		{
			get
			{
				return _prefix;
			}
			set
			{
			    EntityErrors.ClearErrors(@"Prefix");
                if (_prefix != value)
				{
				    try
				    {
                        if (value != null && value.Length > 255)
                        {
                            throw new ArgumentException(string.Format(Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "Prefix", "255"));
                        }
                        ChangeTracker.RecordOriginalValue(@"Prefix", _prefix);
                        _prefix = value;
						OnPropertyChanged("Prefix");
                    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"Prefix", ex);
				    }
				}
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public string ProjectGuid
		{
			get
			{
				return _projectGuid;
			}
			set
			{
			    EntityErrors.ClearErrors(@"ProjectGuid");
                if (_projectGuid != value)
				{
				    try
				    {
                        if (value != null && value.Length > 255)
                        {
                            throw new ArgumentException(string.Format(Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "ProjectGuid", "255"));
                        }
                        ChangeTracker.RecordOriginalValue(@"ProjectGuid", _projectGuid);
                        _projectGuid = value;
						OnPropertyChanged("ProjectGuid");
                    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"ProjectGuid", ex);
				    }
				}
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public string GCCode
		{
			get
			{
				return _gCCode;
			}
			set
			{
			    EntityErrors.ClearErrors(@"GCCode");
                if (_gCCode != value)
				    try
				    {
				        ChangeTracker.RecordOriginalValue(@"GCCode", _gCCode);
                    _gCCode = value;
					OnPropertyChanged("GCCode");
				    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"GCCode", ex);
				    }
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public string EPSGCode
		{
			get
			{
				return _ePSGCode;
			}
			set
			{
			    EntityErrors.ClearErrors(@"EPSGCode");
                if (_ePSGCode != value)
				    try
				    {
				        ChangeTracker.RecordOriginalValue(@"EPSGCode", _ePSGCode);
                    _ePSGCode = value;
					OnPropertyChanged("EPSGCode");
				    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"EPSGCode", ex);
				    }
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> SurfaceUnit
		{
			get
			{
				return _surfaceUnit;
			}
			set
			{
			    EntityErrors.ClearErrors(@"SurfaceUnit");
                if (_surfaceUnit != value)
				    try
				    {
				        ChangeTracker.RecordOriginalValue(@"SurfaceUnit", _surfaceUnit);
                    _surfaceUnit = value;
					OnPropertyChanged("SurfaceUnit");
				    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"SurfaceUnit", ex);
				    }
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> DepthUnit
		{
			get
			{
				return _depthUnit;
			}
			set
			{
			    EntityErrors.ClearErrors(@"DepthUnit");
                if (_depthUnit != value)
				    try
				    {
				        ChangeTracker.RecordOriginalValue(@"DepthUnit", _depthUnit);
                    _depthUnit = value;
					OnPropertyChanged("DepthUnit");
				    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"DepthUnit", ex);
				    }
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public Nullable<global::System.Double> SeismicDatum
		{
			get
			{
				return _seismicDatum;
			}
			set
			{
			    EntityErrors.ClearErrors(@"SeismicDatum");
                if (_seismicDatum != value)
				    try
				    {
				        ChangeTracker.RecordOriginalValue(@"SeismicDatum", _seismicDatum);
                    _seismicDatum = value;
					OnPropertyChanged("SeismicDatum");
				    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"SeismicDatum", ex);
				    }
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> AnnotationUnit
		{
			get
			{
				return _annotationUnit;
			}
			set
			{
			    EntityErrors.ClearErrors(@"AnnotationUnit");
                if (_annotationUnit != value)
				    try
				    {
				        ChangeTracker.RecordOriginalValue(@"AnnotationUnit", _annotationUnit);
                    _annotationUnit = value;
					OnPropertyChanged("AnnotationUnit");
				    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"AnnotationUnit", ex);
				    }
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public string SeismicRootDir
		{
			get
			{
				return _seismicRootDir;
			}
			set
			{
			    EntityErrors.ClearErrors(@"SeismicRootDir");
                if (_seismicRootDir != value)
				    try
				    {
				        ChangeTracker.RecordOriginalValue(@"SeismicRootDir", _seismicRootDir);
                    _seismicRootDir = value;
					OnPropertyChanged("SeismicRootDir");
				    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"SeismicRootDir", ex);
				    }
			}
		}

	    /// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		public string AlternateSeismicRootDir
		{
			get
			{
				return _alternateSeismicRootDir;
			}
			set
			{
			    EntityErrors.ClearErrors(@"AlternateSeismicRootDir");
                if (_alternateSeismicRootDir != value)
				    try
				    {
				        ChangeTracker.RecordOriginalValue(@"AlternateSeismicRootDir", _alternateSeismicRootDir);
                    _alternateSeismicRootDir = value;
					OnPropertyChanged("AlternateSeismicRootDir");
				    }
				    catch (Exception ex)
				    {
				        AddEntityError(@"AlternateSeismicRootDir", ex);
				    }
			}
		}
        #endregion

        internal static class PropertyName
        {
            internal const string CreatedBy = @"CreatedBy";
            internal const string DateCreated = @"DateCreated";
            internal const string DateLastAccessed = @"DateLastAccessed";
            internal const string DateLastModified = @"DateLastModified";
            internal const string Id = @"Id";
            internal const string LastOpenedInPath = @"LastOpenedInPath";
            internal const string Locked = @"Locked";
            internal const string Name = @"Name";
            internal const string Prefix = @"Prefix";
            internal const string ProjectGuid = @"ProjectGuid";
            internal const string GCCode = @"GCCode";
            internal const string EPSGCode = @"EPSGCode";
            internal const string SurfaceUnit = @"SurfaceUnit";
            internal const string DepthUnit = @"DepthUnit";
            internal const string SeismicDatum = @"SeismicDatum";
            internal const string AnnotationUnit = @"AnnotationUnit";
            internal const string SeismicRootDir = @"SeismicRootDir";
            internal const string AlternateSeismicRootDir = @"AlternateSeismicRootDir";
        }

        internal override string EntityQueryTableName
        {
            get { return @"T_Project"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return @"T_Project"; }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary
            <string, string>()
                            {
                            {"SeismicRootDir", @"SeismicRootDir"},
                            {"AlternateSeismicRootDir", @"AlternateSeismicRootDir"},
                            {"AnnotationUnit", @"AnnotationUnit"},
                            {"SeismicDatum", @"SeismicDatum"},
                            {"DepthUnit", @"DepthUnit"},
                            {"SurfaceUnit", @"SurfaceUnit"},
                            {"EPSGCode", @"EPSGCode"},
                            {"GCCode", @"GCCode"},
                            {"CreatedBy", @"CreatedBy"},
                            {"DateCreated", @"DateCreated"},
                            {"DateLastAccessed", @"DateLastAccessed"},
                            {"DateLastModified", @"DateLastModified"},
                            {"Id", @"ID"},
                            {"LastOpenedInPath", @"LastOpenedInPath"},
                            {"Locked", @"Locked"},
                            {"Name", @"Name"},
                            {"Prefix", @"Prepend"},
                            {"ProjectGuid", @"ProjectGUID"}
                            };

        internal override global::System.Data.IDataReader CreateDataReader(ReadOnlyCollection<Data.Objects.ICallemexEntity> entities)
        {
            return entities.Select(e => e as ProjectTable).ToList().AsDataReader();
        }
        
        void HandleObjectStateChanging(object sender, global::Callemex.Data.Objects.ObjectStateChangingEventArgs e)
        {
            if (e.NewState == global::Callemex.Data.Objects.ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private global::GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity _pocoEntity = new GARRALIN.Kingdom.POCO.KingdomPocoEntityBase();

        public ProjectTable()
        {
        }

        public ProjectTable(int id)
        {
            InternalSetId(id);
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return _pocoEntity; }
        }
    }
}
