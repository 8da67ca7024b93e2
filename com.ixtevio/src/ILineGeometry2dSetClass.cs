/*
 * Declares class-level operations for 2D line sets: reporting the type, finding the sets in a
 * project, narrowing generic Entity objects to sets, and creation. A set created here is the
 * parent that ILineGeometry2dClass.createLineGeometry2d requires, so a set must exist before any
 * of its lines are created. Creation ties the new set to both a Project and a Session.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: ILineGeometry2dSetClass

	public interface ILineGeometry2dSetClass
	{
		[Description("Returns the LineGeometry2dSet's repository id.\n@returns The LineGeometry2dSet's repository id.")]
		string getRepositoryId();

		[Description("Returns the LineGeometry2dSet's entity type (used when querying for entity objects)\n@returns The LineGeometry2dSet's entity type.")]
		string getEntityType();

		/// <summary>
		/// A project with no sets gives a zero-length array, so callers can loop over the result
		/// without checking for null.
		/// </summary>
		[Description("Return a list of all the LineGeometry2dSet objects associated with the given Project object. An empty array (size = 0) will be returned if there are none associated with the given Project. \n@param project the provided project.")]
		LineGeometry2dSet[] getLineGeometry2dSetsInProject(Project aProject);

		/// <summary>
		/// When narrowing fails without an exception, the returned object reports isNil() as true.
		/// Callers detect that case through ILineGeometry2dSet.isNil before using the result.
		/// </summary>
		[Description("Narrow an Entity object to an LineGeometry2dSet object. \n@param entity the entity to be narrowed to an LineGeometry2dSet object. \n@param onlyAllowLineGeometry2dSet a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an LineGeometry2dSet object. For example: onlyAllowLineGeometry2dSet = true ==> An exception will be thrown if the entity can't be narrowed to an LineGeometry2dSet object. onlyAllowLineGeometry2dSet = false ==> An exception will not be thrown if the entity can't be narrowed to an LineGeometry2dSet object. A non-initialized LineGeometry2dSet object (i.e. isNil() = true) will be received.")]
		LineGeometry2dSet narrowEntity(Entity entity);

		/// <summary>
		/// When other entity types are mixed into the input, the result can be shorter. An index
		/// into the returned array then need not point at the same entity as that index in the
		/// input.
		/// </summary>
		[Description("Narrow an EntityArray object to an LineGeometry2dSetArray object. \n@param entityArray the entity array to be narrowed to an LineGeometry2dSetArray object. \n@param onlyAllowLineGeometry2dSets a flag, telling if the user wants an exception to be thrown or not when other entity types than LineGeometry2dSet exist in the EntityArray to be narrowed. For example: onlyAllowLineGeometry2dSets = true ==> An exception will be thrown if there are entity types other than LineGeometry2dSet in the input EntityArray. The size of the LineGeometry2dSetArray will be the same as the input array if the narrow call succeded. onlyAllowLineGeometry2dSets = false ==> An exception will not be thrown if there are entity types other than LineGeometry2dSet in the input EntityArray. The size of the LineGeometry2dSetArray will be less or equal than the input array.")]
		LineGeometry2dSet[] narrowEntityArray(Entity[] entities);

		/// <summary>
		/// Takes no lines. Lines are added afterward through
		/// ILineGeometry2dClass.createLineGeometry2d, passing the returned set as the parent.
		/// </summary>
		[Description("Create a LineGeometry2dSet in the data store. \n@param session the session the object is to be associated with. \n@param project identifies the project where the new LineGeometry2dSet will be created \n@param name the name of the LineGeometry2dSet (e.g. 2D survey) \n@return the newly created LineGeometry2dSet object \n@throws Exception couldn't create the new lineGeometry2dSet")]
		LineGeometry2dSet createNewLineGeometry2dSet(Session session,	Project project,	string name);
	}

	#endregion
}
