/*
 * Describes the read side of a post-stack seismic dataset, plus one writer for its comments. A
 * caller usually checks isNil first and then reads identity, vertical-axis, sample-format and
 * amplitude information. getSeismicGeometry links the dataset to its survey, and
 * ISeismicGeometry.getSeismicDatasets walks that link in the opposite direction. The vertical
 * members work together: getDomainType decides which units getZRange will accept, and getZUnit is
 * the default when none is given. Valid sample kinds and units come from ISeismicMetadataClass.
 */
#pragma warning disable 1591
namespace com.ixtevio {
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  /// <summary>
  /// Extends IEntity, so a dataset can be passed anywhere an IEntity is expected.
  /// ISeismicDatasetClass.narrowEntity converts a generic Entity back into this type.
  /// </summary>
  [System.ComponentModel.Description("Contains the common attributes for PostStack2d and PostStack3d seismic datasets. A SeismicDataset is associated to one and only one SeismicGeometry object.")]
  public interface ISeismicDataset : IEntity {
    /// <summary>
    /// The result is marshalled as one byte instead of the four-byte default for bool. The byte
    /// reads as false only when it is zero. Calling the other members is meaningful only once this
    /// reports false.
    /// </summary>
    [System.ComponentModel.Description("Returns true if the remote object has not been initialized.\n@Returns true if the remote object has not been initialized.")]
    [return: MarshalAs(UnmanagedType.U1)]bool isNil();
    /// <summary>
    /// This names the dataset itself; the survey it belongs to is named by
    /// getSeismicGeometry().getName().
    /// </summary>
    [System.ComponentModel.Description("Return the name associated with the seismic dataset (e.g. PostStack2d or PostStack3d).@Returns the dataset name ")]
    string getDatasetName();
    /// <summary>
    /// The reference string says what the datum is measured from. For example, with 'Mean Sea
    /// Level' here, getSeismicElevationDatum gives the height of time zero relative to sea level.
    /// </summary>
    [System.ComponentModel.Description("Returns the reference point for the seismic elevation datum. Some possible values are 'Mean Sea Level', 'Ocean Floor', etc.  @Returns A string indicating the elevation reference. ")]
    string getSeismicElevationReference();
    /// <summary>
    /// Returned as a FloatQuantity, so the value carries its own unit and is read together with
    /// getSeismicElevationReference.
    /// </summary>
    [System.ComponentModel.Description(" Returns the elevation datum giving meaning to time = zero for the SeismicDataset. This datum is used when displaying well data at the proper elevation with respect to the seismic data. \n@Returns a dataQuantity representing the elevation datum ")]
    FloatQuantity getSeismicElevationDatum();
    /// <summary>
    /// Each dataset has exactly one geometry, so several datasets from the same survey return the
    /// same survey here.
    /// </summary>
    [System.ComponentModel.Description(" Returns the SeismicGeometry object which describes the physical  location and layout of the seismic data contained in the dataset.\n @Returns the SeismicGeometry ")]
    SeismicGeometry getSeismicGeometry();
    /// <summary>
    /// Behaves as the overload below with a null unit. When the three values describe even
    /// sampling, (max − min) / delta + 1 gives a sample count. For example, 0 to 4000 ms at 4 ms
    /// gives 4000 / 4 + 1 = 1001, a figure to compare with getNumSamplesPerTrace.
    /// </summary>
    [System.ComponentModel.Description(" Get the minimum, maximum, and delta Z (time/depth) values for the seismic dataset. The deltaZ is the sampling rate.  Values returned are referenced to the datasets native Z units.These values are the same for all traces in the dataset.\n &param minZ output argument containing the seismic dataset's start Z value &param maxZ output argument containing the seismic dataset's last  Z value &param deltaZ output argument containing the seismic dataset's sampling rate @returns minimum, maximum, and delta Z values @throws galrinia_UserException if invalid zUnit (e.g. passed in a depth unit but the seismic dataset is in the TIME domain). ")]
    NumericRange getZRange();
    /// <summary>
    /// Passing the unit from getZUnit is equivalent to passing null. A unit from the other vertical
    /// domain, as reported by getDomainType, is rejected.
    /// </summary>
    [System.ComponentModel.Description(" Get the minimum, maximum, and delta Z (time/depth) values for the seismic dataset. The deltaZ is the sampling rate. These values are the same for all traces in the dataset.\n &param minZ output argument containing the seismic dataset's start Z value &param maxZ output argument containing the seismic dataset's last  Z value &param deltaZ output argument containing the seismic dataset's sampling rate @param zUnit input argument indicating the unit-of-measurement. If zUnit is  'null' it will default to the dataset's native Z unit as returned by the getZUnit() method. @returns minimum, maximum, and delta Z values @throws galrinia_UserException if invalid zUnit (e.g. passed in a depth unit but the seismic dataset is in the TIME domain). ")]
    NumericRange getZRange(Unit zUnit);
    /// <summary>
    /// This is the unit the parameterless getZRange reports in, and the null default of its
    /// overload.
    /// </summary>
    [System.ComponentModel.Description("Return the native vertical measurement unit for the seismic dataset. @Returns native vertical unit ")]
    Unit getZUnit();
    /// <summary>
    /// Returned as uint, so the count cannot exceed 4,294,967,295. For a 3D volume of 500 inlines
    /// by 800 crosslines, the count is 500 × 800 = 400,000.
    /// </summary>
    [System.ComponentModel.Description("Returns the number of traces in the dataset: For PostStack3d, it's (numInlines * numXlines), while the definition of a trace is independent of the volume's storage organization (i.e. TRACE, SLICE, BRICK). It is related to the how the seismic was acquired which is in the vertical orientation. For PostStack2d, it's the number of traces contained in the dataset. @Returns the number of seismic traces ")]
    uint getNumTraces();
    /// <summary>
    /// Every trace has this many samples, since the Z range is shared by all traces. Total samples
    /// are therefore getNumTraces() × this value.
    /// </summary>
    [System.ComponentModel.Description("Returns the number of samples per trace in the dataset. The definition of a trace is independent of the volume's storage organization (i.e. TRACE, SLICE, BRICK). It is related to the how the seismic was acquired which is in the vertical orientation. @Returns the number of samples per trace along the Z axis ")]
    uint getNumSamplesPerTrace();
    /// <summary>
    /// Sample values are returned in this type when an accessor is created without a type. It can
    /// differ from getStorageDataType, which describes bytes on disk.
    /// </summary>
    [System.ComponentModel.Description("Identifies the default data type of how the seismic data will be returned to the client application.  This will be the data type of the returned samples if the seismic accessor is created without specifying a data type. @Returns the default data type of the seismic samples ")]
    DataType getSampleDataType();
    /// <summary>
    /// Gives only half of a storage format: FLOAT_TYPE alone covers 8-, 16- and 32-bit floats. The
    /// width must be read from getStorageDataNumBitsPrecision.
    /// </summary>
    [System.ComponentModel.Description("Identifies the data type of how the seismic data is physically stored on disk. This is important when making decisions for copying data to a new seismic dataset. The returned value can be different than getSampleDataType(). For example, some vendors support creating BYTE datasets but due to internal seismic scaling processing only support retrieving the data as FLOAT data. The following table reflects the common data type formats: \n<ul> <li> 8-bit signed integer: DataType = BYTE_TYPE,  numBitsPrecision = 8 <li>16-bit signed integer: DataType = SHORT_TYPE, numBitsPrecision = 16 <li>32-bit signed integer: DataType = LONG_TYPE,  numBitsPrecision = 32 <li> 8-bit float: DataType = FLOAT_TYPE, numBitsPrecision = 8 <li>16-bit float: DataType = FLOAT_TYPE, numBitsPrecision = 16 <li>32-bit float: DataType = FLOAT_TYPE, numBitsPrecision = 32 </ul> @param numBitsPrecision output argument that indicates the data type precision. @Return the storage data type of the seismic samples ")]
    DataType getStorageDataType();
    /// <summary>
    /// Paired with getStorageDataType to pick one row of the format table. For example, FLOAT_TYPE
    /// with 16 means 16-bit float and SHORT_TYPE with 16 means 16-bit signed integer.
    /// </summary>
    [System.ComponentModel.Description("Identifies the data type of how the seismic data is physically stored on disk. This is important when making decisions for copying data to a new seismic dataset. The returned value can be different than getSampleDataType(). For example, some vendors support creating BYTE datasets but due to internal seismic scaling processing only support retrieving the data as FLOAT data. The following table reflects the common data type formats: \n<ul> <li> 8-bit signed integer: DataType = BYTE_TYPE,  numBitsPrecision = 8 <li>16-bit signed integer: DataType = SHORT_TYPE, numBitsPrecision = 16 <li>32-bit signed integer: DataType = LONG_TYPE,  numBitsPrecision = 32 <li> 8-bit float: DataType = FLOAT_TYPE, numBitsPrecision = 8 <li>16-bit float: DataType = FLOAT_TYPE, numBitsPrecision = 16 <li>32-bit float: DataType = FLOAT_TYPE, numBitsPrecision = 32 </ul> @param numBitsPrecision output argument that indicates the data type precision. @Return the storage data type of the seismic samples ")]
    ushort getStorageDataNumBitsPrecision();
    /// <summary>
    /// A fraction rather than a percent. For example, 0.75 means three-quarters compression and 0
    /// means the data is uncompressed. ISeismicMetadataClass gives the largest value a store
    /// allows.
    /// </summary>
    [System.ComponentModel.Description("Indicates if the seismic data is physically stored on disk in a compressed format. The compression factor is a percentage (value between zero and one) that represents the amount of compression. A value of zero indicates no compression; a value of one indicates maximum compression. @Return the data type of the samples ")]
    float getCompressionFactor();
    /// <summary>
    /// The value is one of the strings a store lists through
    /// ISeismicMetadataClass.seismicDatasetSampleKinds when that list is not empty.
    /// </summary>
    [System.ComponentModel.Description("Returns a description of the seismic 'bulk' data representation, such as 'SEISMIC AMPLITUDE'. @Return the kind of samples contained in the dataset. ")]
    string getSampleKind();
    /// <summary>
    /// May be an estimate from a sample of traces. When an exact bound matters, getStatistics with
    /// samplingPercent 1 reads all the data instead.
    /// </summary>
    [System.ComponentModel.Description("Returns the amplitude range minimum of the traces  in the data set. Minimum and maximum values are useful for scaling the data when doing seismic visualization. In some cases, the returned values might not truly reflect the actual values that are stored on disk. Some vendor databases do not keep track of the actual min/max values and the only way to know the real min/max values is to read every trace and sample contained in the dataset which is not feasible. In these cases, IxteVio will read a representative set of traces (typically 5% of the total data) and return a best-guess approximation of the min/max values. If your application must know the true min/max values then you should use the getStatistics() method and specify your own samplingPercent for more accurate results. \n@Return the minimum amplitude range ")]
    float getSampleMin();
    /// <summary>
    /// Shares the estimate caveat of getSampleMin. Both are floats whatever the storage type, so
    /// they can scale any sample type for display.
    /// </summary>
    [System.ComponentModel.Description("Returns the maximum amplitude range of the traces  in the data set. Minimum and maximum values are useful for scaling the data when doing seismic visualization. In some cases, the returned values might not truly reflect the actual values that are stored on disk. Some vendor databases do not keep track of the actual min/max values and the only way to know the real min/max values is to read every trace and sample contained in the dataset which is not feasible. In these cases, IxteVio will read a representative set of traces (typically 5% of the total data) and return a best-guess approximation of the min/max values. If your application must know the true min/max values then you should use the getStatistics() method and specify your own samplingPercent for more accurate results. \n@Return the maximum amplitude range ")]
    float getSampleMax();
    /// <summary>
    /// Applies to the sample values, not the vertical axis, which uses getZUnit. Valid choices come
    /// from ISeismicMetadataClass.seismicDatasetUnits.
    /// </summary>
    [System.ComponentModel.Description("Returns the seismic 'bulk' data unit-of-measurement. Seismic data is usually unitless but seismic velocity usually has a unit associated with it. This is not the units of the vertical axis. @Return sample unit ")]
    Unit getSampleUnit();
    /// <summary>
    /// Time or depth here decides which units getZRange accepts and whether Z values use a time or
    /// depth measure.
    /// </summary>
    [System.ComponentModel.Description("Indicates if the seismic data is sampled in time or depth. @Return The domain type (time or depth) ")]
    VerticalDomainType getDomainType();
    /// <summary>
    /// samplingPercent is a fraction from 0 to 1: 0.05 reads about 5 percent of the data, while 5
    /// falls outside the documented range. With 0, only stored or trace-free statistics come back.
    /// The call blocks until finished, so large datasets at high fractions can take a long time.
    /// </summary>
    [System.ComponentModel.Description("Calculate the specified statistics and return the results. The calculation of statistics could take a long time depending on the size of the seismic dataset and the desired samplingPercent.  This method waits until the statistics are generated before it returns control back to the client application.\n If the statistics have already been calculated and the seismic data has not changed then the statistics can be returned quickly. However, if the previous statistics were calculated with a lower samplingPercent than what you have requested then the statistics will be regenerated. The histogram number of bins is fixed at 256 which cannot be changed. \n@param statisticNames identifies which statistics are calculated and returned.   The valid strings are found in the galrinia_Statistic class. @param samplingPercent controls how much seismic data is read when    calculating the statistics.  Valid numbers are between 0 and 1 with 0    indicating 0% and 1 indicating 100%.  If 0 is specified then it will only    return statistics that have been previously calculated or any statistics    than can be returned without having to read any seismic traces.    The higher this number is the longer it will take since more data    must be read from disk. @Return collection of requested statistics @throws galrinia_UserException if statisticNames are invalid or statistics cannot be returned ")]
    Statistic[] getStatistics(string[] statisticNames, float samplingPercent);
    /// <summary>
    /// Reads the text most recently stored with setComments, or whatever the store already held.
    /// </summary>
    [System.ComponentModel.Description("Return the comments associated with this seismic dataset. @Return survey comments ")]
    string getComments();
    /// <summary>
    /// The value replaces any existing comments rather than appending to them. A store that cannot
    /// save comments reports that as an exception.
    /// </summary>
    [System.ComponentModel.Description("Set the comments associated for this seismic dataset. Not all stores can save comments. This will replace the existing comments if any. @param comments the new comments @throws galrinia_UserException if comments can't be saved ")]
    void setComments(string newComments);
  }
}
#pragma warning restore 1591
