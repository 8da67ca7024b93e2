namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>
    /// Factory for creating new BrickVolumes. This interface can also be used to find previously
    /// created Volumes in a project.
    /// </summary> 
    [Description("Provides methods pertaining to the BrickVolume class.")]
    public interface IBrickVolumeClass
    {
        /// <summary>
        /// Returns the BrickVolume's repository id.
        /// @returns The BrickVolume's repository id.
        /// </summary>
        [Description("Returns the BrickVolume's repository id.\n@returns The BrickVolume's repository id.")]
        string getRepositoryId();

        /// <summary>
        /// Returns the BrickVolume's entity type (used when querying for entity objects)
        /// @returns The BrickVolume's entity type.
        /// </summary>
        [Description("Returns the BrickVolume's entity type (used when querying for entity objects)\n@returns The BrickVolume's entity type.")]
        string getEntityType();

        /// <summary>
        /// Return a list of all the BrickVolume objects associated with the given Project object.
        /// An empty array (size = 0)  will be returned if there are no BrickVolume associated with the given galrinia_Project.
        /// @param project the project.@returns The list of BrickVolumes associated with the given Project.
        /// </summary>
        [Description("Return a list of all the BrickVolume objects associated with the given Project object.\nAn empty array (size = 0)  will be returned if there are no BrickVolume associated with the given galrinia_Project.\n@param project the project.@returns The list of Wells associated with the given Project.")]
        BrickVolume[] getBrickVolumesInProject(Project aProject);
      
        /// <summary>
        /// Narrows an Entity object to an BrickVolume object.
        /// @param entity the entity to be narrowed to an BrickVolume object.
        /// </summary>
        [Description("Narrows an Entity object to an BrickVolume object.\n@param entity the entity to be narrowed to an BrickVolume object.")]
        BrickVolume narrowEntity(Entity entity);

        /// <summary>
        /// Narrows an EntityArray object to an array of BrickVolume objects.
        /// @param entities the entity array to be narrowed to an array of BrickVolume objects.
        /// </summary>
        [Description("Narrows an EntityArray object to an array of BrickVolume objects.\n@param entities the entity array to be narrowed to an array of BrickVolume objects.")]
        BrickVolume[] narrowEntityArray(Entity[] entities);
        
        /// <summary>
        /// Creates a new BrickVolume seismic data cube.  Some of these input arguments might be ignored due to vendor devkit limitations. 
        /// @param session owner of the object for lifecycle management 
        /// @param parent the 3D survey that will contain the new PostStack3d 
        /// @param name name to be used when creating the new PostStack3d 
        /// @param sampleKind seismic data description (e.g. "SeismicAmplitude") 
        /// @param sampleUnit seismic data unit-of-measurement (nothing to do with the Z units) 
        /// @param storageDataType format of the sample data (e.g. byte, short, long, float) 
        /// @param numBitsPrecision specifies the number of bits to use for the dataType.
        ///    Refer to the galrinia_SeismicDataset class for more details. 
        /// @param startInline indicates where volume is located within the 3D survey 
        /// @param endInline indicates where volume is located within the 3D survey 
        /// @param deltaInline indicates the trace decimation with respect to the 3D survey grid 
        /// @param startXline indicates where volume is located within the 3D survey 
        /// @param endXline indicates where volume is located within the 3D survey 
        /// @param deltaXline indicates the trace decimation with respect to the 3D survey grid 
        /// @param firstZ the starting value along the Z-axis, specified in unitsZ 
        /// @param lastZ the ending value along the Z-axis, specified in unitsZ 
        /// @param deltaZ the sampling interval along the Z-axis, specified in unitsZ 
        ///     The total number of samples for each trace along the Z-axis is calculated by the following:
        ///     ((lastZ - firstZ) / deltaZ) + 1 
        /// @param unitsZ identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m) 
        /// @param numInlinesPerBrick number of samples for each brick (subcube) along the Inline axis 
        /// @param numXlinesPerBrick number of samples for each brick (subcube) along the Crossline axis 
        /// @param numZPerBrick number of samples for each brick (subcube) along the Z axis 
        /// @param compressionFactor percentage between zero and one; zero indicates no compression, one indicates maximum compression 
        /// @return the newly created BrickVolume object 
        /// @throws galrinia_UserException if invalid input arguments or the volume could not be created
        /// </summary>
        [Description("Creates a new BrickVolume seismic data cube.  Some of these input arguments might be ignored due to vendor devkit limitations.\n" +
        "@param session owner of the object for lifecycle management @param parent the 3D survey that will contain the new PostStack3d @param name name to be used when creating the new PostStack3d @param sampleKind seismic data description (e.g. \"SeismicAmplitude\") @param sampleUnit seismic data unit-of-measurement (nothing to do with the Z units) @param storageDataType format of the sample data (e.g. byte, short, long, float) @param numBitsPrecision specifies the number of bits to use for the dataType. Refer to the galrinia_SeismicDataset class for more details. @param startInline indicates where volume is located within the 3D survey @param endInline indicates where volume is located within the 3D survey @param deltaInline indicates the trace decimation with respect to the 3D survey grid @param startXline indicates where volume is located within the 3D survey @param endXline indicates where volume is located within the 3D survey @param deltaXline indicates the trace decimation with respect to the 3D survey grid @param firstZ the starting value along the Z-axis, specified in unitsZ @param lastZ the ending value along the Z-axis, specified in unitsZ @param deltaZ the sampling interval along the Z-axis, specified in unitsZ      The total number of samples for each trace along the Z-axis is calculated by the following:      ((lastZ - firstZ) / deltaZ) + 1 @param unitsZ identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m) @param numInlinesPerBrick number of samples for each brick (subcube) along the Inline axis @param numXlinesPerBrick number of samples for each brick (subcube) along the Crossline axis @param numZPerBrick number of samples for each brick (subcube) along the Z axis @param compressionFactor percentage between zero and one; zero indicates no compression, one indicates maximum compression @return the newly created BrickVolume object @throws galrinia_UserException if invalid input arguments or the volume could not be created")]
            BrickVolume createBrickVolume(Session session, SeismicGeometry3d parent,
            string name, string sampleKind, Unit sampleUnit,
            DataType storageDataType, short numBitsPrecision,
            float startInline, float endInline, float deltaInline,
            float startXline, float endXline, float deltaXline,
            float firstZ, float lastZ, float deltaZ, Unit unitsZ,
            int numInlinesPerBrick, int numXlinesPerBrick, int numZPerBrick,
            float compressionFactor);
    }

}
