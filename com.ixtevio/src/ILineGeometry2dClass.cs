/*
 * Declares class-level operations for 2D line geometries: reporting the type, finding the lines in
 * a project, narrowing generic entities to lines, and creating new lines. A new line needs an
 * existing LineGeometry2dSet as its parent plus a Session, so the set is obtained or created first
 * through ILineGeometry2dSetClass. getEntityType gives the type string used when querying
 * entities, and the narrow methods turn the Entity results of such queries into LineGeometry2d
 * objects.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: ILineGeometry2dClass

	public interface ILineGeometry2dClass
	{
		[Description("Returns the LineGeometry2d's repository id.\n@returns The LineGeometry2d's repository id.")]
		string getRepositoryId();

		/// <summary>
		/// Entity queries filter on this string. narrowEntity and narrowEntityArray then convert
		/// the matching Entity results into LineGeometry2d objects.
		/// </summary>
		[Description("Returns the LineGeometry2d's entity type (used when querying for entity objects)\n@returns The LineGeometry2d's entity type.")]
		string getEntityType();

		/// <summary>
		/// A project with no lines gives a zero-length array, so callers can loop over the result
		/// without checking for null.
		/// </summary>
		[Description("Return a list of all the galrinia_LineGeometry2d objects associated with the given galrinia_Project object. An empty array (size = 0)  will be returned if there are no 2D lines associated with the given galrinia_Project. \n@param project the project.")]
		LineGeometry2d[] getLineGeometry2dsInProject(Project aProject);

		[Description("Narrow an galrinia_Entity object to an galrinia_LineGeometry2d object. \n@param entity the entity to be narrowed to an galrinia_LineGeometry2d object. \n@param onlyAllowLineGeometry2d a flag telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_LineGeometry2d object. For example: onlyAllowLineGeometry2d = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_LineGeometry2d object. onlyAllowLineGeometry2d = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_LineGeometry2d object. A non-initialized galrinia_LineGeometry2d object (i.e. isNil() = true) will be received.")]
		LineGeometry2d narrowEntity(Entity entity);

		/// <summary>
		/// The result can be shorter than the input, so an index into the returned array need not
		/// point at the same entity as that index in the input array.
		/// </summary>
		[Description("Narrow an galrinia_EntityArray object to an galrinia_LineGeometry2dArray object. \n@param entityArray the entity array to be narrowed to an galrinia_LineGeometry2dArray object. \n@param onlyAllowLineGeometry2ds a flag telling if the user wants an exception to be thrown or not when other entity types than galrinia_LineGeometry2d exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowLineGeometry2ds = true ==> An exception will be thrown if there are entity types other than galrinia_LineGeometry2d in the input galrinia_EntityArray. The size of the galrinia_LineGeometry2dArray will be the same as the input array if the narrow call succeded. onlyAllowLineGeometry2ds = false ==> An exception will not be thrown if there are entity types other than galrinia_LineGeometry2d in the input galrinia_EntityArray. The size of the galrinia_LineGeometry2dArray will be less or equal than the input array.")]
		LineGeometry2d[] narrowEntityArray(Entity[] entities);

		/// <summary>
		/// navigationData uses the same Line2dAnnotationCoordinates type that
		/// ILineGeometry2d.getAnnotations returns, carrying x/y, trace number, CDP and shot point
		/// for each position.
		/// </summary>
		[Description("Create a new LineGeometry2d in the data store. \n@param session the session the object is to be associated with. \n@param parent identifies the containing 2D survey \n@param name of the seismic geometry (2D line name) \n@param navigationData identifies all the geometry of the 2D line. \n@return the newly created LineGeometry2d object \n@throws Exception arguments could not be used to create the LineGeometry2d.")]
		LineGeometry2d createLineGeometry2d(Session session,	LineGeometry2dSet parent,	string name,	Line2dAnnotationCoordinates navigationData);
	}

	#endregion
}
