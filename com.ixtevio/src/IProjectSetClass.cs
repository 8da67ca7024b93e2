/*
 * Gathers the operations that act on project sets as a whole rather than on one set: listing them,
 * checking and creating names, rebuilding one from its string form, and discovering data stores.
 * Discovery chains: getDataStoreTypes feeds getDataStoreNames, whose result feeds getProjects,
 * yielding ProjectIdentifier values that IProjectSet.addProject accepts.
 */
namespace com.ixtevio {
	using System.ComponentModel;
	using System.Runtime.InteropServices;


	[Description("Provides methods pertaining to the ProjectSet class.")]
	public interface IProjectSetClass  {
		/// <summary>
		/// Both this and getProjectSetInfoByUser return an empty array rather than null when
		/// nothing matches, so callers can loop over the result without a null check.
		/// </summary>
		[Description("Return, for all visible ProjectSets within IxteVio, a list of ProjectSetInfo objects. An empty array (size = 0) will be returned if no ProjectSets are available.")]
		ProjectSetInfo[] getProjectSetInfo();

		[Description("Return a list of galrinia_ProjectSetInfo objects for ProjectSets owned by the current user. An empty array (size = 0) will be returned if the user is no owner of any ProjectSets.")]
		ProjectSetInfo[] getProjectSetInfoByUser();

		[Description("Return a ProjectSet object for given name.\n @param name the name of the ProjectSet to be returned.\n @throws Exception couldn't find a ProjectSet for given name or the\n provided name is invalid (e.g empty string).")]
		ProjectSet getProjectSet(string name);

		/// <summary>
		/// createProjectSet throws on a duplicate name, so calling this first lets a caller branch
		/// on the name instead of catching the exception.
		/// </summary>
		[Description("Return true if a ProjectSet exist for given name.\n @param name of the ProjectSet.\n @throws Exception, the name is invalid (e.g empty string).")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool projectSetExist(string name);

		/// <summary>
		/// The description may be null, but the name must be unique across IxteVio or creation
		/// throws.
		/// </summary>
		[Description("Create a ProjectSet object and a ProjectSet within IxteVio for given name and description.\n @param name the name of the ProjectSet to be created.\n @param description descriptive information about the ProjectSet to be created (may be null).\n @throws Exception couldn't create a ProjectSet for given name. A ProjectSet name must be unique within IxteVio.")]
		ProjectSet createProjectSet(string name, string description);

		[Description("Create a ProjectSet object from given stringified ProjectSet.\n @param stringifiedProjectSet a stringified ProjectSet.\n @throws Exception couldn't create a ProjectSet object for given stringified ProjectSet.")]
		ProjectSet getFromString(string stringifiedProjectSet);

		[Description("Return all known data store types")]
		string[] getDataStoreTypes();

		/// <summary>
		/// getAllDataStoreNames gives the same kind of result without filtering by type.
		/// </summary>
		[Description("Return the names of data stores of the given types.\n @param dataStoreTypes the data store types.")]
		string[] getDataStoreNames(string[] dataStoreTypes);

		[Description("Return the names of all known data stores.")]
		string[] getAllDataStoreNames();

		[Description("Return the project identifiers in the ProjectSet served by the given data stores\n @param dataStoreNames the data store names")]
		ProjectIdentifier[] getProjects(string[] dataStoreNames);
	}
}
