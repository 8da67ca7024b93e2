/*
 * Declares class-level operations for 2D post-stack datasets: reporting the type, finding the
 * datasets in a project, narrowing generic entities, and creation. Creation needs an existing
 * LineGeometry2d as its parent, so the set and the line come first, through
 * ILineGeometry2dSetClass and ILineGeometry2dClass. The startPosition and endPosition passed at
 * creation mark the trace extent that IPostStack2d later reports through getMinTracePosition and
 * getMaxTracePosition.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPostStack2dClass

	public interface IPostStack2dClass
	{
		[Description("Returns the PostStack2d's repository id.\n@returns The PostStack2d's repository id.")]
		string getRepositoryId();

		[Description("Returns the PostStack2d's entity type (used when querying for entity objects)\n@returns The PostStack2d's entity type.")]
		string getEntityType();

		/// <summary>
		/// A project with no datasets gives a zero-length array, so callers can loop over the
		/// result without checking for null.
		/// </summary>
		[Description("Return a list of all the PostStack2d objects associated with the given Project object. An empty array (size = 0)  will be returned if there are none associated with the given Project. \n@param project the provided project.")]
		PostStack2d[] getPostStack2dsInProject(Project aProject);

		/// <summary>
		/// A narrow that fails without an exception returns an object whose isNil() is true, so
		/// check that before using the result.
		/// </summary>
		[Description("Narrow an Entity object to an PostStack2d object. \n@param entity the entity to be narrowed to an PostStack2d object. \n@param onlyAllowPostStack2d a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an PostStack2d object. For example: onlyAllowPostStack2d = true ==> An exception will be thrown if the entity can't be narrowed to an PostStack2d object. onlyAllowPostStack2d = false ==> An exception will not be thrown if the entity can't be narrowed to an PostStack2d object. A non-initialized PostStack2d object (i.e. isNil() = true) will be received.")]
		PostStack2d narrowEntity(Entity entity);

		/// <summary>
		/// When other types are mixed into the input, the result can be shorter, so an index into
		/// the returned array need not point at the same entity as that index in the input.
		/// </summary>
		[Description("Narrow an EntityArray object to an PostStack2dArray object. \n@param entityArray the entity array to be narrowed to an PostStack2dArray object. \n@param onlyAllowPostStack2ds a flag, telling if the user wants an exception to be thrown or not when entity types other than PostStack2d exist in the EntityArray to be narrowed. For example: onlyAllowPostStack2ds = true ==> An exception will be thrown if there are entity types other than PostStack2d in the input EntityArray. The size of the PostStack2dArray will be the same as the input array if the narrow call succeded. onlyAllowPostStack2ds = false ==> An exception will not be thrown if there are entity types other than PostStack2d in the input EntityArray. The size of the PostStack2dArray will be less or equal than the input array.")]
		PostStack2d[] narrowEntityArray(Entity[] entities);

		/// <summary>
		/// Worked sizing: firstZ 0, lastZ 4000 and deltaZ 4 in ms give (4000 - 0) / 4 + 1 = 1001
		/// samples per trace. With startPosition 100 and endPosition 900, the dataset spans 801
		/// positions, both inside the parent's 0 to getNumPositions()-1. The positions are uint and
		/// start must be below end, so the span cannot be reversed the way getAnnotations allows. A
		/// compressionFactor of 0.5 sits halfway between no compression and maximum compression.
		/// </summary>
		[Description("Responsible for creating a new PostStack2d seismic dataset.  Some of these input arguments might be ignored due to vendor devkit limitations. \n@param session owner of the object for lifecycle management \n@param parent the 2D line that will contain the new PostStack2d \n@param name name to be used when creating the new PostStack2d \n@param sampleKind seismic data description  \n@param sampleUnit seismic data unit-of-measurement (nothing to do with the Z units) \n@param storageDataType format of the sample data (e.g. byte, short, long, float) \n@param numBitsPrecision specifies the number of bits to use for the dataType. Refer to comments in the SeismicDataset class for more details. \n@param startPosition identifies the starting position along the LineGeometry2d where seismic bulk data can be written.  This represents the minimum actual data extent for the seismic dataset. It will be an error if trying to write traces before this position.  startPosition must be less than endPosition. \n@param endPosition identifies the ending position along the LineGeometry2d where seismic bulk data can be written.  This represents the maximum actual data extent for the seismic dataset.  It will be an error if trying to write traces beyond this position.  startPosition must be less than endPosition. \n@param firstZ the starting Z value, specified in unitsZ \n@param lastZ the ending Z value, specified in unitsZ \n@param deltaZ the sampling interval along the Z-axis, specified in unitsZ.       The total number of samples for each trace along the Z-axis is calculated by the following:       ((lastZ - firstZ) / deltaZ) + 1 \n@param unitsZ identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m) \n@param compressionFactor percentage between zero and one; zero indicates no compression, one indicates maximum compression \n@return the newly created PostStack2d object \n@throws Exception if invalid input arguments or the PostStack2d cannot be created.")]
		PostStack2d createPostStack2d(Session session,	LineGeometry2d parent,	string name,	string sampleKind,	Unit sampleUnit,	DataType storageDataType,	ushort numBitsPrecision,	uint startPosition,	uint endPosition,	float firstZ,	float lastZ,	float deltaZ,	Unit unitsZ,	float compressionFactor);
	}

	#endregion
}
