/*
 * Declares the contract for a well pick, a named feature located on a well bore. A pick can hold
 * values in several depth or time modes: one mode is read at a time by PickReference, and values
 * are written as a PickValue that carries its own reference. Dip angle and azimuth use the same
 * pair of default-unit and explicit-unit getters as the log trace queries. The location queries
 * need a WellVelocity for depth-to-time conversion and a coordinate system. The pick type has no
 * setter, because it is given when the pick is created.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  /// <summary>
  /// Like IWellLogTrace, this interface extends IEntity and redeclares isNil, getBore and
  /// getProject with new. getProject sits near the end of the interface, which has no effect,
  /// because member order does not matter in an interface.
  /// </summary>
  [Description("A pick is an identified feature found in a wellbore along with its location " +
               "in a specified coordinate system.")]
  public interface IWellPick : IEntity
  {
    /// <summary>
    /// The bool is marshalled as one byte, as in the log trace interface. Keep the attribute so the
    /// interop signature stays the same.
    /// </summary>
    [Description("Returns true if the remote object has not been initialized.")]
    [return: MarshalAs(UnmanagedType.U1)]
    new bool isNil();

    /// <summary>
    /// Storeless picks return an uninitialized bore, so test isNil on the result before following
    /// it.
    /// </summary>
    [Description("Returns the well bore this well pick belongs to. A non-initialized WellBore object" +
                 "\nis returned if IxteVio returns an object reference being nil (for example if the" +
                 "\nobject is referencing a storeless well pick).")]
    new WellBore getBore();

    [Description("Returns the interpreter comment on the well pick.")]
    string getComment();

    [Description("Sets the interpreter comment about the well pick.\n" +
          "   @param comment: the (new) comment.\n" +
          "   @throws Exception: couldn't set a comment.\n" +
          "(e.g. the attribute has read-only protection set or if the new comment" +
          "\nfails validation checks).")]
    void setComment(string comment);

    /// <summary>
    /// The accepted codes come from IWellPickClass.getValidConfidenceFactors. Read them first and
    /// pass one of them to setConfidenceFactor.
    /// </summary>
    [Description("Returns the code indicating a confidence factor or reliability of the well pick.\n" +
                 "Valid values (eg. Good, Poor) are controlled by the Reference Value Service.")]
    string getConfidenceFactor();

    [Description("Sets the code indicating a confidence factor or reliability of the well pick.\n" +
          "Valid values (eg. Good, Poor) are controlled by the Reference Value Service.\n" +
          "   @param confidenceFactor: the (new) confidence factor or reliability of the well pick.\n" +
          "   @throws Exception: couldn't set a confidence factor.\n" +
          "(e.g. the attribute has read-only protection set or if the new confidence factor" +
          "\nfails validation checks).")]
    void setConfidenceFactor(string confidenceFactor);

    /// <summary>
    /// The reference selects which depth or time mode to read. setPickValue takes no reference, so
    /// the mode written is whatever the PickValue itself carries.
    /// </summary>
    [Description("Returns the current value of the well pick with the specified reference.\n" +
      "   @param pickReference: the provided WellPickReference.")]
    PickValue getPickValue(PickReference pickReference);

    [Description("Sets the pick value to that specified by 'pickValue'.\n" +
      "   @param value: new value for the pickValues.\n" +
      "   @throws Exception: couldn't set a new value. (e.g. the attribute has read-only" +
      " protection set or if the new value fails validation checks).")]
    void setPickValue(PickValue value);

    /// <summary>
    /// The default unit here is the angle unit of the default unit set, not a vertical distance or
    /// time unit as in the log trace queries.
    /// </summary>
    [Description("Returns the angle of dip from horizontal." +
      "The returned value will be returned in the default unit " +
      "(UnitMeasureSetClass.getDefaultUnits().getAngle())." +
      "\nIf IxteVio returns the value in another unit a transformation will be done.")]
    FloatQuantity getDipAngleWithDefaultUnit();

    [Description("Returns the angle of dip from horizontal." +
      "The returned value will be returned in the given unit format." +
      " If IxteVio returns the value in another unit a transformation will be performed." +
      "\n   @param returnedUnit: the unit in which the water depth will be returned.")]
    FloatQuantity getDipAngle(Unit unit);

    /// <summary>
    /// This takes a FloatQuantity, so the angle is passed together with its unit.
    /// </summary>
    [Description("Sets the angle of dip from horizontal.\n" +
     "   @param dipAngle: new value for the angle of dip.\n" +
     "   @throws Exception: couldn't set a new value.\n" +
     "(e.g. the attribute has read-only protection set or if the new value fails" +
     "\nvalidation checks).")]
    void setDipAngle(FloatQuantity dipAngle);

    /// <summary>
    /// The azimuth members mirror the dip angle members: a default-unit getter, a Unit-taking
    /// getter and a FloatQuantity setter.
    /// </summary>
    [Description("Returns the direction of dip of the well pick." +
      " The returned value will be returned in the default unit " +
      "(UnitMeasureSetClass.getDefaultUnits().getAngle())." +
      "\nIf IxteVio returns the value in another unit a transformation will be performed.")]
    FloatQuantity getDipAzimuthWithDefaultUnit();

    [Description("Returns the direction of dip of the well pick." +
          " The returned value will be returned in the given unit format." +
          " If IxteVio returns the value in another unit a transformation will be performed." +
          "\n   @param returnedUnit: the unit in which the water depth will be returned.")]
    FloatQuantity getDipAzimuth(Unit unit);

    [Description("Sets the direction of dip of the well pick.\n" +
      "   @param dipAzimuth: new value for the direction of dip.\n" +
      "   @throws Exception: couldn't set a new value. (e.g. the attribute has read-only protection" +
      " set or if the new value fails validation checks).")]
    void setDipAzimuth(FloatQuantity dipAzimuth);

    /// <summary>
    /// The interpreter and the pick date record who interpreted the pick and when. Both are
    /// writable, unlike the log trace creation date.
    /// </summary>
    [Description("Returns the identity used by the interpreter when this well pick was created.")]
    string getInterpreter();

    [Description("Sets the identity used by the interpreter when this well pick was created.\n" +
      "   @param interpreter: the (new) identity.\n" +
      "   @throws Exception: couldn't set a value. (e.g. the attribute has read-only" +
      " protection set or if the new value fails validation checks).")]
    void setInterpreter(string interpreter);

    /// <summary>
    /// Picks of one surface on the same bore are told apart by this number. For example, a surface
    /// crossed twice gets two different occurrence numbers.
    /// </summary>
    [Description("Returns the observation number assigned to make the pick unique if there are " +
                 "multiple cuts for the same surface.")]
    int getOccurrence();

    [Description("Sets the observation number assigned to make the pick unique if there are multiple " +
           "cuts for the same surface.\n" +
      "   @param occurrence: the (new) observation number.\n" +
      "   @throws Exception: couldn't set a value. (e.g. the attribute has read-only" +
      " protection set or if the new value fails validation checks).")]
    void setOccurrence(int occurrence);

    /// <summary>
    /// This uses the same non-System Date type as the log trace creation date.
    /// </summary>
    [Description("Returns the date and time this well pick was interpreted.")]
    Date getPickDate();

    [Description("Sets the date and time this well pick was interpreted.\n" +
      "   @param pickDate: the (new) date and time.\n" +
      "   @throws Exception: couldn't set a date and time. (e.g. the attribute has read-only" +
      " protection set or if the new value fails validation checks).")]
    void setPickDate(Date pickDate);

    [Description("Returns the name of the well pick.")]
    string getPickName();

    [Description("Sets the name of the well pick.\n" +
      "   @param pickName: the (new) name of the well pick.\n" +
      "   @throws Exception: couldn't set a name. (e.g. the attribute has read-only" +
      " protection set or if the new name fails validation checks).")]
    void setPickName(string pickName);

    [Description("Returns the code indicating the source for information pertaining to the well pick.")]
    string getPickSource();

    [Description("Sets the code indicating the source for information pertaining to the well pick.\n" +
      "   @param pickName: the (new) code indicating the source for information pertaining" +
      " to the well pick.\n" +
      "   @throws Exception: couldn't set the code. (e.g. the attribute has read-only" +
      " protection set or if the new code fails validation checks).")]
    void setPickSource(string pickSource);

    /// <summary>
    /// No setter is declared. The type is passed as pickType to the IWellPickClass factories and
    /// cannot be changed through this interface.
    /// </summary>
    [Description("Returns the type of the well pick.")]
    string getPickType();

    /// <summary>
    /// In the storeless case this returns an uninitialized Project, so check isNil before using the
    /// result as a query scope, for example with getWellPicksInProject.
    /// </summary>
    [Description("Returns the Project this well pick belongs to." +
          " A non-initialized Project object is returned if IxteVio returns " +
          "an object reference being nil " +
      "(for example if the object is referencing a storeless well pick).")]
    new Project getProject();

    /// <summary>
    /// A WellVelocity is needed because the returned coordinate can include a time component
    /// derived from depth.
    /// </summary>
    [Description("Returns the coordinate location, Coordinate object, of the well pick in the coordinate " +
                 "system determined by the 'getDefaultCoordinateSystem' method on the well " +
                 "pick's session object. If no default coordinate system could be found the " +
                 "native coodinate system will be used.\n" +
      "   @param tz: specifies the well velocity object to be used to convert depth to time")]
    Coordinate getLocationWithDefaultCoordSystem(WellVelocity tz);

    /// <summary>
    /// Elsewhere a null Unit selects the native unit. Here an uninitialized CoordSystem is what
    /// selects native coordinates.
    /// </summary>
    [Description("Returns the well pick location, Coordinate object, of the well pick in the " +
                 "given coordinate system. The native coodinate system will be used if the " +
                 "provided coordinate system was not initialized (i.e. isNil() = true)," +
      "\n   @param returnSystem: the coordinate system in which the coordinate location will be returned." +
      "\n   @param tz: specifies the well velocity object to be used to convert depth to time")]
    Coordinate getLocation(CoordSystem returnSystem, WellVelocity tz);

    /// <summary>
    /// Color resolves to a type outside the imported System namespaces, because System.Drawing is
    /// not imported here.
    /// </summary>
    [Description("Returns the color of the well pick.")]
    Color getPickColor();

    [Description("Sets the color of the well pick.\n" +
     "   @param pickColor: the (new) color of the well pick.\n" +
     "   @throws Exception: couldn't set a color. (e.g. the attribute has read-only protection" +
     " set or if the new color fails validation checks).")]
    void setPickColor(Color pickColor);

    /// <summary>
    /// Check the pickReference of the result; GALRINIA_WPR_UNKNOWN_PICK_REFERENCE means no value was
    /// stored.
    /// </summary>
    [Description("Returns the original pick value.  If the object contains multiple pick values in " +
                 "different depth modes (eg. GALRINIA_WPR_MD, GALRINIA_WPR_TVD, GALRINIA_WPR_TVDSS, GALRINIA_WPR_OWT), " +
                 "with one mode being the original pick value and the others derived values, " +
                 "this method will return the original pick value.\nIf the data store did not contain " +
                 "a pick value, A pick value\nwith a pickReference of GALRINIA_WPR_UNKNOWN_PICK_REFERENCE " +
                 "will be returned.")]
    PickValue getOriginalPickValue();
  }
}
