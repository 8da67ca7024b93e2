using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Callemex.Collections;
using Callemex.Configuration;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Geometry;
using Callemex.Projection;
using Callemex.Security;
using Callemex.Segy;
using Callemex.StratColumnXml;
using Callemex.ServiceModel.Contracts.Data;
using Callemex.ServiceModel.Contracts.Service;

namespace Callemex
{
    /// <summary>
    /// One Kingdom project: its project file (.tks, described by the .tksx beside it, or by the
    /// older .xml, which is converted), its database and the author logged on to it. It hands out
    /// the Kingdom instances that read and write the project's data.
    /// </summary>
    /// <remarks>
    /// The database is reached through the entity connection string named "KingdomContext" in the
    /// application's configuration when it has one (that setting chooses another provider, such as
    /// SQLite); otherwise through the SQL Server or Oracle database that the .tksx names.
    /// </remarks>
    public class Project : IProject, IProjectInternal
    {
        private const string KingdomContextName = "KingdomContext";
        private const string CommonContextName = "CommonContext";
        private const string PublicAuthorName = "PUBLIC";

        private readonly List<Kingdom> _kingdoms = new List<Kingdom>();
        private readonly Dictionary<Tuple<string, string>, string> _tableColumnDictionary = new Dictionary<Tuple<string, string>, string>();
        private ICommonContext _commonContext;
        private CoordinateConversionManager _coordinateConvert;
        private string _password;
        private IDataChanged _notificationChannel;

        /// <summary>
        /// The application's settings for the models' connections, read when the first project
        /// opens: on Mono the first query of an object context replaces the application's
        /// configuration with that of a web host, which holds none.
        /// </summary>
        internal static readonly Dictionary<string, string> ConnectionSettings = new Dictionary<string, string>();

        static Project()
        {
            EntityModelSchemas.Register();
            foreach (var modelName in new[] { KingdomContextName, CommonContextName })
            {
                var setting = ConfigurationManager.ConnectionStrings[modelName];
                if (setting != null)
                {
                    ConnectionSettings.Add(modelName, setting.ConnectionString);
                }
            }
        }

        public Project(string projectFilePath, bool unitTestMode)
            : this(projectFilePath, unitTestMode, 0)
        {
        }

        public Project(string projectFilePath, bool unitTestMode, int tksProcessId)
        {
            if (projectFilePath == null)
            {
                throw new ArgumentNullException("projectFilePath");
            }

            TksFile = Path.ChangeExtension(Path.GetFullPath(projectFilePath), ProjectGlobalSettings.TksFileExtension);
            UnitTestMode = unitTestMode;
            TksProcessId = tksProcessId;

            // A project known only by its older .xml description gets its .tksx written first.
            if (!File.Exists(TksxFile) && File.Exists(ProjectXmlUtils.GetProjectXmlFilePath(TksFile)))
            {
                ProjectXmlUtils.ConvertToProjectTksx(ProjectXmlUtils.GetProjectXmlFilePath(TksFile), TksxFile);
            }

            ProjectInfo = ProjectTksx.ReadTksxFile(TksxFile);
            IncludeAuditWithQuery = true;
        }

        #region Project files and settings

        public string TksFile { get; private set; }

        public string TksxFile
        {
            get { return ProjectTksx.GetProjectTksxFilePath(TksFile); }
        }

        public string ProjectDirectory
        {
            get { return Path.GetDirectoryName(TksFile); }
        }

        public string Name
        {
            get { return Path.GetFileNameWithoutExtension(TksFile); }
        }

        /// <summary>
        /// The author's folder, named by the author's path locator, under the project folder.
        /// </summary>
        public string AuthorDirectory
        {
            get { return IsLoggedOn ? GetValidAuthorDirectory(ProjectDirectory, CurrentAuthor.PathLocator ?? CurrentAuthor.Name) : null; }
        }

        /// <summary>The folder of an author, named by its path locator, under a project folder.</summary>
        public static string GetValidAuthorDirectory(string projectDirectory, string pathLocator)
        {
            return Path.Combine(projectDirectory, pathLocator);
        }

        public int TksProcessId { get; private set; }

        internal ProjectTksx ProjectInfo { get; private set; }

        internal ProviderType ProviderType
        {
            get { return ProjectInfo.DatabaseInfo.Provider; }
        }

        public ProviderType ProjectProviderType
        {
            get { return ProviderType; }
        }

        public Guid ProjectGuid
        {
            get { return ProjectInfo.ProjectGuid; }
        }

        public DistanceUnit MapUnit
        {
            get { return ProjectInfo.ProjectMapUnit; }
        }

        public DistanceUnit VerticalUnit
        {
            get { return ProjectInfo.ProjectVerticalUnit; }
        }

        public UnitSystem AnnotationUnit
        {
            get { return ProjectInfo.ProjectAnnotationUnit; }
        }

        public double SeismicDatum
        {
            get { return ProjectInfo.SeismicDatum; }
        }

        internal bool UnitTestMode { get; set; }

        internal bool DataLoadingMode { get; set; }

        internal bool IncludeAuditWithQuery { get; set; }

        #endregion

        #region Database

        public string DBUserName { get; set; }

        public void SetPassword(string password)
        {
            _password = password;
        }

        /// <summary>
        /// The schema prefix of the project's tables (Oracle keeps a project's tables in one schema).
        /// </summary>
        public string TablePrefix
        {
            get { return string.IsNullOrWhiteSpace(ProjectInfo.DatabaseInfo.SchemaName) ? string.Empty : ProjectInfo.DatabaseInfo.SchemaName + "."; }
        }

        public string SimpleConnectionString
        {
            get { return GetSimpleConnectionString(ProjectInfo.DatabaseInfo, DBUserName, _password, Name, DBUserName == null); }
        }

        internal string KingdomContextConnectionString
        {
            get { return GetEntityConnectionString(KingdomContextName); }
        }

        internal string MicroSeismicContextConnectionString
        {
            get
            {
                var info = new DatabaseInfo { DataSource = Path.Combine(Path.Combine(ProjectDirectory, "PointSet"), "MicroSeismic.sdf"), Provider = ProviderType.SqlServerCe };
                return GetEntityConnectionString(MicroSeismicModelEntities.ContainerName, "System.Data.SqlServerCe.4.0", GetSimpleConnectionString(info, null, null, null, false));
            }
        }

        ICommonContext IProjectInternal.CommonContext
        {
            get { return CommonContext; }
        }

        internal ICommonContext CommonContext
        {
            get
            {
                if (_commonContext == null || _commonContext.IsDisposed)
                {
                    _commonContext = new CommonContext(GetEntityConnectionString(CommonContextName))
                    {
                        ProviderType = ProviderType,
                        TablePrefix = TablePrefix,
                        SimpleConnectionString = SimpleConnectionString
                    };
                }

                return _commonContext;
            }
        }

        public Dictionary<Tuple<string, string>, string> TableColumnDictionary
        {
            get { return _tableColumnDictionary; }
        }

        /// <summary>
        /// The provider's own connection string for a project database: a SQL Server Compact file,
        /// an Oracle service or a SQL Server database, with the user and password given or, for SQL
        /// Server, the Windows log-on when integrated security is asked for.
        /// </summary>
        public static string GetSimpleConnectionString(DatabaseInfo info, string userName, string password, string applicationName, bool integratedSecurity)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            switch (info.Provider)
            {
                case ProviderType.SqlCe:
                    return "Data Source=" + info.DataSource;
                case ProviderType.Oracle:
                    string dataSource = info.PortNumber > 0 ? info.DataSource + ":" + info.PortNumber + "/" + info.InitialCatalog : info.DataSource;
                    return "Data Source=" + dataSource + ";User Id=" + userName + ";Password=" + password;
                default:
                    var builder = new SqlConnectionStringBuilder { DataSource = info.DataSource, InitialCatalog = info.InitialCatalog ?? string.Empty, MultipleActiveResultSets = true };
                    if (!string.IsNullOrEmpty(applicationName))
                    {
                        builder.ApplicationName = applicationName;
                    }

                    if (integratedSecurity)
                    {
                        builder.IntegratedSecurity = true;
                    }
                    else
                    {
                        builder.UserID = userName ?? string.Empty;
                        builder.Password = password ?? string.Empty;
                    }

                    return builder.ConnectionString;
            }
        }

        /// <summary>
        /// The setting of that name when the application has one, else the model's entity
        /// connection string over the project database.
        /// </summary>
        private string GetEntityConnectionString(string modelName)
        {
            string setting;
            if (ConnectionSettings.TryGetValue(modelName, out setting))
            {
                return setting;
            }

            string provider = ProviderType == ProviderType.Oracle ? "Oracle.ManagedDataAccess.Client" : "System.Data.SqlClient";
            return GetEntityConnectionString(modelName, provider, SimpleConnectionString);
        }

        private static string GetEntityConnectionString(string modelName, string provider, string providerConnectionString)
        {
            return string.Format("metadata=res://*/{0}.csdl|res://*/{0}.ssdl|res://*/{0}.msl;provider={1};provider connection string=\"{2}\"", modelName, provider, providerConnectionString);
        }

        public void LoadOracleDriver()
        {
            GARRALIN.Kingdom.POCO.OdpUtil.LoadOracleDriver();
        }

        #endregion

        #region Authors

        public void LogOn(string authorName)
        {
            Author author = CommonContext.Authors.AsEnumerable().FirstOrDefault(a => string.Equals(a.Name, authorName, StringComparison.OrdinalIgnoreCase));
            if (author == null)
            {
                throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "The author {0} is not in the project.", authorName));
            }

            CurrentAuthor = author;
        }

        public bool IsLoggedOn
        {
            get { return CurrentAuthor != null; }
        }

        public Author CurrentAuthor { get; private set; }

        public string CurrentAuthorName
        {
            get { return IsLoggedOn ? CurrentAuthor.Name : null; }
        }

        public int PublicAuthorId
        {
            get { return GetAuthorId(PublicAuthorName); }
        }

        /// <summary>
        /// The id of the named author; 0 when the project has no such author.
        /// </summary>
        internal int GetAuthorId(string authorName)
        {
            return CommonContext.Authors.AsEnumerable().Where(a => string.Equals(a.Name, authorName, StringComparison.OrdinalIgnoreCase)).Select(a => a.Id).FirstOrDefault();
        }

        public IEnumerable<Author> GetFullAuthorList()
        {
            return CommonContext.Authors.ToList();
        }

        public IQueryable<CallemexListItem> AuthorList
        {
            get { return CommonContext.Authors.Select(a => new CallemexListItem { Id = a.Id, Name = a.Name }); }
        }

        public ReadOnlyCollection<string> AuthorizedLogOnAuthorNames
        {
            get { return new ReadOnlyCollection<string>(CommonContext.Authors.Select(a => a.Name).ToList()); }
        }

        public Dictionary<int, string> LoggedOnAuthors
        {
            get { return IsLoggedOn ? new Dictionary<int, string> { { CurrentAuthor.Id, CurrentAuthor.Name } } : new Dictionary<int, string>(); }
        }

        /// <summary>
        /// The author is also the user that the audit columns name.
        /// </summary>
        public int CurrentAuditUserId
        {
            get { return IsLoggedOn ? CurrentAuthor.Id : 0; }
        }

        public bool IsInAuditUserCreate
        {
            get { return false; }
        }

        /// <summary>
        /// Gives a file-based entity the folder of the current author, where its files are kept.
        /// </summary>
        internal void FixupEntityAuthorDirectory(AuthoredAndFileBaseEntity entity)
        {
            entity.AuthorDirectory = AuthorDirectory;
        }

        /// <summary>
        /// The project's own data is kept under its current author.
        /// </summary>
        public Author AuthorProject
        {
            get { return CurrentAuthor; }
        }

        /// <summary>
        /// A project here inherits no authors' log name aliases.
        /// </summary>
        public bool IsInherited
        {
            get { return false; }
        }

        public IList<int> GetInheritedLogNameAliasIds()
        {
            return new List<int>();
        }

        public IList<int> GetDeletedLogNameAliasIds()
        {
            return new List<int>();
        }

        public IEnumerable<LogType> LogTypes
        {
            get
            {
                using (var context = new GARRALIN.Kingdom.POCO.KingdomContext(KingdomContextConnectionString))
                {
                    return context.LogTypeSet.ToList().Select(t => t.GetOrCreateEntity<LogType>()).ToList();
                }
            }
        }

        /// <summary>
        /// Raster logs are filed under the same log types as the other logs.
        /// </summary>
        public IEnumerable<LogType> RasterLogTypes
        {
            get { return LogTypes; }
        }

        #endregion

        #region Kingdom instances and notifications

        public virtual IKingdom GetKingdom()
        {
            return GetKingdom(new DataAccessSettings());
        }

        public IKingdom GetKingdom(bool bulkSave)
        {
            var kingdom = GetKingdom();
            kingdom.BulkSave = bulkSave;
            return kingdom;
        }

        public IKingdom GetKingdom(DataAccessSettings dataAccessSettings)
        {
            var kingdom = new Kingdom(this, dataAccessSettings) { UnitTestMode = UnitTestMode };
            _kingdoms.Add(kingdom);
            return kingdom;
        }

        internal void RemoveContext(Kingdom kingdom)
        {
            _kingdoms.Remove(kingdom);
        }

        /// <summary>
        /// The notification service of the running Kingdom process; none when the project was not
        /// opened from one.
        /// </summary>
        internal IDataChanged NotificationChannel
        {
            get
            {
                if (TksProcessId == 0)
                {
                    return null;
                }

                return _notificationChannel ?? (_notificationChannel = Callemex.ServiceModel.NamedPipeServiceHost.GetDuplexChannel<IDataChanged, IDataChangedCallback>(
                    new Callemex.ServiceModel.Clients.EntityDataChangedSender(TksProcessId), TksProcessId, typeof(IDataChanged)));
            }
        }

        /// <summary>
        /// Tells the running Kingdom process what a save changed, when the project was opened from
        /// one.
        /// </summary>
        internal void NotifyDBChange(ChangeSet changeSet)
        {
            if (TksProcessId != 0)
            {
                new Callemex.ServiceModel.Clients.EntityDataChangedSender(TksProcessId).NotifyDBChange(changeSet);
            }
        }

        public IEnumerable<BulkSaveResult> SaveObjects(params CallemexEntity[] entities)
        {
            return SaveObjects(new DataAccessSettings(), entities);
        }

        public IEnumerable<BulkSaveResult> SaveObjects(DataAccessSettings dataAccessSettings, params CallemexEntity[] entities)
        {
            using (var kingdom = (Kingdom)GetKingdom(dataAccessSettings))
            {
                kingdom.AddObjects(entities);
                kingdom.SaveChanges();
                return kingdom.Context.BulkSaveResult ?? new List<BulkSaveResult>();
            }
        }

        #endregion

        #region Coordinates

        internal CoordinateConversionManager GetCoordinateConvert(IProjectionService projectionService)
        {
            if (_coordinateConvert == null)
            {
                _coordinateConvert = new CoordinateConversionManager(new ProjectionManager(GCCode, MapUnit, projectionService), projectionService);
            }

            return _coordinateConvert;
        }

        public string GCCode { get; private set; }

        public string EPSGCode { get; private set; }

        public void SetGCCode(string gcCode)
        {
            GCCode = gcCode;
            _coordinateConvert = null;
        }

        public void SetEPSGCode(string epsgCode)
        {
            EPSGCode = epsgCode;
        }

        public void RegisterProjectionGetGridConvergenceAngleFunction(GetGridConvergenceAngleFunc projectionConvertFunc)
        {
            GetGridConvergenceAngle = projectionConvertFunc;
        }

        internal GetGridConvergenceAngleFunc GetGridConvergenceAngle { get; private set; }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var kingdom in _kingdoms.ToList())
                {
                    kingdom.Dispose();
                }

                if (_commonContext != null)
                {
                    _commonContext.Dispose();
                }

                if (_notificationChannel != null)
                {
                    Callemex.ServiceModel.NamedPipeServiceHost.CloseChannel(_notificationChannel);
                }
            }
        }

        #region Formation tops

        /// <summary>
        /// The logged-on author's picks of a formation top come first, then those of the project's
        /// other authors in the order of their ids.
        /// </summary>
        public IEnumerable<int> GetFormationTopAuthorPriority()
        {
            return GetFullAuthorList().Select(a => a.Id).OrderBy(id => id == CurrentAuditUserId ? 0 : 1).ThenBy(id => id).ToList();
        }

        /// <summary>
        /// The strat columns are the XML files in the project folder that hold a strat column,
        /// each named by its file.
        /// </summary>
        IEnumerable<string> IProject.GetStratColumnNames()
        {
            return Directory.GetFiles(ProjectDirectory, "*.xml").Where(f => ReadStratColumn(f) != null).Select(Path.GetFileNameWithoutExtension).ToList();
        }

        IEnumerable<int> IProject.GetFormationTopsInStratColumn(string stratColumnName)
        {
            return ReadStratColumn(Path.Combine(ProjectDirectory, stratColumnName + ".xml")).Formation_Top_List.Select(t => t.Formation_Top_ID).ToList();
        }

        /// <summary>The strat column in the file; null when the file holds something else.</summary>
        private static TKS_Stratagraphic_Column ReadStratColumn(string file)
        {
            var serializer = new XmlSerializer(typeof(TKS_Stratagraphic_Column));
            using (var reader = XmlReader.Create(file))
            {
                return serializer.CanDeserialize(reader) ? (TKS_Stratagraphic_Column)serializer.Deserialize(reader) : null;
            }
        }

        #endregion

        #region Members of the Kingdom program that this library does not serve

        // Security, the active strat column, project settings written back to the Kingdom program
        // and the TKS session live in the Kingdom program, which is not part of this suite.

        Version IProject.Version { get { throw NotServed(); } }
        void IProject.SetPasswordHash(string password) { throw NotServed(); }
        string IProject.PasswordHash { get { throw NotServed(); } }
        bool IProject.IsSqlExpress { get { throw NotServed(); } }
        Rectangle IProject.Bounds { get { throw NotServed(); } }
        ReadOnlyCollection<WellPostRule> IProject.WellPostRules { get { throw NotServed(); } }
        void IProject.KingdomDataTransferLogOntoSourceProject(string authorName) { throw NotServed(); }
        void IProject.Attach2DLine(SegyVersion version) { throw NotServed(); }
        string IProject.SeismicRootDir { get { throw NotServed(); } }
        string IProject.AlternateSeismicRootDir { get { throw NotServed(); } }
        void IProject.SetMapUnit(DistanceUnit mapUnit) { throw NotServed(); }
        void IProject.SetVerticalUnit(DistanceUnit verticalUnit) { throw NotServed(); }
        void IProject.SetAnnotationUnit(UnitSystem annotationUnit) { throw NotServed(); }
        void IProject.SetSeismicDatum(double seismicDatum) { throw NotServed(); }
        void IProject.SetAlternateSeismicRootDir(string alternateSeismicRootDir) { throw NotServed(); }
        void IProject.SetSeismicRootDir(string seismicRootDir) { throw NotServed(); }
        FormationTopAliasMode IProject.GetFormationTopAliasMode() { throw NotServed(); }
        bool IProject.IsStratColumnEnabled() { throw NotServed(); }
        string IProject.GetActiveStratColumnName() { throw NotServed(); }
        bool IProject.HasPermission(SecurityDataType dataType, OperationTypes operationType) { throw NotServed(); }
        bool IProject.IsSecurityEnabled { get { throw NotServed(); } }
        bool IProject.IsUserRoleFullAccess { get { throw NotServed(); } }
        SecurityRole IProject.CurrentSecurityRole { get { throw NotServed(); } }
        bool IProject.HasAccessToDatabaseWithIntegratedAuthentication { get { throw NotServed(); } }
        bool IProject.HasAccessToDatabaseWithIntegratedAuthenticationWithTimer(int secondsToTryConnect) { throw NotServed(); }
        OperationTypes IProject.GetPermission(SecurityDataType dataType) { throw NotServed(); }
        void IProject.InitializeSecurity(string projectPath, string user, string password) { throw NotServed(); }
        void IProject.InitializeSecurity(string projectPath, string user, string password, bool adAuthentication) { throw NotServed(); }
        bool? IProject.CurrentSecurityState { get { throw NotServed(); } }

        private static NotSupportedException NotServed()
        {
            return new NotSupportedException("The Kingdom program serves this; it is not part of this suite.");
        }

        #endregion
    }
}
