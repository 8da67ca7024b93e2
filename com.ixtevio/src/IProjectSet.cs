/*
 * Represents one project set held by a remote service: its descriptive metadata, its preferred
 * units and coordinate systems, who may read or administer it, and which projects it groups.
 * Because it extends IPropertyObject it also carries free-form string properties. Membership is
 * managed through ProjectIdentifier values or the equivalent data store type, data store name and
 * project name strings, and getProjects hands back identifiers in the form the add and remove
 * calls accept. Setters return void, so a refused change, for example for lack of privileges, can
 * only surface as an exception.
 */
namespace com.ixtevio {
	using System.ComponentModel;
	using System.Runtime.InteropServices;


	[Description("Represents an IxteVio project set.")]
	public interface IProjectSet : IPropertyObject {
		/// <summary>
		/// The U1 attribute marshals the result as a one-byte boolean across interop.
		/// </summary>
		[Description("Returns true if the remote object has not been initialized.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool isNil();

		[Description("Returns the name of the ProjectSet.")]
		string getName();

		[Description("Returns the description of the ProjectSet.")]
		string getDescription();

		[Description("Sets the description of the ProjectSet.")]
		void setDescription(string description);

		/// <summary>
		/// Dates come back as Date objects here, whereas IProjectSetInfo exposes creation and
		/// modification times as strings.
		/// </summary>
		[Description("Return the date when the ProjectSet was created.")]
		Date getCreatedDate();

		[Description("Return the date when the ProjectSet was last modified.")]
		Date getModifiedDate();

		[Description("Return the owner of the ProjectSet.")]
		string getOwner();

		[Description("Return the Spatial Extent of the ProjectSet.")]
		SpatialExtent getSpatialExtent();

		[Description("Set the Spatial Extent of the ProjectSet.\n @param extent the new spatial extent.\n @throws Exception couldn't set the extent on the ProjectSet\n (e.g. no privileges to set the extent or the spatial extent contains an non-intitialized\n Coordinate System).")]
		void setSpatialExtent(SpatialExtent extent);

		/// <summary>
		/// Worked case: if the set stores only a length unit, the result combines that length unit
		/// with the class defaults for every other quantity, so callers never fill gaps themselves.
		/// </summary>
		[Description("Return the Preferred Units on the ProjectSet according to following rules:\n 1.) Return the ProjectSet's Preferred Units if all Units have been set.\n 2.) Return the default units (getDefaultUnits on the UnitMeasureSetClass) for\n the Units not set on the ProjectSet.\n This method will always return a full set of Units regardless if all (no) Units\n were set on the ProjectSet.")]
		UnitMeasureSet getPreferredUnits();

		[Description("Set the Preferred Units on the ProjectSet.\n @param preferredUnits the new Preferred Units to be set on the ProjectSet.\n @throws Exception couldn't set the Preferred Units on the ProjectSet.\n (e.g. the user has no privileges)")]
		void setPreferredUnits(UnitMeasureSet preferredUnits);

		/// <summary>
		/// Test the returned CoordSystem with isNil before use, because when neither the set nor
		/// the CoordSystem class defines a depth system there is nothing left to fall back to.
		/// </summary>
		[Description("Return the Preferred Depth Coordinate System on the ProjectSet according to following rules:\n 1.) Return the ProjectSet's Preferred Depth Coordinate System if set on the ProjectSet.\n 2.) Return the Default Preferred Depth Coordinate System on the CoordSystem class if\n no Preferred Depth Coordinate System was set on the ProjectSet.\nThis method will return a non initialized (isNil() returns true) CoordSystem object\n if no Preferred Depth Coordinate System was set on the CoordSystem class.")]
		CoordSystem getPreferredDepthSystem();

		/// <summary>
		/// The declared exception is galrinia_UserException, not the generic Exception named by the
		/// other setters.
		/// </summary>
		[Description("Set the Preferred Depth Coordinate System on the ProjectSet.\n @param preferredDepthSystem the ProjectSet's new Preferred Depth Coordinate System.\n @throws galrinia_UserException couldn't set the Preferred Depth Coordinate System.\n (e.g. the user has no privileges)")]
		void setPreferredDepthSystem(CoordSystem preferredDepthSystem);

		/// <summary>
		/// Same two-step fallback as the depth system, and the same isNil check applies to the
		/// result.
		/// </summary>
		[Description("Return the Preferred Time Coordinate System on the ProjectSet according to following rules:\n 1.) Return the ProjectSet's Preferred Time Coordinate System if set on the ProjectSet.\n 2.) Return the Default Preferred Time Coordinate System on the CoordSystem class if\n no Preferred Time Coordinate System was set on the ProjectSet.\nThis method will return a non initialized (isNil() returns true) CoordSystem object\n if no Preferred Time Coordinate System was set on the CoordSystem class.")]
		CoordSystem getPreferredTimeSystem();

		[Description("Set the Preferred Time Coordinate System on the ProjectSet.\n @param preferredDepthSystem the ProjectSet's new Preferred Time Coordinate System.\n @throws galrinia_UserException couldn't set the Preferred Time Coordinate System.\n (e.g. the user has no priviliges)")]
		void setPreferredTimeSystem(CoordSystem preferredTimeSystem);

		/// <summary>
		/// Reports the same access fact that IProjectSetInfo.publicReadAccess carries in listings;
		/// both marshal it as a one-byte boolean.
		/// </summary>
		[Description("Return the read access flag for the ProjectSet, if true anyone can read the ProjectSet.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool getPublicReadAccess();

		/// <summary>
		/// This overload and the three-string one below name a project by the same three values, so
		/// either fits, whichever form the caller already has.
		/// </summary>
		[Description("Add project to the ProjectSet given project identifier")]
		void addProject(ProjectIdentifier AddedId);

		[Description("Add given project in specified datastore to the ProjectSet")]
		void addProject(string dsType, string dsName, string projectName);

		/// <summary>
		/// Batch forms take arrays of the same identifiers, such as those returned by getProjects
		/// here or by IProjectSetClass.getProjects.
		/// </summary>
		[Description("Add projects to the ProjectSet given project identifiers")]
		void addProjects(ProjectIdentifier[] AddedIds);

		[Description("remove project from the ProjectSet given project identifier")]
		void removeProject(ProjectIdentifier RemovedId);

		[Description("remove given project in specified datastore from the ProjectSet")]
		void removeProject(string dsType, string dsName, string projectName);

		[Description("remove projects from the ProjectSet given project identifiers")]
		void removeProjects(ProjectIdentifier[] RemovedIds);

		[Description("Set the read access flag for the ProjectSet, if true anyone can read the ProjectSet.\n @param access the read access flag for the ProjectSet to be set.\n @throws Exception couldn't set the read access flag for the ProjectSet\n (e.g. no privileges to set the flag.).")]
		void setPublicReadAccess([MarshalAs(UnmanagedType.U1)] bool access);

		/// <summary>
		/// Returns identifiers in the same ProjectIdentifier form the add and remove calls take, so
		/// an entry can be passed straight to removeProject.
		/// </summary>
		ProjectIdentifier[] getProjects();

		[Description("Return a list of the allowed users of the ProjectSet.\n Note: privileges must be set on system level. It can not be done directly on\n the ProjectSet.")]
		UserInfo[] getAuthorizedUsers();

		/// <summary>
		/// IProjectSetInfo notes that administrators are also listed as users, so this list and
		/// getAuthorizedUsers can overlap.
		/// </summary>
		[Description("Return a list of administrators having the privileges to give users access to the ProjectSet.")]
		UserInfo[] getAdministrators();
	}
}
