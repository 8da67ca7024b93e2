/*
 * Declares the contract for one well log trace: descriptive metadata as getter and setter pairs,
 * queries over index extents and bulk trace data, and operations that write or clear the bulk
 * values. The queries that take an IndexKind, which selects depth or time indexing, each come as a
 * pair: one overload takes a Unit first, and the other has the WithDefaultUnit suffix and omits
 * that parameter. Bulk data goes in and out as TraceData, so a result from getTraceData has the
 * type that setTraceData and addNValues accept. The interface extends IEntity and redeclares
 * isNil, getProject and getBore with new.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  /// <summary>
  /// The interface-level description states the depth-to-time rule once. The member descriptions
  /// below rely on it when they mention time index kinds and the well velocity object. All these
  /// texts are DescriptionAttribute values, which are runtime metadata that reflection or
  /// TypeDescriptor can read, not compiler XML documentation.
  /// </summary>
  [Description("Contains the amplitudes(trace) and index(index) data for a digital well log trace.\nMethods " +
               "that return index values in time use a well velocity object to convert the depths to times. The " +
               "times returned are referenced to the well velocity object's datum.")]
  public interface IWellLogTrace : IEntity
  {
    /// <summary>
    /// MarshalAs U1 sends the returned bool across the interop boundary as a single byte. The
    /// runtime default for bool is wider, so removing the attribute would change the native
    /// signature this member must match.
    /// </summary>
    [Description("Returns true if the remote object has not been initialized.")]
    [return: MarshalAs(UnmanagedType.U1)]
    new bool isNil();

    /// <summary>
    /// Because this is declared with new, code holding an IWellLogTrace binds to this getProject
    /// and code holding the IEntity view binds to the base declaration. An implementing class can
    /// satisfy both with a single public method of this signature.
    /// </summary>
    [Description("Returns the Project this LogTrace belongs to.\nA non-initialized Project object is returned if " +
                 "IxteVio returns an object reference being nil (for example if the object is referencing a " +
                 "storeless LogTrace).")]
    new Project getProject();

    /// <summary>
    /// Test isNil on the returned WellBore before following it. A storeless trace hands back an
    /// uninitialized object that still has to be checked.
    /// </summary>
    [Description("Returns the WellBore this LogTrace belongs to.\nA non-initialized WellBore object is returned " +
                 "if IxteVio returns \nan object reference being nil (for example if the object is referencing " +
                 "\na storeless LogTrace).")]
    new WellBore getBore();

    /// <summary>
    /// The comment, data source, soft source, kind, name, unit, user, process state and null value
    /// are each exposed as a get and set pair. Each setter returns void, so it can report failure
    /// only by throwing, and callers that must continue past a protected attribute have to catch.
    /// </summary>
    [Description("Returns the general comment about the LogTrace.")]
    string getComment();

    [Description("Sets the general comment about the LogTrace.\nParameters:\n  comment: The (new) comment.\nThrows " +
                 "Exception if couldn't set a comment. (e.g. the attribute has read-only protection set or if the " +
                 "new comment fails validation checks).")]
    void setComment(string comment);

    /// <summary>
    /// This interface declares no setter for the creation date, so it is read-only here. Date is
    /// not a System type even though System is imported.
    /// </summary>
    [Description("Returns the date that the record was created.")]
    Date getCreationDate();

    [Description("Returns the name of person or vendor that supplied the information.")]
    string getDataSource();

    [Description("Sets the name of person or vendor that supplied the information.\nParameters:\n  dataSource: The " +
                 "(new) name of person or vendor that supplied the information.\nThrows Exception if couldn't set " +
                 "the name of person or vendor. (e.g. the attribute has read-only protection set or if the new name " +
                 "of person or vendor fails validation checks).")]
    void setDataSource(string dataSource);

    /// <summary>
    /// The value is returned as a FloatQuantity, so the amplitude carries its unit, unlike
    /// getNullValue. There is no Unit parameter, so a caller cannot ask for a conversion here as
    /// the index queries allow.
    /// </summary>
    [Description("Returns the maximum amplitude value that exists in the trace. The returned value will be " +
                 "returned in the same unit as in IxteVio.")]
    FloatQuantity getMaxTraceValue();

    [Description("Returns the minimum amplitude value that exists in the trace. The returned value will be " +
                 "returned in the same unit as in IxteVio.")]
    FloatQuantity getMinTraceValue();

    /// <summary>
    /// The null value is a bare float with no unit attached. Samples equal to it mark missing data,
    /// so compare raw amplitudes against it before using them in statistics or plots.
    /// </summary>
    [Description("Returns the value used to denote missing, unknown, or null value.")]
    float getNullValue();

    /// <summary>
    /// This takes a plain float, matching the float nullValue argument of both trace factories in
    /// IWellLogTraceClass.
    /// </summary>
    [Description("Sets the value used to denote missing, unknown, or null value.\nParameters:\n  nullValue: The " +
                 "(new) value for the missing, unknown, or null.\nThrows Exception if couldn't set the name of " +
                 "person or vendor. (e.g. the attribute has read-only protection set or if the new name of person " +
                 "or vendor fails validation checks).")]
    void setNullValue(float nullValue);

    /// <summary>
    /// A result above one means several trace values share each index value. Read it together with
    /// getNumSamples when sizing anything that holds the bulk data.
    /// </summary>
    [Description("Returns the number of trace values per index value.")]
    int getNumElements();

    [Description("Returns the number of samples in the trace.")]
    int getNumSamples();

    [Description("Returns the name of application program that created the trace.")]
    string getSoftSource();

    /// <summary>
    /// This setter follows the same set-or-throw contract as setComment.
    /// </summary>
    [Description("Sets the name of application program that created the trace.\nParameters:\n  comment: The " +
                 "(new) name.\nThrows Exception if couldn't set a new name. (e.g. the attribute has read-only  " +
                 "protection set or if the new value fails validation checks).")]
    void setSoftSource(string softSource);

    [Description("Returns the kind of the trace (eg GR, RHOB).")]
    string getTraceKind();

    [Description("Sets the the kind of the trace (eg GR, RHOB).\nParameters:\n  traceKind: The (new) kind of the " +
                 "trace.\nThrows Exception if couldn't set a new kind of the trace. (e.g. the attribute has read-" +
                 "only protection set or if the new value fails validation checks).")]
    void setTraceKind(string traceKind);

    [Description("Returns the name of the trace.")]
    string getTraceName();

    [Description("Sets the name of the trace.\nParameters:\n  traceName: the (new) name of the trace.\nThrows " +
                 "Exception if couldn't set a new name of the trace. (e.g. the attribute has read-only protection " +
                 "set or if the new value fails validation checks).")]
    void setTraceName(string traceName);

    /// <summary>
    /// The process state is a TraceProcessState value, not a free string like getTraceKind, so
    /// setTraceProcess accepts only values of that type.
    /// </summary>
    [Description("Returns the trace process state (Raw, Edited, DepthAjusted, Corrected,...).")]
    TraceProcessState getTraceProcess();

    [Description("Sets the trace process state.\nParameters:\n  traceProcessState: the (new) trace process " +
                 "state.\nThrows Exception if couldn't set the new trace process state. (e.g. the attribute has " +
                 "read-only protection set or if the new value fails validation checks).")]
    void setTraceProcess(TraceProcessState traceProcessState);

    /// <summary>
    /// This unit describes the amplitudes only. Index units are chosen per call through the Unit
    /// and IndexKind arguments of the query methods.
    /// </summary>
    [Description("Returns the unit of measure of the trace values.")]
    Unit getTraceUnit();

    [Description("Sets the unit of measure of the trace values.\nParameters:\n  traceUnit: the (new) unit of " +
                 "measure.\nThrows Exception if couldn't set the new unit of measure. (e.g. the attribute has read-" +
                 "only protection set or if the new value fails validation checks).")]
    void setTraceUnit(Unit traceUnit);

    /// <summary>
    /// The version is read-only through this interface, because no setter is declared for it.
    /// </summary>
    [Description("Returns the trace version.")]
    int getTraceVersion();

    [Description("Returns the user id of user who created this record.")]
    string getUser();

    [Description("Sets the user id of user who created this record.\nParameters:\n  traceUnit: the (new) user " +
                 "id.\nThrows Exception if couldn't set the new user id. (e.g. the attribute has read-only " +
                 "protection set or if the new value fails validation checks).")]
    void setUser(string user);

    /// <summary>
    /// Compare a requested IndexKind with this one to tell whether a query reads the index as
    /// stored or one derived from it. For example, a time kind on a depth-indexed trace needs the
    /// well velocity conversion.
    /// </summary>
    [Description("Returns the native index kind.")]
    IndexKind getNativeIndexKind();

    /// <summary>
    /// This is the counterpart of getIndexInfo without a Unit argument. A single IndexInfo carries
    /// the increment, minimum and maximum together, so this one call gives what getTopIndex and
    /// getBottomIndex return separately plus the step.
    /// </summary>
    [Description("Returns the index increment, minimum and maximum values for the given IndexKind in the default " +
                 "vertical distance unit.\nParameters:\n  kind: The kind of index in which the values will be " +
                 "retrieved.")]
    IndexInfo getIndexInfoWithDefaultUnit(IndexKind kind);

    /// <summary>
    /// Passing null here and calling the default-unit variant can give different numbers for the
    /// same kind. Null keeps the native unit, while the variant converts to the default vertical
    /// distance unit whenever the two differ.
    /// </summary>
    [Description("Returns the index increment, minimum and maximum values for the given IndexKind using the given " +
                 "unit.\nParameters:\n  unit: Requested unit of measure for the output values. If null, the index " +
                 "values will be returned in the native unit of the index or of the well velocity " +
                 "object.\n  kind: The kind of index in which the values will be retrieved.")]
    IndexInfo getIndexInfo(Unit unit, IndexKind kind);

    /// <summary>
    /// Together with getTopIndex, this gives the extent to pass as topIndex and bottomIndex to
    /// getLogTraceByIndexRange, as long as the same unit and kind are used.
    /// </summary>
    [Description("Returns the last index value that exists in the trace for given index kind in the default " +
                 "vertical distance unit.\nIf IxteVio returns the value in another unit a transformation will be " +
                 "done.\nParameters:\n  kind: The kind of index in which the value will be retrieved.")]
    FloatQuantity getBottomIndexWithDefaultUnit(IndexKind indexKind);

    /// <summary>
    /// The parameter order is unit then kind, as in every Unit-taking query in this interface. Here
    /// the kind parameter is named indexKind, whereas the trace data methods call it iKind.
    /// </summary>
    [Description("Returns the last index value that exists in the trace for given index kind in the given unit.\n" +
                 "If IxteVio returns the value in another unit a transformation will be done.\nParameters:\n  " +
                 "unit: Requested unit of measure for the output value. If null, the index value will be returned " +
                 "in the native unit of the index or of the well velocity object.\n  kind: The kind of index in " +
                 "which the value will be retrieved.")]
    FloatQuantity getBottomIndex(Unit unit, IndexKind indexKind);

    [Description("Returns the first index value that exists in the trace for given index kind in the default " +
                 "vertical distance unit.\nIf IxteVio returns the value in another unit a transformation will be " +
                 "done.\nParameters:\n  kind: The kind of index in which the value will be retrieved.")]
    FloatQuantity getTopIndexWithDefaultUnit(IndexKind indexKind);

    /// <summary>
    /// Top is the first index in the trace and bottom is the last. For an index that grows along
    /// the trace, the top value is therefore the smaller of the two.
    /// </summary>
    [Description("Returns the first index value that exists in the trace for given index kind in the given unit.\n" +
                 "If IxteVio returns the value in another unit a transformation will be done.\nParameters:\n  " +
                 "unit: Requested unit of measure for the output value. If null, the index value will be returned " +
                 "in the native unit of the index or of the well velocity object.  kind: The kind of index in " +
                 "which the value will be retrieved.")]
    FloatQuantity getTopIndex(Unit unit, IndexKind indexKind);

    /// <summary>
    /// The kind passed here decides the unit family of the returned index. Switching from a depth
    /// kind to a time kind therefore changes both the values and their unit, not just the scale.
    /// </summary>
    [Description("Returns the trace data for the specified IndexKind. Default unit will be used for the returned trace data:\n" +
          "  kind = GALRINIA_ZMD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZTVD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZSSEA --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZOWT --> default time unit\n" +
          "  kind = GALRINIA_ZTWT --> default time unit\n")]
    TraceData getTraceDataWithDefaultUnit(IndexKind iKind);

    /// <summary>
    /// The index and trace values come back together in one TraceData. That is the same type
    /// setTraceData and addNValues accept, so a read result can be edited and written back.
    /// </summary>
    [Description("Returns the trace data specified by the input parameters.\nParameters:\n  unit: Requested unit of measure " +
                 "for the output value. If null, the index value will be returned in the native unit of the index " +
                 "or of the well velocity object.\n  iKind: The kind of index in which the value will be retrieved.")]
    TraceData getTraceData(Unit unit, IndexKind iKind);

    /// <summary>
    /// With step 1 every sample is returned. With step 4 on a trace of 100 samples, one value per 4
    /// gives 25 values.
    /// </summary>
    [Description("Returns the trace data for the specified IndexKind and decimation step.\nDefault unit will be used for the returned trace data:\n" +
          "  kind = GALRINIA_ZMD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZTVD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZSSEA --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZOWT --> default time unit\n" +
          "  kind = GALRINIA_ZTWT --> default time unit\n" +
          "Parameters:\n" +
          "  iKind: The kind of index in which the value will be retrieved.\n" +
          "  step: One value will be returned every step value.")]
    TraceData getDecimatedTraceDataWithDefaultUnit(IndexKind iKind, int step);

    /// <summary>
    /// The blank line between this attribute and the method does not detach the attribute. C#
    /// applies it to the next declaration, so getDecimatedTraceData still carries this description,
    /// and the same holds for the other attributes below that are followed by a blank line.
    /// </summary>
    [Description("Returns the trace data for the specified IndexKind and decimation step.\n" +
                 "Parameters:\n" +
                 "  unit: Requested unit of measure for the output value. If null, the index value will be " +
                 "returned in the native unit of the index or of the well velocity object.\n" +
                 "  iKind: The kind of index in which the value will be retrieved.\n" +
                 "  step: One value will be returned every step value.")]

    TraceData getDecimatedTraceData(Unit unit, IndexKind iKind, int step);

    /// <summary>
    /// The range is expressed in the index kind given by iKind, so for a time kind topIndex and
    /// bottomIndex are times, not depths. As FloatQuantity values, they carry their own unit.
    /// </summary>
    [Description("Returns the trace data in the given index range.\nDefault unit will be used for the returned trace data:\n" +
          "  kind = GALRINIA_ZMD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZTVD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZSSEA --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZOWT --> default time unit\n" +
          "  kind = GALRINIA_ZTWT --> default time unit\n" +
          "Parameters:\n" +
          "  iKind: The kind of index in which the value will be retrieved.\n" +
          "  topIndex: Starting index value.\n" +
          "  bottomIndex: Ending index value.")]
    TraceData getLogTraceByIndexRangeWithDefaultUnit(IndexKind iKind, FloatQuantity topIndex, FloatQuantity bottomIndex);

    /// <summary>
    /// The unit argument governs only the returned data. The range bounds bring their own units
    /// inside their FloatQuantity values.
    /// </summary>
    [Description("Returns the trace data in the given index range.\n" +
                 "Parameters:\n" +
                 "  unit: Requested unit of measure for the output value. If null, the index value will be " +
                 "returned in the native unit of the index or of the well velocity object.\n" +
                 "  iKind: The kind of index in which the value will be retrieved.\n" +
                 "  topIndex: Starting index value.\n" +
                 "  bottomIndex: Ending index value.")]

    TraceData getLogTraceByIndexRange(Unit unit, IndexKind iKind, FloatQuantity topIndex, FloatQuantity bottomIndex);

    /// <summary>
    /// This filters by amplitude, not by index position. minTrace and maxTrace bound the trace
    /// values, while iKind only decides how the index of the matching samples is expressed.
    /// </summary>
    [Description("Returns the trace data in the given value range.\nDefault unit will be used for the returned trace data:\n" +
          "  kind = GALRINIA_ZMD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZTVD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZSSEA --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZOWT --> default time unit\n" +
          "  kind = GALRINIA_ZTWT --> default time unit\n" +
          "Parameters:\n" +
          "  iKind: The kind of index in which the value will be retrieved.\n" +
          "  minTrace: Starting trace value.\n" +
          "  maxTrace: Ending trace value.")]
    TraceData getLogTraceByTraceRangeWithDefaultUnit(IndexKind iKind, FloatQuantity minTrace, FloatQuantity maxTrace);

    [Description("Returns the trace data in the given value range.\n" +
                 "Parameters:\n" +
                 "  unit: Requested unit of measure for the output value. If null, the index value will be " +
                 "returned in the native unit of the index or of the well velocity object.\n" +
                 "  iKind: The kind of index in which the value will be retrieved.\n" +
                 "  minTrace: Starting trace value.\n" +
                 "  maxTrace: Ending trace value.")]

    TraceData getLogTraceByTraceRange(Unit unit, IndexKind iKind, FloatQuantity minTrace, FloatQuantity maxTrace);

    /// <summary>
    /// The return type is FloatQuantities because the extreme can occur at more than one index. For
    /// example, a maximum reached at two depths yields two entries.
    /// </summary>
    [Description("Returns the index value(s) where the maximum trace value occurs.\nDefault unit will be used for the returned trace data:\n" +
          "  kind = GALRINIA_ZMD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZTVD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZSSEA --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZOWT --> default time unit\n" +
          "  kind = GALRINIA_ZTWT --> default time unit\n" +
          "Parameters:\n" +
          "  iKind: The kind of index in which the value will be retrieved.")]
    FloatQuantities getMaxTraceIndexValueWithDefaultUnit(IndexKind iKind);

    [Description("Returns the index value(s) where the maximum trace value occurs.\nParameters:\n" +
                 "  unit: Requested unit of measure for the output value. If null, the index value will be " +
                 "returned in the native unit of the index or of the well velocity object.\n" +
                 "  iKind: The kind of index in which the value will be retrieved.")]

    FloatQuantities getMaxTraceIndexValue(Unit unit, IndexKind iKind);

    [Description("Returns the index value(s) where the minimum trace value occurs.\nDefault unit will be used for the returned trace data:\n" +
          "  kind = GALRINIA_ZMD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZTVD --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZSSEA --> default vertical distance unit\n" +
          "  kind = GALRINIA_ZOWT --> default time unit\n" +
          "  kind = GALRINIA_ZTWT --> default time unit\n" +
          "Parameters:\n" +
          "  iKind: The kind of index in which the value will be retrieved.")]
    FloatQuantities getMinTraceIndexValueWithDefaultUnit(IndexKind iKind);

    /// <summary>
    /// This mirrors getMaxTraceIndexValue for the minimum. Pair it with getMinTraceValue to get
    /// both the amplitude and where it occurs.
    /// </summary>
    [Description("Returns the index value(s) where the minimum trace value occurs.\n" +
                 "Parameters:\n" +
                 "  unit: Requested unit of measure for the output value. If null, the index value will be " +
                 "returned in the native unit of the index or of the well velocity object.\n" +
                 "  iKind: The kind of index in which the value will be retrieved.")]

    FloatQuantities getMinTraceIndexValue(Unit unit, IndexKind iKind);

    /// <summary>
    /// setTraceData sets the whole bulk content in one call, while addNValues adds values to the
    /// existing ones. Use addNValues to grow a trace without sending the earlier samples again.
    /// </summary>
    [Description("Sets the trace data for the log.\nParameters:\n  logTrace: The trace data to be set.\n" +
          " Throws Exception if couldn't set a logTrace e.g. an exception will be thrown if:\n" +
          " - the number of index values is different than the number of trace values,\n" +
          " - the index is not monotonic\n" +
          " - it is impossible to retrieve the corresponding index.\n" +
          " - there is no way to retrieve the bulk values(index+trace)")]

    void setTraceData(TraceData logTrace);

    /// <summary>
    /// N is the number of samples in the TraceData argument; no separate count is passed.
    /// </summary>
    [Description("Add N values in the LogTrace for the trace and the index.\nParameters:\n  logTrace: The trace data " +
                 "to be added.\n Throws Exception if couldn't set a logTrace e.g. an exception will be thrown if:\n" +
          " - the number of index values is different than the number of trace values,\n" +
          " - the index is not monotonic\n" +
          " - it is impossible to retrieve the corresponding index.\n" +
          " - there is no way to retrieve the bulk values(index+trace)")]

    void addNValues(TraceData logTrace);

    /// <summary>
    /// This takes no arguments and returns nothing. To confirm the clear, read getNumSamples or
    /// getTraceData afterwards.
    /// </summary>
    [Description("Removes all values in the log.\n")]
    void removeAllValues();
  }
}
