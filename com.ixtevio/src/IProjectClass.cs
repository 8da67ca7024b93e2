/*
 * Declares the class-level operations for Project objects: finding projects through a Session,
 * turning generic Entity values or a stringified form into Project objects, and reporting the
 * identifiers the wider API uses for the Project type. Every lookup takes a Session, whose
 * projectSet bounds which projects can be found. The narrowing methods need no session because
 * they work on an object the caller already holds.
 */
namespace com.ixtevio {
	using System.ComponentModel;


	[Description("Provides methods pertaining to the Project class.")]
	public interface IProjectClass  {
		[Description("Returns the Project's repository id.\n@returns The Project's repository id.")]
		string getRepositoryId();

		[Description("Returns the Project's entity type (used when querying for entity objects)\n@returns the Project's entity type.")]
		string getEntityType();

		/// <summary>
		/// Names can repeat inside one projectSet, so getProjects or getProjectsByType with a
		/// choice on another field is the sturdier route.
		/// </summary>
		[Description("Returns a Project object for given name.\nWARNING: This method is deprecated. This is because project name is not unique within a projectSet.\n @param name the name of the Project to be returned.\n @param session the session the Project is part of.\n @returns The Project object.\n @throws Exception Could not find a project for given name or the  provided name is invalid (e.g empty string.)")]
		Project getProjectByName(string name, Session session);

		[Description("Return a list of Project objects found in given session's projectSet.\n @param session the session the Projects are part of.\n @returns The list of Project objects found in given session's projectSet.\n @throws Exception Could not return a list of projects in given session.")]
		Project[] getProjects(Session session);

		[Description("Narrows an Entity object to a Project object.\n   @param entity the entity to be narrowed to a Project object.\n   @returns The Project object.")]
		Project narrowEntity(Entity entity);

		/// <summary>
		/// Array form of narrowEntity, so a query result of Entity[] becomes Project[] in one call
		/// instead of a loop.
		/// </summary>
		[Description("Narrows an entity array to a Project array.\n   @param entities the entity array to be narrowed to a Project array.\n   @returns The array of Project objects.")]
		Project[] narrowEntityArray(Entity[] entities);

		[Description("Creates a Well object from given stringified Project.\n   @param stringifiedProject a stringified Project.\n   @returns The Project object.\n   @throws Exception Could not create a Project from given stringified Project.")]
		Project getFromString(string stringifiedProject);

		/// <summary>
		/// Narrower than getProjects: for the same session it returns only those projects of that
		/// projectSet that support entityType, such as the string getEntityType reports.
		/// </summary>
		[Description("Return a list of project objects found in the session's projectSet that support the input entity type.@param session the session the Projects are part of.@param entityType type of entity supported by the project")]
		Project[] getProjectsByType(Session session, string entityType);
	}
}
