/*
 * Exposes the static LineGeometry2dSet operations for 2D surveys as virtual instance methods
 * behind ILineGeometry2dSetClass. Each method forwards its arguments to the static of the same
 * name and returns its result unchanged. A set made by createNewLineGeometry2dSet is the parent
 * that LineGeometry2dClass.createLineGeometry2d needs, so a survey must exist before any 2D line
 * can be created in it. The methods shown keep no instance state.
 */
using System;

namespace com.ixtevio
{
	/// <summary> 
	/// Accessor for the 2D survey (LineGeometry2dSet) class
	/// </summary> 
	public partial class LineGeometry2dSetClass : ILineGeometry2dSetClass
	{
		[System.ComponentModel.Description("Return a list of all the LineGeometry2dSet objects associated with the given Project object. " +
		"An empty array (size = 0) will be returned if there are none associated with the given Project. " +
		"\n@param project the provided project.")]		
		public virtual LineGeometry2dSet[] getLineGeometry2dSetsInProject(Project aProject)
		{
			// The array for aProject, empty or not, comes straight from the static.
			return LineGeometry2dSet.getLineGeometry2dSetsInProject(aProject);
		}

		[System.ComponentModel.Description("Narrow an Entity object to an LineGeometry2dSet object. " +
		"\n@param entity the entity to be narrowed to an LineGeometry2dSet object. " +
		"\n@param onlyAllowLineGeometry2dSet a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an LineGeometry2dSet object. For example: " +
		"onlyAllowLineGeometry2dSet = true ==> An exception will be thrown if the entity can't be narrowed to an LineGeometry2dSet object. " +
		"onlyAllowLineGeometry2dSet = false ==> An exception will not be thrown if the entity can't be narrowed to an LineGeometry2dSet object. A non-initialized LineGeometry2dSet object (i.e. isNil() = true) will be received.")] 
		public virtual LineGeometry2dSet narrowEntity(Entity entity) 
		{
			// A failed narrow is handled by the static alone, since no flag or check is added
			// here.
			return LineGeometry2dSet.narrowEntity(entity);
		}
		
		[System.ComponentModel.Description("Narrow an EntityArray object to an LineGeometry2dSetArray object. " +
		"\n@param entityArray the entity array to be narrowed to an LineGeometry2dSetArray object. " +
		"\n@param onlyAllowLineGeometry2dSets a flag, telling if the user wants an exception to be thrown or not when other entity types than LineGeometry2dSet exist in the EntityArray to be narrowed. For example: " +
		"onlyAllowLineGeometry2dSets = true ==> An exception will be thrown if there are entity types other than LineGeometry2dSet in the input EntityArray. The size of the LineGeometry2dSetArray will be the same as the input array if the narrow call succeded. " +
		"onlyAllowLineGeometry2dSets = false ==> An exception will not be thrown if there are entity types other than LineGeometry2dSet in the input EntityArray. The size of the LineGeometry2dSetArray will be less or equal than the input array.")]
		public virtual LineGeometry2dSet[] narrowEntityArray(Entity[] entities)
		{
			// The result is the static's array as is; this method neither pads nor reorders it to
			// match entities.
			return LineGeometry2dSet.narrowEntityArray(entities);
		}
		
		
		[System.ComponentModel.Description("Create a LineGeometry2dSet in the data store. " +
		"\n@param session the session the object is to be associated with. " +
		"\n@param project identifies the project where the new LineGeometry2dSet will be created " +
		"\n@param name the name of the LineGeometry2dSet (e.g. 2D survey) " +
		"\n@return the newly created LineGeometry2dSet object " +
        "\n@throws Exception couldn't create the new lineGeometry2dSet")]
		public virtual LineGeometry2dSet createNewLineGeometry2dSet(Session session, Project project, string name)
		{
			// The project argument picks where the set is created, and session, per the
			// Description, owns the new object. A failed creation propagates as the static's
			// exception.
			return LineGeometry2dSet.createNewLineGeometry2dSet(session, project, name);
		}
		
	}
}
