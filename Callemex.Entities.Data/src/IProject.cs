using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Callemex.Collections;
using Callemex.Configuration;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Geometry;
using Callemex.Security;
using Callemex.Segy;

namespace Callemex
{
    /// <summary>
    /// Interface for interacting with a Project database/Kingdom project.  An instance is gotten via Kc.Services.Factory.CreateProject.
    /// </summary>
    public interface IProject : IDisposable, IProjectionHelper
    {
        /// <summary>
        /// Gets the version of the database schema.
        /// </summary>
        /// <value>The version.</value>
        /// <remarks>The database version is stored in the Site data table.  It increments on every schema change.</remarks>
        Version Version { get; }

        /// <summary>
        /// Gets or sets the name of the db user.
        /// </summary>
        /// <value>
        /// The name of the db user.
        /// </value>
        string DBUserName { get; set; }

        /// <summary>
        /// Sets the password.
        /// </summary>
        /// <param name="password">The password.</param>
        void SetPassword(string password);

        /// <summary>
        /// Sets the password hash.
        /// </summary>
        /// <param name="password">The password.</param>
        void SetPasswordHash(string password);

        /// <summary>
        /// Gets the name of the currently logged in author.
        /// </summary>
        /// <returns>The name of the author.</returns>
        string CurrentAuthorName { get; }

        /// <summary>
        /// Gets the current author.
        /// </summary>
        Author CurrentAuthor { get; }

        /// <summary>
        /// Gets the current audit user id.
        /// </summary>
        int CurrentAuditUserId { get; }

        /// <summary>
        /// Gets the author names of authorized logons to the Project.
        /// </summary>
        /// <returns>An immutable collection of author names that are authorized logons to the underlying Project database.</returns>
        ReadOnlyCollection<string> AuthorizedLogOnAuthorNames { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is an instance of SQL Server Express.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is SQL Server Express; otherwise, <c>false</c>.
        /// </value>
        bool IsSqlExpress { get; }

        /// <summary>
        /// Gets the ID the public author.
        /// </summary>
        int PublicAuthorId { get; }

        /// <summary>
        /// Gets the folder where authored work is found to be located.
        /// </summary>
        string ProjectDirectory { get; }

        /// <summary>
        /// The folder for the currently logged-on author's work. It depends on the author, so read
        /// it after LogOn.
        /// </summary>
        string AuthorDirectory { get; }

        /// <summary>
        /// The name of the project.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// This is used for getting the active TKS if there are multiple TKS window running with the same .tks file.  It is basically the TKS process id.
        /// </summary>
        int TksProcessId { get; }

        /// <summary>
        /// Gets the name of the TKSX file.
        /// </summary>
        /// <value>The name of the TKSX file.</value>
        string TksxFile { get; }

        /// <summary>
        /// Gets the name of the TKS file.
        /// </summary>
        /// <value>The name of the TKS file.</value>
        string TksFile { get; }

        /// <summary>
        /// Gets the bounds.
        /// </summary>
        /// <value>The bounds.</value>
        Rectangle Bounds { get; }

        /// <summary>
        /// Gets the well post rules.
        /// </summary>
        /// <value>The well post rules.</value>
        ReadOnlyCollection<WellPostRule> WellPostRules { get; }

        /// <summary>
        /// Gets the map unit.
        /// </summary>
        DistanceUnit MapUnit { get; }

        /// <summary>
        /// Gets the vertical unit.
        /// </summary>
        DistanceUnit VerticalUnit { get; }

        /// <summary>
        /// Logs the on.
        /// </summary>
        /// <param name="authorName">Name of the author.</param>
        void LogOn(string authorName);

        /// <summary>
        /// Logs the on kingdom data transfer.
        /// </summary>
        /// <param name="authorName">Name of the author.</param>
        void KingdomDataTransferLogOntoSourceProject(string authorName);

        /// <summary>
        /// Gets a value indicating whether this instance is logged on.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is logged on; otherwise, <c>false</c>.
        /// </value>
        bool IsLoggedOn { get; }

        /// <summary>
        /// Gets dictionary of author ID as key and author name as value.
        /// </summary>
        /// <value>
        /// The logged on authors.
        /// </value>
        Dictionary<int, string> LoggedOnAuthors { get; }

        /// <summary>
        /// Get an instance for interacting with Project database/Kingdom project.
        /// </summary>
        /// <returns>An instance for interacting with Project database/Kingdom project.</returns>
        IKingdom GetKingdom();

        /// <summary>
        /// Gets the kingdom.
        /// </summary>
        /// <param name="bulkSave">if set to <c>true</c> [bulk save].</param>
        /// <returns>IKingdom.</returns>
        IKingdom GetKingdom(bool bulkSave);

        /// <summary>
        /// Gets the kingdom.
        /// </summary>
        /// <param name="dataAccessSettings">The data access settings.</param>
        /// <returns>IKingdom.</returns>
        IKingdom GetKingdom(DataAccessSettings dataAccessSettings);

        /// <summary>
        /// Saves the objects.
        /// </summary>
        /// <param name="entities">The entities.</param>
        /// <returns>Bulk save results.</returns>
        IEnumerable<BulkSaveResult> SaveObjects(params CallemexEntity[] entities);

        /// <summary>
        /// Saves the objects.
        /// </summary>
        /// <param name="dataAccessSettings">The data access settings.</param>
        /// <param name="entities">The entities.</param>
        /// <returns>Bulk save results.</returns>
        IEnumerable<BulkSaveResult> SaveObjects(DataAccessSettings dataAccessSettings, params CallemexEntity[] entities);

        /// <summary>
        /// Attach multiple 2D lines to the project.
        /// </summary>
        /// <param name="version">SEGY version.</param>
        void Attach2DLine(SegyVersion version);

        /// <summary>
        /// Gets the seismic datum.
        /// </summary>
        double SeismicDatum { get; }

        /// <summary>
        /// Gets the project GUID.
        /// </summary>
        Guid ProjectGuid { get; }

        /// <summary>
        /// Gets the password hash.
        /// </summary>
        /// <value>The password hash.</value>
        string PasswordHash { get; }

        /// <summary>
        /// Gets the GC code.
        /// </summary>
        /// <value>The GC code.</value>
        string GCCode { get; }

        /// <summary>
        /// Gets the EPSG code.
        /// </summary>
        /// <value>The EPSG code.</value>
        string EPSGCode { get; }

        /// <summary>
        /// Gets the annotation unit.
        /// </summary>
        /// <value>The annotation unit.</value>
        UnitSystem AnnotationUnit { get; }

        /// <summary>
        /// Gets the seismic root dir.
        /// </summary>
        /// <value>The seismic root dir.</value>
        string SeismicRootDir { get; }

        /// <summary>
        /// Gets the alternate seismic root dir.
        /// </summary>
        /// <value>The alternate seismic root dir.</value>
        string AlternateSeismicRootDir { get; }

        /// <summary>
        /// Sets the GC code.
        /// </summary>
        /// <param name="gcCode">The gc code.</param>
        void SetGCCode(string gcCode);

        /// <summary>
        /// Sets the EPSG code.
        /// </summary>
        /// <param name="epsgCode">The epsg code.</param>
        void SetEPSGCode(string epsgCode);

        /// <summary>
        /// Sets the map unit.
        /// </summary>
        /// <param name="mapUnit">The map unit.</param>
        void SetMapUnit(DistanceUnit mapUnit);

        /// <summary>
        /// Sets the vertical unit.
        /// </summary>
        /// <param name="verticalUnit">The vertical unit.</param>
        void SetVerticalUnit(DistanceUnit verticalUnit);

        /// <summary>
        /// Sets the annotation unit.
        /// </summary>
        /// <param name="annotationUnit">The annotation unit.</param>
        void SetAnnotationUnit(UnitSystem annotationUnit);

        /// <summary>
        /// Sets the seismic datum.
        /// </summary>
        /// <param name="seismicDatum">The seismic datum.</param>
        void SetSeismicDatum(double seismicDatum);

        /// <summary>
        /// Sets the alternate seismic root dir.
        /// </summary>
        /// <param name="alternateSeismicRootDir">The alternate seismic root dir.</param>
        void SetAlternateSeismicRootDir(string alternateSeismicRootDir);

        /// <summary>
        /// Sets the seismic root dir.
        /// </summary>
        /// <param name="seismicRootDir">The seismic root dir.</param>
        void SetSeismicRootDir(string seismicRootDir);

        /// <summary>
        ///     Gets an instance of <see cref="IQueryable{IListItem}" /> containing a list of the authors in the database.
        /// </summary>
        /// <remarks>
        ///     The PINFO versions of the database are not accommodated.
        /// </remarks>
        IQueryable<CallemexListItem> AuthorList { get; }

        /// <summary>
        /// Gets the full author list.
        /// </summary>
        /// <returns>List of all names and its Ids</returns>
        IEnumerable<Author> GetFullAuthorList();

        /// <summary>
        /// Gets the formation top author priority.
        /// </summary>
        /// <returns>List of author Ids given their priority.</returns>
        IEnumerable<int> GetFormationTopAuthorPriority();

        /// <summary>
        ///     Get the current FormationTopAliasMode.
        /// </summary>
        /// <returns>The current FormationTopAliasMode.</returns>
        FormationTopAliasMode GetFormationTopAliasMode();

        /// <summary>
        /// Determines whether strat column functionality is enabled.
        /// </summary>
        /// <returns>A boolean indicating if strat column functionality is enabled.</returns>
        bool IsStratColumnEnabled();

        /// <summary>
        /// Get the current active strat column name.
        /// </summary>
        /// <returns>The current active strat column name.</returns>
        string GetActiveStratColumnName();

        /// <summary>
        /// List strat column names.
        /// </summary>
        /// <returns>List of strat column names.</returns>
        IEnumerable<string> GetStratColumnNames();

        /// <summary>
        /// Retrieves the stratigraphic names in current stratigraphic column.
        /// For compatibility, \0 is prepended to non-strat column formation tops.
        /// </summary>
        /// <param name="stratColumnName">Name of the strat column.</param>
        /// <returns>
        ///     IList&lt;System.String&gt;.
        /// </returns>
        IEnumerable<int> GetFormationTopsInStratColumn(string stratColumnName);

        /// <summary>
        ///     Determines if the current user has permission.
        /// </summary>
        /// <param name="dataType">The data type to check permission for.</param>
        /// <param name="operationType">The operation to check permission for.</param>
        /// <returns>
        ///     A boolean indicating if the permission is granted to the current user.  True is returned if security is not
        ///     enabled for the project.
        /// </returns>
        bool HasPermission(SecurityDataType dataType, OperationTypes operationType);

        /// <summary>
        /// Gets a value indicating whether this instance is value indicating if security is enabled for the project.  If false, no
        ///     permissions will be checked.
        /// </summary>
        /// <value><c>true</c> if this instance is security enabled; otherwise, <c>false</c>.</value>
        /// <returns>
        /// A boolean indicating if security is enabled for the project.  If false, no permissions will be checked.
        /// </returns>
        bool IsSecurityEnabled { get; }

        /// <summary>
        /// Determine if the current user is in RYL role.
        /// </summary>
        bool IsUserRoleFullAccess { get; }

        /// <summary>
        /// Gets the current security role.
        /// </summary>
        /// <value>The current security role.</value>
        SecurityRole CurrentSecurityRole { get; }

        /// <summary>
        /// Determines if the user has access to the project's database using Integrated Authentication instead of Kingdom
        /// Integrated Security.
        /// </summary>
        /// <remarks>
        /// This is useful when users want to directly view the data in the database tables outside of working with the Kingdom
        /// software.
        /// </remarks>
        bool HasAccessToDatabaseWithIntegratedAuthentication { get; }

        /// <summary>
        /// Determines if the user has access to the project's database using Integrated Authentication instead of Kingdom
        /// Integrated Security.
        /// </summary>
        /// <param name="secondsToTryConnect">The number of seconds to try and connect to database before timing out.</param>
        /// <returns>bool.</returns>
        /// <remarks>
        /// This is useful when users want to directly view the data in the database tables outside of working with the Kingdom
        /// software.
        /// </remarks>
        bool HasAccessToDatabaseWithIntegratedAuthenticationWithTimer(int secondsToTryConnect);

        /// <summary>
        ///     Gets the permission.
        /// </summary>
        /// <param name="dataType">The data type to get the permission for.</param>
        /// <returns>The permission specified for the current security role and for the specified user type.</returns>
        /// <exception cref="System.InvalidOperationException">Security has not been initialized for the project.</exception>
        OperationTypes GetPermission(SecurityDataType dataType);

        /// <summary>
        /// Initializes the security.
        /// </summary>
        /// <param name="projectPath">The project path.</param>
        /// <param name="user">The user.</param>
        /// <param name="password">The password.</param>
        void InitializeSecurity(string projectPath, string user, string password);

        /// <summary>
        /// Initializes the security.
        /// </summary>
        /// <param name="projectPath">The project path.</param>
        /// <param name="user">The user.</param>
        /// <param name="password">The password.</param>
        /// <param name="adAuthentication">if set to <c>true</c> use integrated active directory authentication when connecting to Project database.</param>
        void InitializeSecurity(string projectPath, string user, string password, bool adAuthentication);

        /// <summary>
        /// Gets the project provider type.
        /// </summary>
        /// <value>
        /// The project provider type.
        /// </value>
        ProviderType ProjectProviderType { get; }

        /// <summary>
        /// Gets the current security state.
        /// </summary>
        bool? CurrentSecurityState { get; }

        /// <summary>
        /// Workaround for creating an oracle context will fail if the oracle driver hasn't been loaded.
        /// </summary>
        void LoadOracleDriver();

        /// <summary>
        /// True while an audit user is being created. Audit-dependent work such as
        /// CurrentAuditUserId may not yet be settled during that time.
        /// </summary>
        bool IsInAuditUserCreate { get; }

        /// <summary>
        /// The log types of the project.
        /// </summary>
        IEnumerable<LogType> LogTypes { get; }

        /// <summary>
        /// The log types that raster logs are filed under.
        /// </summary>
        IEnumerable<LogType> RasterLogTypes { get; }

        /// <summary>
        /// The project inherits log name aliases from other authors.
        /// </summary>
        bool IsInherited { get; }

        /// <summary>
        /// The authors whose log name aliases the project inherits.
        /// </summary>
        IList<int> GetInheritedLogNameAliasIds();

        /// <summary>
        /// The inherited log name aliases that the project has deleted.
        /// </summary>
        IList<int> GetDeletedLogNameAliasIds();

        /// <summary>
        /// The author under which the project's own data is kept.
        /// </summary>
        Author AuthorProject { get; }
    }
}
