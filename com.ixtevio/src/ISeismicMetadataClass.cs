/*
 * Reports, per project and its store, which inputs are valid when creating seismic objects. That
 * covers name lengths, sample kinds and units, volume storage types and orders, storage formats,
 * compression limits and decimation support. A caller typically calls postStack3dStorageTypes
 * first and then passes one of its results as organization to the other PostStack3d queries. The
 * PostStack2d queries take only the project. Zero or empty results mean the limit or list is
 * unknown, so the caller should skip the matching check instead of treating it as zero.
 */
#pragma warning disable 1591
namespace com.ixtevio {
  using System.ComponentModel;
  using System.Runtime.InteropServices;

  [System.ComponentModel.Description("This class contains many methods for retrieving seismic metadata. The primary function is to allow client applications to retrieve information that describes what can be used as valid input arguments when creating seismic entities (e.g. PostStack2d, PostStack3d, SeismicGeometry3d, LineGeometry2d, LineGeometry2dSet, etc.).")]
  public interface ISeismicMetadataClass {
    /// <summary>
    /// A result of 0 means unknown. A check such as name.Length &gt; max would reject every name,
    /// so it should apply only when max is above 0.
    /// </summary>
    [System.ComponentModel.Description("Return the maximum length of the SeismicGeometry3d and LineGeometry2d name. If zero is returned, this indicates the max limit is unknown. \n@param project identifies the store which scopes the return information \n@return maximum number of characters for a survey name")]
    ushort seismicGeometryMaxNameLength(Project project);
    /// <summary>
    /// Also uses 0 for unknown, so apply the same skip as for survey names.
    /// </summary>
    [System.ComponentModel.Description("Return the maximum length of the 2D survey (e.g. LineGeometry2dSet) name. If zero is returned, this indicates the max limit is unknown. \n@param project identifies the store which scopes the return information \n@return maximum number of characters for a survey name")]
    ushort lineGeometry2dSetMaxNameLength(Project project);
    /// <summary>
    /// An empty result means the store ignores sample kind, so any value passes.
    /// </summary>
    [System.ComponentModel.Description("Return the valid sample kind values for PostStack2d and PostStack3d objects. The returned list could be of length zero which indicates the vendor data store does not store this information in which case this field is ignored. \n@param project identifies the store which scopes the return information \n@return array of sample kind values")]
    string[] seismicDatasetSampleKinds(Project project);
    /// <summary>
    /// An empty result means the store ignores sample units.
    /// </summary>
    [System.ComponentModel.Description("Return the valid seismic data unit-of-measurement values for PostStack2d and PostStack3d objects. This is different than the valid Z units.  This indicates the unit of the seismic samples, not the Z axis. The returned list could be of length zero which indicates the vendor data store does not store this information in which case this field is ignored. \n@param project identifies the store which scopes the return information \n@return array of sample units")]
    Unit[] seismicDatasetUnits(Project project);
    /// <summary>
    /// Each value returned is a valid organization argument for the PostStack3d queries that
    /// follow.
    /// </summary>
    [System.ComponentModel.Description("Return all the valid volume storage types that can be created for this project. \n@param project identifies the store which scopes the return information \n@return array of VolumeStorageType enums")]
    SeismicType.VolumeStorageType[] postStack3dStorageTypes(Project project);
    /// <summary>
    /// Uses 0 for an unknown limit; the limit can differ per storage type.
    /// </summary>
    [System.ComponentModel.Description("Return the maximum length of the PostStack3d name that is associated with the volume storage type. If zero is returned, this indicates the max limit is unknown. \n@param project identifies the store which scopes the return information \n@param organization identifies the volume type (e.g. Trace, Slice, Brick) \n@return maximum number of characters for the PostStack3d")]
    ushort postStack3dMaxNameLength(Project project,SeismicType.VolumeStorageType organization);
    /// <summary>
    /// Scoped to one storage type; other types can allow different orders.
    /// </summary>
    [System.ComponentModel.Description("Return all the valid PostStack3d orderings that can be used when creating volumes associated with the volume storage type. \n@param project identifies the store which scopes the return information \n@param organization identifies the volume type (e.g. Trace, Slice, Brick) \n@return array of VolumeStorageOrder enums")]
    SeismicType.VolumeStorageOrder[] postStack3dStorageOrders(Project project,SeismicType.VolumeStorageType organization);
    /// <summary>
    /// The arrays are passed by reference value without ref. An implementation can fill their
    /// elements but cannot replace them or change their length, so the caller must supply arrays of
    /// usable size. Each index pairs a type with a precision.
    /// </summary>
    [System.ComponentModel.Description("Return all the valid storage data types that can be used when creating volumes associated with the volume storage type. The returned dataType and storagePrecision arrays will be the same length. These represent a table with the first element of dataType being associated with the first element of storagePrecision. Refer to the createPostStack3d method for more details. \n@param project identifies the store which scopes the return information \n@param organization identifies the volume type (e.g. Trace, Slice, Brick) \n@param storageDataType a returned list of storage data types. \n@param numBitsPrecision a returned list of storage precisions. The length of this array will be identical to the storageDataTypes array. The element positions are synchronized to form pairs. For example, (storageDataTypes[0], numBitsPrecision[0]), (storageDataTypes[1], numBitsPrecision[1]), etc.")]
    void postStack3dStorageDataTypes(Project project,SeismicType.VolumeStorageType organization,DataType[] storageDataTypes,ushort[] numBitsPrecision);
    /// <summary>
    /// Compare with ISeismicDataset.getCompressionFactor. A return of 0 means compression is not
    /// supported.
    /// </summary>
    [System.ComponentModel.Description("Return the maximum compression factor for the PostStack3d associated with the volume storage type. A return value of zero indicates the vendor store does not support compression. \n@param project identifies the store which scopes the return information \n@param organization identifies the volume type (e.g. Trace, Slice, Brick) \n@return maximum compression factor")]
    float postStack3dMaxCompressionFactor(Project project,SeismicType.VolumeStorageType organization);
    /// <summary>
    /// The decimation example works out as follows. Inlines 100 to 400 at delta 10 give 300 / 10 +
    /// 1 = 31 lines, and delta 20 gives 16. Crosslines 600 to 800 at delta 5 give 41, and delta 10
    /// gives 21. The result is marshalled as one byte.
    /// </summary>
    [System.ComponentModel.Description("Return boolean that indicates if the store supports creating decimated PostStack3d (e.g. volumes) objects. Decimated volumes mean the volume's grid spacing and the survey's grid spacing are not one-to-one. Decimated volumes cannot store seismic traces at each and every survey Inline/Crossline node. The decimation is regular spaced across both the Inline and Crossline axis but the decimation amount does not have to be the same. For example, the survey Inline range could be:  100 -> 400, delta 10 The survey Crossline ragne could be: 600 -> 800, delta 5 A decimated volume's Inline range could be: 100 -> 400, delta 20 and the Crossline range could be: 600 -> 800, delta 10 \n@return boolean that indicates if the store supports creating decimated volumes")]
    [return: MarshalAs(UnmanagedType.U1)]bool postStack3dDecimation(Project project,SeismicType.VolumeStorageType organization);
    /// <summary>
    /// The 2D counterpart of postStack3dMaxNameLength, with no storage type argument.
    /// </summary>
    [System.ComponentModel.Description("Return the maximum length of the PostStack2d name. If zero is returned, this indicates the max limit is unknown. \n@param project identifies the store which scopes the return information \n@return maximum number of characters for the PostStack2d")]
    ushort postStack2dMaxNameLength(Project project);
    /// <summary>
    /// Same pairing and caller-allocated arrays as postStack3dStorageDataTypes, but with no storage
    /// type argument.
    /// </summary>
    [System.ComponentModel.Description("Return all the valid storage data types that can be used when creating PostStack2d objects for the requested project. The returned dataType and storagePrecision arrays will be the same length. These represent a table with the first element of dataType being associated with the first element of storagePrecision. Refer to the createPostStack3d method for more details. \n@param project identifies the store which scopes the return information \n@param storageDataType a returned list of storage data types. \n@param numBitsPrecision a returned list of storage precisions. The length of this array will be identical to the storageDataTypes array. The element positions are synchronized to form pairs. For example, (storageDataTypes[0], numBitsPrecision[0]), (storageDataTypes[1], numBitsPrecision[1]), etc.")]
    void postStack2dStorageDataTypes(Project project,DataType[] storageDataTypes,ushort[] numBitsPrecision);
    /// <summary>
    /// A return of 0 means compression is not supported.
    /// </summary>
    [System.ComponentModel.Description("Return the maximum compression factor for the PostStack2d. A return value of zero indicates the vendor store does not support compression. \n@param project identifies the store which scopes the return information \n@return maximum compression factor")]
    float postStack2dMaxCompressionFactor(Project project);
    /// <summary>
    /// The one-byte result says whether a PostStack2d may skip LineGeometry2d nodes.
    /// </summary>
    [System.ComponentModel.Description("Return boolean that indicates if the store supports creating decimated PostStack2d objects. Decimation mean the PostStack2d spacing and the LineGeometry2d's spacing are not one-to-one. Decimated PostStack2ds cannot store seismic traces at each and every LineGeometry2d node. \n@return boolean that indicates if the store supports creating decimated PostStack2d objects")]
    [return: MarshalAs(UnmanagedType.U1)]bool postStack2dDecimation(Project project);
  }
}
#pragma warning restore 1591
