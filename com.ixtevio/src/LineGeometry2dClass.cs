/*
 * Exposes the static LineGeometry2d operations as virtual instance methods behind
 * ILineGeometry2dClass. These operations list a project's 2D lines, narrow entities or entity
 * arrays to 2D lines, and create a line inside a 2D survey. Each method hands its arguments
 * unchanged to the LineGeometry2d static of the same name and returns that result as is, so empty
 * results, null handling and exceptions all come from those statics. The methods shown read no
 * instance state, so they need no call order and a subclass can override them one at a time.
 */
using System;
using System.ComponentModel;

namespace com.ixtevio
{
	/// <summary> 
	/// Accessor for the 2D line (LineGeometry2d) class
	/// </summary> 
	public partial class LineGeometry2dClass : ILineGeometry2dClass
	{
		[Description("Return a list of all the galrinia_LineGeometry2d objects associated with the given galrinia_Project object. " +
		"An empty array (size = 0)  will be returned if there are no 2D lines associated with the given galrinia_Project. " +
		"\n@param project the project.")]
		public virtual LineGeometry2d[] getLineGeometry2dsInProject(Project aProject)
		{
			// No filtering is added here; whatever array the static builds for aProject, including
			// an empty one, is returned directly.
			return LineGeometry2d.getLineGeometry2dsInProject(aProject);
		}
		
		[Description("Narrow an galrinia_Entity object to an galrinia_LineGeometry2d object. " +
		"\n@param entity the entity to be narrowed to an galrinia_LineGeometry2d object. " +
		"\n@param onlyAllowLineGeometry2d a flag telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_LineGeometry2d object. For example: " +
		"onlyAllowLineGeometry2d = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_LineGeometry2d object. " +
		"onlyAllowLineGeometry2d = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_LineGeometry2d object. A non-initialized galrinia_LineGeometry2d object (i.e. isNil() = true) will be received.")] 
		public virtual LineGeometry2d narrowEntity(Entity entity) 
		{
			// Only the entity is passed on, so whether a failed narrow throws or yields a nil
			// LineGeometry2d is decided inside the static.
			return LineGeometry2d.narrowEntity(entity);
		}
		
		[Description("Narrow an galrinia_EntityArray object to an galrinia_LineGeometry2dArray object. " +
		"\n@param entityArray the entity array to be narrowed to an galrinia_LineGeometry2dArray object. " +
		"\n@param onlyAllowLineGeometry2ds a flag telling if the user wants an exception to be thrown or not when other entity types than galrinia_LineGeometry2d exist in the galrinia_EntityArray to be narrowed. For example: " +
		"onlyAllowLineGeometry2ds = true ==> An exception will be thrown if there are entity types other than galrinia_LineGeometry2d in the input galrinia_EntityArray. The size of the galrinia_LineGeometry2dArray will be the same as the input array if the narrow call succeded. " +
		"onlyAllowLineGeometry2ds = false ==> An exception will not be thrown if there are entity types other than galrinia_LineGeometry2d in the input galrinia_EntityArray. The size of the galrinia_LineGeometry2dArray will be less or equal than the input array.")]
		public virtual LineGeometry2d[] narrowEntityArray(Entity[] entities)
		{
			// The static's array comes back as is, so any length check or index pairing between
			// entities and the result is left to the caller.
			return LineGeometry2d.narrowEntityArray(entities);
		}
		
		[Description("Create a new LineGeometry2d in the data store. " +
		"\n@param session the session the object is to be associated with. " +
		"\n@param parent identifies the containing 2D survey " +
        "\n@param name of the seismic geometry (2D line name) " +
		"\n@param navigationData identifies all the geometry of the 2D line. " +
		"\n@return the newly created LineGeometry2d object " +
		"\n@throws Exception arguments could not be used to create the LineGeometry2d.")]
		public virtual LineGeometry2d createLineGeometry2d(Session session, LineGeometry2dSet parent, string name, Line2dAnnotationCoordinates navigationData)
		{
			// Arguments reach the static in the same order; parent is the LineGeometry2dSet that
			// will hold the new line, and a failed creation surfaces as the static's exception.
			return LineGeometry2d.createLineGeometry2d(session, parent, name, navigationData);
		}
				
	}
}
