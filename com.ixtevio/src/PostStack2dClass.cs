/*
 * Exposes the static PostStack2d operations for 2D post-stack seismic datasets as virtual instance
 * methods behind IPostStack2dClass. These operations list a project's datasets, narrow entities to
 * PostStack2d, and create a dataset on a 2D line. Each method forwards to the static of the same
 * name and returns its result unchanged, so validation and errors belong to those statics.
 * Creating a dataset needs an existing LineGeometry2d as parent, which itself has to be created
 * under a LineGeometry2dSet.
 */
using System;

namespace com.ixtevio
{
	/// <summary> 
	/// Accessor for the 2D seismic dataset (PostStack2d) class
	/// </summary> 
	public partial class PostStack2dClass : IPostStack2dClass
	{
		[System.ComponentModel.Description("Return a list of all the PostStack2d objects associated with the given Project object. " +
		"An empty array (size = 0)  will be returned if there are none associated with the given Project. " +
		"\n@param project the provided project.")]
		public virtual PostStack2d[] getPostStack2dsInProject(Project aProject)
		{
			// The reference from the static is returned directly, with no filtering for aProject.
			return PostStack2d.getPostStack2dsInProject(aProject);
		}
				
		[System.ComponentModel.Description("Narrow an Entity object to an PostStack2d object. " +
		"\n@param entity the entity to be narrowed to an PostStack2d object. " +
		"\n@param onlyAllowPostStack2d a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an PostStack2d object. For example: " +
		"onlyAllowPostStack2d = true ==> An exception will be thrown if the entity can't be narrowed to an PostStack2d object. " +
		"onlyAllowPostStack2d = false ==> An exception will not be thrown if the entity can't be narrowed to an PostStack2d object. A non-initialized PostStack2d object (i.e. isNil() = true) will be received.")] 
		public virtual PostStack2d narrowEntity(Entity entity) 
		{
			// How an entity that is not a PostStack2d is handled is decided entirely by the
			// static.
			return PostStack2d.narrowEntity(entity);
		}
		
		[System.ComponentModel.Description("Narrow an EntityArray object to an PostStack2dArray object. " +
		"\n@param entityArray the entity array to be narrowed to an PostStack2dArray object. " +
		"\n@param onlyAllowPostStack2ds a flag, telling if the user wants an exception to be thrown or not when entity types other than PostStack2d exist in the EntityArray to be narrowed. For example: " +
		"onlyAllowPostStack2ds = true ==> An exception will be thrown if there are entity types other than PostStack2d in the input EntityArray. The size of the PostStack2dArray will be the same as the input array if the narrow call succeded. " +
		"onlyAllowPostStack2ds = false ==> An exception will not be thrown if there are entity types other than PostStack2d in the input EntityArray. The size of the PostStack2dArray will be less or equal than the input array.")]
		public virtual PostStack2d[] narrowEntityArray(Entity[] entities)
		{
			// The result length can differ from entities, so results cannot be paired with inputs
			// by index.
			return PostStack2d.narrowEntityArray(entities);
		}

		[System.ComponentModel.Description("Responsible for creating a new PostStack2d seismic dataset.  " +
		"Some of these input arguments might be ignored due to vendor devkit limitations. " +
		"\n@param session owner of the object for lifecycle management " +
		"\n@param parent the 2D line that will contain the new PostStack2d "+
		"\n@param name name to be used when creating the new PostStack2d "+
		"\n@param sampleKind seismic data description  "+
		"\n@param sampleUnit seismic data unit-of-measurement (nothing to do with the Z units) "+
		"\n@param storageDataType format of the sample data (e.g. byte, short, long, float) "+
		"\n@param numBitsPrecision specifies the number of bits to use for the dataType. Refer to comments in the SeismicDataset class for more details. "+
		"\n@param startPosition identifies the starting position along the LineGeometry2d where seismic bulk data can be written.  This represents the minimum actual data extent for the seismic dataset. It will be an error if trying to write traces before this position.  startPosition must be less than endPosition. "+
		"\n@param endPosition identifies the ending position along the LineGeometry2d where seismic bulk data can be written.  This represents the maximum actual data extent for the seismic dataset.  It will be an error if trying to write traces beyond this position.  startPosition must be less than endPosition. "+
		"\n@param firstZ the starting Z value, specified in unitsZ "+
		"\n@param lastZ the ending Z value, specified in unitsZ "+
		"\n@param deltaZ the sampling interval along the Z-axis, specified in unitsZ.       " +
		"The total number of samples for each trace along the Z-axis is calculated by the following:       " +
		"((lastZ - firstZ) / deltaZ) + 1 "+
		"\n@param unitsZ identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m) "+
		"\n@param compressionFactor percentage between zero and one; zero indicates no compression, one indicates maximum compression " +
		"\n@return the newly created PostStack2d object " +
		"\n@throws Exception if invalid input arguments or the PostStack2d cannot be created.")]
		public virtual PostStack2d createPostStack2d(Session session, LineGeometry2d parent, string name, string sampleKind, Unit sampleUnit, DataType storageDataType, ushort numBitsPrecision, uint startPosition, uint endPosition, float firstZ, float lastZ, float deltaZ, Unit unitsZ, float compressionFactor)
		{
			// All fourteen arguments go to the static in the same order, without conversion. The
			// sample count per trace is ((lastZ - firstZ) / deltaZ) + 1; for example, firstZ 0,
			// lastZ 2000 and deltaZ 4 in milliseconds give 2000 / 4 + 1 = 501 samples.
			// startPosition must stay below endPosition, traces can be written only between the
			// two, and compressionFactor runs from 0 (none) to 1 (maximum).
			return PostStack2d.createPostStack2d(session, parent, name, sampleKind, sampleUnit, storageDataType, numBitsPrecision, startPosition, endPosition, firstZ, lastZ, deltaZ, unitsZ, compressionFactor);
		}

	}
}
