using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
   /// <summary>
   /// Defines sets of time/depth values used to convert time-to-depth or depth-to-time.
   /// </summary>
   [Description("Defines sets of time/depth values used to convert time-to-depth or depth-to-time.")]
   public interface IWellVelocity : IEntity
   {
      /// <summary>
      /// Returns true if the remote object has not been initialized.
      /// </summary>
      [Description("Returns true if the remote object has not been initialized.")]
      [return: MarshalAs(UnmanagedType.U1)]
      bool isNil();

      /// <summary>
      /// Returns the well bore this well velocity belongs to. A non-initialized
      /// WellBore object
      /// is returned if IxteVio returns an object reference being nil (for example
      /// if the
      /// object is referencing a storeless well velocity).
      /// </summary>
      [Description("Returns the well bore this well velocity belongs to. A non-initialized WellBore object\nis returned if IxteVio returns an object reference being nil (for example if the\nobject is referencing a storeless well velocity).")]
      WellBore getBore();

      /// <summary>
      /// Returns the boolean which indicates if a checkshot is measured. true means
      /// checkshot is measured.
      /// </summary>
      [Description("Returns the boolean which indicates if a checkshot is measured. true means\ncheckshot is measured.")]
      [return: MarshalAs(UnmanagedType.U1)]
      bool getCheckshot();

      /// <summary>
      /// Sets the boolean which indicates if a checkshot is measured. true means
      /// checkshot is measured.
		/// @param checkshot new checkshot value.
		/// @throws Exception couldn't set a new checkshot value.
		/// (e.g. the attribute has read-only protection set or if the new checkshot
		/// value fails validation checks).
		/// </summary>
      [Description("Sets the boolean which indicates if a checkshot is measured. true means\ncheckshot is measured.\n   @param checkshot new checkshot value.\n   @throws Exception couldn't set a new checkshot value.\n(e.g. the attribute has read-only protection set or if the new checkshot\nvalue fails validation checks).")]
      void setCheckshot([MarshalAs(UnmanagedType.U1)] bool checkshot);

      /// <summary>
      /// Returns the general comment on the well velocity.
		/// </summary>
      [Description("Returns the general comment on the well velocity.")]
      string getComment();

      /// <summary>
      /// Sets the general comment about the well velocity.
		/// @param comment the (new) general comment.
		/// @throws Exception, couldn't set a comment.
		/// (e.g. the attribute has read-only protection set or if the new comment
		/// 	  fails validation checks).
		/// </summary>
      [Description("Sets the general comment about the well velocity.\n   @param comment the (new) general comment.\n   @throws Exception, couldn't set a comment.\n(e.g. the attribute has read-only protection set or if the new comment\nfails validation checks).")]
      void setComment(string comment);

      /// <summary>
      /// Returns the name of the person or vendor supplying the information.
		/// </summary>
      [Description("Returns the name of the person or vendor supplying the information.")]
      string getDataSource();

      /// <summary>
      /// Sets the name of the person or vendor supplying the information.
		/// @param dataSource the (new) name.
		/// @throws Exception, couldn't set a name.
		/// (e.g. the attribute has read-only protection set or if the new name
		/// 	  fails validation checks).
		/// </summary>
      [Description("Sets the name of the person or vendor supplying the information.\n   @param dataSource the (new) name.\n   @throws Exception, couldn't set a name.\n(e.g. the attribute has read-only protection set or if the new name\nfails validation checks).")]
      void setDataSource(string dataSource);

      /// <summary>
      /// Returns the reference elevation for depth values.
		/// The returned value will be returned in the default unit
		/// (UnitMeasureSetClass.getDefaultUnits().getVerticalDistance()).
		/// If IxteVio returns the value in another unit a transformation will be
		/// done.
		/// </summary>
      [Description("Returns the reference elevation for depth values.\nThe returned value will be returned in the default unit\n(UnitMeasureSetClass.getDefaultUnits().getVerticalDistance()).\nIf IxteVio returns the value in another unit a transformation will be done.")]
      FloatQuantity getDatumWithDefaultUnit();

      /// <summary>
      /// Returns the reference elevation for depth values. The returned value will
      /// be returned in the given unit format. If IxteVio returns the value in
      /// another unit a transformation will be performed.
      /// 
		/// @param returnedUnit the unit in which the reference elevation will be
      /// returned.
		/// </summary>
      [Description("Returns the reference elevation for depth values. The returned value will be returned in the given unit format. If IxteVio returns the value in another unit a transformation will be performed.\n   @param returnedUnit the unit in which the reference elevation will be returned.")]
      FloatQuantity getDatum(Unit unit);

      /// <summary>
      /// Sets the reference elevation for depth values.
		/// @param datum the (new) reference elevation for depth values..
		/// @throws Exception, couldn't set a reference elevation.
		/// (e.g. the attribute has read-only protection set or if the new reference
		/// elevation
		/// 	  fails validation checks).
		/// </summary>
      [Description("Sets the reference elevation for depth values.\n   @param datum the (new) reference elevation for depth values..\n   @throws Exception, couldn't set a reference elevation.\n(e.g. the attribute has read-only protection set or if the new reference elevation\nfails validation checks).")]
      void setDatum(FloatQuantity datum);

      /// <summary>
      /// Returns the number of samples in the well velocity.
		/// </summary>
      [Description("Returns the number of samples in the well velocity.")]
      int getNumSamples();

      /// <summary>
      /// Returns the Project this well velocity belongs to. A non-initialized
      /// Project object
      /// is returned if IxteVio returns an object reference being nil (for
      /// example if the
      /// object is referencing a storeless well velocity).
		/// </summary>
      [Description("Returns the Project this well velocity belongs to. A non-initialized Project object is returned if IxteVio returns an object reference being nil (for example if the object is referencing a storeless well velocity).")]
      Project getProject();

      /// <summary>
      /// Returns the name given to the well velocity.
		/// </summary>
      [Description("Returns the name given to the well velocity.")]
      string getWellVelocityName();

      /// <summary>
      /// Sets the name given to the well velocity.
		/// @param wellVelocityName the well velocity's (new) name
		/// @throws Exception couldn't set a name.
		/// (e.g. the attribute has read-only protection set or if the new name fails
		/// validation checks).
		/// </summary>
      [Description("Sets the name given to the well velocity.\n   @param wellVelocityName the well velocity's (new) name\n   @throws Exception couldn't set a name.\n(e.g. the attribute has read-only protection set or if the new name fails\nvalidation checks).")]
      void setWellVelocityName(string wellVelocityName);

      /// <summary>
      /// Returns the p-wave anisotropy factors.
		/// </summary>
      [Description("Returns the p-wave anisotropy factors.")]
      float[] getAnisotropy();

      /// <summary>
      /// Replaces the p-wave anisotropy factors in the well velocity with the new
      /// values.
		/// @param pos replace values beginning at position pos.
		/// @param anisotropy input sequence of anisotropy factors.
		/// @throws Exception couldn't replace the p-wave anisotropy factors.
		/// (e.g. if the combination of pos and the number of values in the input data
      /// 	  sequence exceeds the number of velocity data pairs ).
		/// </summary>
      [Description("Replaces the p-wave anisotropy factors in the well velocity with the new values.\n   @param pos replace values beginning at position pos.\n   @param anisotropy input sequence of anisotropy factors.\n   @throws Exception couldn't replace the p-wave anisotropy factors.\n(e.g. if the combination of pos and the number of values in the input data\nsequence exceeds the number of velocity data pairs ).")]
      void setAnisotropy(int pos, float[] anisotropy);

      /// <summary>
      /// Returns the interval velocity to use for extrapolation in the time/depth
      /// conversion methods for input values deeper than the deepest time/depth
      /// pair.
		/// The returned value will be returned, by IxteVio, in the default unit:
		/// (UnitMeasureSetClass::getDefaultUnits().getVelocity()).
		/// </summary>
      [Description("Returns the interval velocity to use for extrapolation in the time/depth conversion methods for input values deeper than the deepest time/depth pair.\nThe returned value will be returned, by IxteVio, in the default unit:\n(UnitMeasureSetClass::getDefaultUnits().getVelocity()).")]
      FloatQuantity getExtendViDeepWithDefaultUnit();

      /// <summary>
      /// Returns the interval velocity to use for extrapolation in the time/depth
      /// conversion methods for input values deeper than the deepest time/depth
      /// pair.
      /// The returned value will be returned, by IxteVio, in the supplied unit
      /// format.
		/// @param units requested unit of measure for the output value.
		/// </summary>
      [Description("Returns the interval velocity to use for extrapolation in the time/depth conversion methods for input values deeper than the deepest time/depth pair.\nThe returned value will be returned, by IxteVio, in the supplied unit format.\n   @param units requested unit of measure for the output value.")]
      FloatQuantity getExtendViDeep(Unit unit);

      /// <summary>
      /// Sets the extend interval velocity on the deep end.
		/// @param extendViDeep the extend interval velocity on the deep end.
		/// </summary>
      [Description("Sets the extend interval velocity on the deep end.\n   @param extendViDeep the extend interval velocity on the deep end.")]
      void setExtendViDeep(FloatQuantity extendViDeep);

      /// <summary>
      /// Returns the interval velocity to use for extrapolation in the time/depth
      /// conversion methods for input values shallower than the shallowest
      /// time/depth pair.
		/// The returned value will be returned in the default unit:
		/// (UnitMeasureSetClass::getDefaultUnits().getVelocity()).
		/// If IxteVio returns the value in another unit a transformation will be
		/// done.
		/// </summary>
      [Description("Returns the interval velocity to use for extrapolation in the time/depth conversion methods for input values shallower than the shallowest time/depth pair.\nThe returned value will be returned in the default unit:\n(UnitMeasureSetClass::getDefaultUnits().getVelocity()).\nIf IxteVio returns the value in another unit a transformation will be done.")]
      FloatQuantity getExtendViShallowWithDefaultUnit();

      /// <summary>
      /// Returns the interval velocity to use for extrapolation in the time/depth
      /// conversion methods for input values shallower than the shallowest
      /// time/depth pair.
		/// The returned value will be returned in the supplied unit format. If
		/// IxteVio returns
		/// the value in another unit a transformation will be done.
		/// @param units requested unit of measure for the output value.
		/// </summary>
      [Description("Returns the interval velocity to use for extrapolation in the time/depth conversion methods for input values shallower than the shallowest time/depth pair.\nThe returned value will be returned in the supplied unit format. If IxteVio returns\nthe value in another unit a transformation will be done.\n   @param units requested unit of measure for the output value.")]
      FloatQuantity getExtendViShallow(Unit unit);

      /// <summary>
      /// Sets the extend interval velocity on the shallow end.
		/// @param extendViDeep the extend interval velocity on the deep end  .
		/// </summary>
      [Description("Sets the extend interval velocity on the shallow end.\n   @param extendViDeep the extend interval velocity on the deep end  .")]
      void setExtendViShallow(FloatQuantity extendViShallow);

      /// <summary>
      /// Returns the well velocities' time, depth and velocity values in the
      /// default units.
		/// twoWayTime --> UnitMeasureSetClass::getDefaultUnits().getTime(),
		/// md         --> UnitMeasureSetClass::getDefaultUnits().getVerticalDistance(),
		/// tvd        --> UnitMeasureSetClass::getDefaultUnits().getVerticalDistance(),
		/// Vi         --> UnitMeasureSetClass::getDefaultUnits().getVelocity(),
		/// Ve         --> UnitMeasureSetClass::getDefaultUnits().getVelocity(),
		/// </summary>
      [Description("Returns the well velocities' time, depth and velocity values in the default units.\ntwoWayTime --> UnitMeasureSetClass::getDefaultUnits().getTime(),\nmd         --> UnitMeasureSetClass::getDefaultUnits().getVerticalDistance(),\ntvd        --> UnitMeasureSetClass::getDefaultUnits().getVerticalDistance(),\nVi         --> UnitMeasureSetClass::getDefaultUnits().getVelocity(),\nVe         --> UnitMeasureSetClass::getDefaultUnits().getVelocity(),")]
      WellVelocityData getVelocityDataWithDefaultUnits();

      /// <summary>
      /// Returns the well velocities' time, depth and velocity values in the
      /// supplied units.
		/// @param timeUnit the output unit for the WellVelocityData's twoWayTime
		/// @param depthUnit the output unit for the WellVelocityData's md & tvd
		/// @param velocityUnit the output unit for the WellVelocityData's Vi & Ve
		/// </summary>
      [Description("Returns the well velocities' time, depth and velocity values in the supplied units.\n   @param timeUnit the output unit for the WellVelocityData's twoWayTime\n   @param depthUnit the output unit for the WellVelocityData's md & tvd\n   @param velocityUnit the output unit for the WellVelocityData's Vi & Ve")]
      WellVelocityData getVelocityData(Unit timeUnit, Unit depthUnit, Unit velocityUnit);

      /// <summary>
      /// Returns the well velocities' time, depth and velocity values in the
      /// default units.
		/// twoWayTime --> UnitMeasureSetClass::getDefaultUnits().getTime(),
		/// md         --> UnitMeasureSetClass::getDefaultUnits().getVerticalDistance(),
		/// tvd        --> UnitMeasureSetClass::getDefaultUnits().getVerticalDistance(),
		/// Vi         --> UnitMeasureSetClass::getDefaultUnits().getVelocity(),
		/// Ve         --> UnitMeasureSetClass::getDefaultUnits().getVelocity(),
		/// </summary>
      [Description("Returns the well velocities' time, depth and velocity values in the default units.\ntwoWayTime --> UnitMeasureSetClass::getDefaultUnits().getTime(),\nmd         --> UnitMeasureSetClass::getDefaultUnits().getVerticalDistance(),\ntvd        --> UnitMeasureSetClass::getDefaultUnits().getVerticalDistance(),\nVi         --> UnitMeasureSetClass::getDefaultUnits().getVelocity(),\nVe         --> UnitMeasureSetClass::getDefaultUnits().getVelocity(),")]
      WellVelocityData getVelocityData();

      /// <summary>
      /// Returns the well velocities' time/depth structure for supplied arguments
      /// and default units.
		/// Following default units will be used:
		/// time unit----> UnitMeasureSetClass::getDefaultUnits().getTime()
		/// depth unit----> UnitMeasureSetClass::getDefaultUnits().getVerticalDistance()
		/// @param timeType desired type of time data returned in TimeDepthPairs'
		/// 'times' field.
		/// @param depthType desired type of depth data returned in TimeDepthPairs'
		/// 'depths' field.
		/// </summary>
      [Description("Returns the well velocities' time/depth structure for supplied arguments and default units.\nFollowing default units will be used:\ntime unit----> UnitMeasureSetClass::getDefaultUnits().getTime()\ndepth unit----> UnitMeasureSetClass::getDefaultUnits().getVerticalDistance()\n   @param timeType desired type of time data returned in TimeDepthPairs' 'times' field.\n   @param depthType desired type of depth data returned in TimeDepthPairs' 'depths' field.")]
      TimeDepthPairs getTimeDepthsWithDefaultUnits(WellTypes.TimeType timeType, WellTypes.DepthType depthType);
      /// <summary>
      /// Returns the well velocities' time/depth structure for supplied arguments.
		/// @param timeUnit desired unit for data contained in the returned
		/// TimeDepthPairs'
		/// 'times' field.
		/// @param depthUnit desired unit for data contained in the returned
		/// TimeDepthPairs'
		/// 'depths' field.
		/// @param timeType desired type of time data returned in the TimeDepthPairs'
		/// 'times' field.
		/// @param depthType desired type of depth data returned in the
		/// TimeDepthPairs'
		/// 'depths' field.
		/// </summary>
      [Description("Returns the well velocities' time/depth structure for supplied arguments..\n   @param timeUnit desired unit for data contained in the returned TimeDepthPairs' 'times' field.\n   @param depthUnit desired unit for data contained in the returned TimeDepthPairs' 'depths' field.\n   @param timeType desired type of time data returned in the TimeDepthPairs' 'times' field.\n   @param depthType desired type of depth data returned in the TimeDepthPairs' 'depths' field.")]
      TimeDepthPairs getTimeDepths(Unit timeUnit, Unit depthUnit, WellTypes.TimeType timeType, WellTypes.DepthType depthType);

      /// <summary>
      /// Returns the well velocities' time values for supplied arguments and
      /// default units.
		/// The following default units will be used as desired units:
		/// time unit----> UnitMeasureSetClass::getDefaultUnits().getTime()
		/// velocity unit----> UnitMeasureSetClass::getDefaultUnits().getVelocity()
		/// @param timeType desired type of time returned in the TimeVelocityPairs'
		/// 'times'
		/// field.
      /// @param velocityType desired type of velocity returned in the
		/// TimeVelocityPairs'
		/// 'velocities' field.
		/// </summary>
      [Description("Returns the well velocities' time values for supplied arguments and default units.\nThe following default units will be used as desired units:\ntime unit----> UnitMeasureSetClass::getDefaultUnits().getTime()\nvelocity unit----> UnitMeasureSetClass::getDefaultUnits().getVelocity()\n   @param timeType desired type of time returned in the TimeVelocityPairs' 'times'\nfield.\n   @param velocityType desired type of velocity returned in the TimeVelocityPairs'\n'velocities' field.")]
      TimeVelocityPairs getTimeVelocitiesWithDefaultUnits(WellTypes.TimeType timeType, VelocityType velocityType);

      /// <summary>
      /// Returns the well velocities' time values for supplied arguments.
		/// @param timeUnit desired unit for data contained in the returned
		/// TimeVelocityPairs'
		/// 'times' field.
		/// @param velocityUnit desired unit for data contained in the returned
		/// TimeVelocityPairs'
		/// 'velocities' field.
		/// @param timeType desired type of time data returned in the TimeVelocityPairs'
		/// 'times' field.
		/// @param velocityType desired type of velocity data returned in the
		/// TimeVelocityPairs'
		/// 'velocities' field.
		/// </summary>
      [Description("Returns the well velocities' time values for supplied arguments.\n   @param timeUnit desired unit for data contained in the returned TimeVelocityPairs'\n'times' field.\n   @param velocityUnit desired unit for data contained in the returned TimeVelocityPairs' 'velocities' field.\n   @param timeType desired type of time data returned in the TimeVelocityPairs' 'times' field.\n   @param velocityType desired type of velocity data returned in the TimeVelocityPairs' 'velocities' field.")]
      TimeVelocityPairs getTimeVelocities(Unit timeUnit, Unit velocityUnit, WellTypes.TimeType timeType, VelocityType velocityType);

      /// <summary>
      /// Returns the well velocities' time values for supplied arguments and
      /// default units.
		/// The following default units will be used as desired units:
		/// time unit----> UnitMeasureSetClass::getDefaultUnits().getTime()
		/// velocity unit----> UnitMeasureSetClass::getDefaultUnits().getVelocity()
		/// @param timeType desired type of time returned in the TimeVelocityPairs'
		/// 'times'
		/// field.
      /// @param velocityType desired type of velocity returned in the
		/// TimeVelocityPairs'
		/// 'velocities' field.
		/// </summary>
      [Description("Returns the well velocities' time values for supplied arguments and default units.\nThe following default units will be used as desired units:\ntime unit----> UnitMeasureSetClass::getDefaultUnits().getTime()\nvelocity unit----> UnitMeasureSetClass::getDefaultUnits().getVelocity()\n   @param timeType desired type of time returned in the TimeVelocityPairs' 'times'\nfield.\n   @param velocityType desired type of velocity returned in the TimeVelocityPairs'\n'velocities' field.")]
      TimeVelocityPairs getTimeVelocities(WellTypes.TimeType timeType, VelocityType velocityType);

      /// <summary>
      /// Inserts data contained in a VelocityDataPairs struct into the current
      /// list of WellVelocity data samples.
		/// @param velocityDataPairs the input VelocityDataPairs structure.
		/// @param anisotropy the array of anisotropy factors
		/// @throws Exception couldn't insert data.
		/// (e.g. if the length of the anisotropy array does not match the number of
		/// velocity data pairs to insert or if a time to insert already exists).
		/// </summary>
      [Description("Inserts data contained in a VelocityDataPairs struct into the current list of WellVelocity data samples.\n   @param velocityDataPairs the input VelocityDataPairs structure.\n   @param anisotropy the array of anisotropy factors\n   @throws Exception couldn't insert data.\n(e.g. if the length of the anisotropy array does not match the number of\nvelocity data pairs to insert or if a time to insert already exists).")]
      void insertWellVelocityPairs(VelocityDataPairs velocityDataPairs, float[] anisotropy);

      /// <summary>
      /// Replaces current well velocity data samples with those specified by
      /// 'velocityDataPairs',
      /// matching on the data held by the 'velocityDataPairs' 'time' field.
		/// @param velocityDataPairs the input VelocityDataPairs structure.
		/// @throws Exception couldn't replace current well velocity data samples.
		/// (e.g. if the time in a data pair does not exist ).
		/// </summary>
      [Description("Replaces current well velocity data samples with those specified by 'velocityDataPairs', matching on the data held by the 'velocityDataPairs' 'time' field.\n   @param velocityDataPairs the input VelocityDataPairs structure.\n   @throws Exception couldn't replace current well velocity data samples.\n(e.g. if the time in a data pair does not exist ).")]
      void updateWellVelocityPairs(VelocityDataPairs velocityDataPairs);

      /// <summary>
      /// Converts zero or more depth values to time using the raw well velocity
      /// time/depth data and default time unit
      /// (UnitMeasureSetClass::getDefaultUnits().getTime()).
		/// @param depths the depth values to convert .
		/// @param outTimeType the requested time type (ie. one-way or two-way time).
		/// @throws Exception couldn't convert values.
      /// (e.g. if the input type is invalid, if an error occurs converting the
		/// output to
		/// the requested units, if the velocity data represents an upturned
		/// borehole).
		/// </summary>
      [Description("Converts zero or more depth values to time using the raw well velocity time/depth data and default time unit (UnitMeasureSetClass::getDefaultUnits().getTime()).\n   @param depths the depth values to convert .\n   @param outTimeType the requested time type (ie. one-way or two-way time).\n   @throws Exception couldn't convert values.\n(e.g. if the input type is invalid, if an error occurs converting the output to the requested units, if the velocity data represents an upturned borehole).")]
      WellTypes.Times convertDepthsToTimesWithDefaultUnit(WellTypes.Depths depths, WellTypes.TimeType outTimeType);

      /// <summary>
      /// Converts zero or more depth values to time using the raw well velocity
      /// time/depth data and the supplied unit for the output time values.
		/// @param depths the depth values to convert .
		/// @param outTimeUnit the unit for the output time values.
		/// @param outTimeType the requested time type
		/// @throws Exception couldn't convert values.
		/// (e.g. if the input type is invalid, if an error occurs converting the
		/// output to the
      /// requested units, if the velocity data represents an upturned borehole).
		/// </summary>
      [Description("Converts zero or more depth values to time using the raw well velocity time/depth data and the supplied unit for the output time values.\n   @param depths the depth values to convert .\n   @param outTimeUnit the unit for the output time values.\n   @param outTimeType the requested time type\n   @throws Exception couldn't convert values.\n(e.g. if the input type is invalid, if an error occurs converting the output to the\nrequested units, if the velocity data represents an upturned borehole).")]
      WellTypes.Times convertDepthsToTimes(WellTypes.Depths depths, Unit outTimeUnit, WellTypes.TimeType outTimeType);

      /// <summary>
      /// Converts zero or more time values to depth using the raw well velocity
      /// time/depth data
      /// and the output depth values will be returned in the default depth unit:
		/// (UnitMeasureSetClass::getDefaultUnits().getVerticalDistance()).
		/// @param times the time values to be converted.
		/// @param outDepthType the requested Depth type.
		/// @throws rException couldn't convert values.
		/// (e.g. if the input type is invalid, if an error occurs converting the
		/// output to the
      /// requested units, if the velocity data represents an upturned borehole).
		/// </summary>
      [Description("Converts zero or more time values to depth using the raw well velocity time/depth data and the output depth values will be returned in the default depth unit:\n(UnitMeasureSetClass::getDefaultUnits().getVerticalDistance()).\n   @param times the time values to be converted.\n   @param outDepthType the requested Depth type.\n   @throws rException couldn't convert values.\n(e.g. if the input type is invalid, if an error occurs converting the output to the\nrequested units, if the velocity data represents an upturned borehole).")]
      WellTypes.Depths convertTimesToDepthsWithDefaultUnit(WellTypes.Times times, WellTypes.DepthType outDepthType);

      /// <summary>
      /// Converts zero or more time values to depth using the raw well velocity
      /// time/depth data
      /// and the output depth values will be returned in the supplied depth unit,
		/// @param times, the time values to convert.
		/// @param outDepthUnit the unit for the output depth values.
		/// @param outDepthType the requested Depth type.
		/// @throws Exception couldn't convert values.
		/// (e.g. if the input type is invalid, if an error occurs converting the
		/// output to the
		/// requested units , if the velocity data represents an upturned borehole).
		/// </summary>
      [Description("Converts zero or more time values to depth using the raw well velocity time/depth data and the output depth values will be returned in the supplied depth unit,\n   @param times, the time values to convert.\n   @param outDepthUnit the unit for the output depth values.\n   @param outDepthType the requested Depth type.\n   @throws Exception couldn't convert values.\n(e.g. if the input type is invalid, if an error occurs converting the output to the\nrequested units , if the velocity data represents an upturned borehole).")]
      WellTypes.Depths convertTimesToDepths(WellTypes.Times times, Unit outDepthUnit, WellTypes.DepthType outDepthType);

      /// <summary>
      /// Converts zero or more time values to velocity using the raw well velocity
      /// time/depth data
      /// and the output depth values will be returned in the default depth unit:
		/// (UnitMeasureSetClass::getDefaultUnits().getVelocity)).
		/// @param times the time values to be converted.
		/// @param outVelocityType the requested Velocity type.
		/// @throws Exception couldn't convert values.
		/// (e.g. if the input type is invalid, if an error occurs converting the
		/// output to the
      /// requested units, if the velocity data represents an upturned borehole).
		/// </summary>
      [Description("Converts zero or more time values to velocity using the raw well velocity time/depth data and the output depth values will be returned in the default depth unit:\n(UnitMeasureSetClass::getDefaultUnits().getVelocity)).\n   @param times the time values to be converted.\n   @param outVelocityType the requested Velocity type.\n   @throws Exception couldn't convert values.\n(e.g. if the input type is invalid, if an error occurs converting the output to the\nrequested units, if the velocity data represents an upturned borehole).")]
      Velocities convertTimesToVelocitiesWithDefaultUnit(WellTypes.Times times, VelocityType outVelocityType);

      /// <summary>
      /// Converts zero or more time values to velocity using the raw well velocity
      /// time/depth data
      /// and the output velocity values will be returned in the supplied depth
		/// unit,
		/// @param times the time values to convert.
		/// @param outVelocityUnit the unit for the output velocity values.
		/// @param outVelocityType the requested Velocity type.
		/// @throws galrinia_UserException couldn't convert values.
		/// (e.g. if the input type is invalid, if an error occurs converting the
      /// output to
		/// the requested units).
		/// </summary>
      [Description("Converts zero or more time values to velocity using the raw well velocity time/depth data and the output velocity values will be returned in the supplied depth unit,\n   @param times the time values to convert.\n   @param outVelocityUnit the unit for the output velocity values.\n   @param outVelocityType the requested Velocity type.\n   @throws galrinia_UserException couldn't convert values.\n(e.g. if the input type is invalid, if an error occurs converting the output to\nthe requested units).")]
      Velocities convertTimesToVelocities(WellTypes.Times times, Unit outVelocityUnit, VelocityType outVelocityType);

      /// <summary>
      /// Removes zero or more well velocity data samples based upon the values
      /// specified by 'times'.
		/// @param times the time values of the data samples to remove from the well
		/// velocity data.
		/// </summary>
      [Description("Removes zero or more well velocity data samples based upon the values specified by 'times'.\n   @param times the time values of the data samples to remove from the well velocity data.")]
      void deleteTimes(WellTypes.Times times);

      /// <summary>
      /// Sets the entire well velocity data samples with those specified by
      /// 'velocityDataPairs'.
      /// Any existing velocity data is replaced by the data provided to this
      /// operation.
		/// @param velocityDataPairs the VelocityDataPairs structure containing the
		/// data
		/// to replace the current well velocity data.
		/// @throws Exception couldn't set the entire well velocity data samples.
		/// (e.g. if the data provided in the VelocityDataPairs structure is
		/// invalid).
		/// </summary>
      [Description("Sets the entire well velocity data samples with those specified by 'velocityDataPairs'.\nAny existing velocity data is replaced by the data provided to this operation.\n   @param velocityDataPairs the VelocityDataPairs structure containing the data\nto replace the current well velocity data.\n   @throws Exception couldn't set the entire well velocity data samples.\n(e.g. if the data provided in the VelocityDataPairs structure is invalid).")]
      void setWellVelocityPairs(VelocityDataPairs velocityDataPairs);

      /// <summary>
      /// Sets the well velocities' time, depth and velocity values in the
      /// specified units and data type.
		/// @param velocityData the velocityData  WellVelocityData struct containing
		/// the
      /// well velocities'
      /// raw time/depth data as well as the computed interval and effective
		/// velocity data.
		/// @throws Exception, couldn't set the well velocities' time, depth and
		/// velocity values. (e.g. if the WellVelocityData provided is not valid. ).
		/// </summary>
      [Description("Sets the well velocities' time, depth and velocity values in the specified units and data type.\n   @param velocityData the velocityData  WellVelocityData struct containing the\nwell velocities'\nraw time/depth data as well as the computed interval and effective velocity data.\n   @throws Exception, couldn't set the well velocities' time, depth and\nvelocity values. (e.g. if the WellVelocityData provided is not valid. ).")]
      void setVelocityData(WellVelocityData velocityData);
   }

   /// <summary>
   /// Provides methods pertaining to WellVelocity class.
   /// </summary>
   [Description("Provides methods pertaining to WellVelocity class.")]
   public interface IWellVelocityClass
   {
      /// <summary>
      /// Returns the Well velocity's repository id.
		/// </summary>
      [Description("Returns the Well velocity's repository id.")]
      string getRepositoryId();

      /// <summary>
      /// Returns the Well Velocity's type id (to be used when querying for entity
      /// objects)
		/// </summary>
      [Description("Returns the Well Velocity's type id (to be used when querying for entity objects)")]
      string getEntityType();

      /// <summary>
      /// Returns a list of all the WellVelocity objects associated with the given
		/// Project object.
		/// An empty array (size = 0)  will be returned if there are no well
		/// velocities
		/// associated with the given galrinia_Project.
		/// @param project the provided project.
		/// </summary>
      [Description("Returns a list of all the WellVelocity objects associated with the given Project object. An empty array (size = 0)  will be returned if there are no well velocities associated with the given galrinia_Project.\n   @param project the provided project.")]
      WellVelocity[] getWellVelocitiesInProject(Project project);

      /// <summary>
      /// Narrows an Entity object to an WellVelocity object.
		/// @param entity the entity to be narrowed to a WellVelocity object.
		/// </summary>
      [Description("Narrows an Entity object to an WellVelocity object.\n   @param entity the entity to be narrowed to a WellVelocity object.")]
      WellVelocity narrowEntity(Entity entity);

      /// <summary>
      /// Narrows an EntityArray object to a WellVelocity object array.
		/// @param entityArray the entity array to be narrowed to a WellVelocity
		/// object array.
		/// </summary>
      [Description("Narrows an EntityArray object to a WellVelocity object array.\n   @param entityArray the entity array to be narrowed to a WellVelocity object array.")]
      WellVelocity[] narrowEntityArray(Entity[] entities);
      /// <summary>
      /// Creates a new ('storeless') well velocity in memory.
		/// @param bore parent bore of the well velocity.
		/// @param velocityName name of the well velocity.
		/// @param dataSource source of the well velocity.
		/// @param datum datum of the well velocity.
		/// @param velocityData bulk data of the well velocity.
		/// @param session the session that owns the created well velocity.
		/// @throws Exception couldn't create the well velocity.
		/// </summary>
      [Description("Creates a new ('storeless') well velocity in memory.\n   @param bore parent bore of the well velocity.\n   @param velocityName name of the well velocity.\n   @param dataSource source of the well velocity.\n   @param datum datum of the well velocity.\n   @param velocityData bulk data of the well velocity.\n   @param session the session that owns the created well velocity.\n   @throws Exception couldn't create the well velocity.")]
      WellVelocity createStorelessWellVelocity(WellBore bore, string velocityName, string dataSource, FloatQuantity datum, WellVelocityData velocityData, Session session);

      /// <summary>
      /// Creates a new well velocity in the data store.
		/// @param bore parent bore of the new well velocity.
		/// @param velocityName name of the new well velocity.
		/// @param dataSource source of the new well velocity.
		/// @param datum datum of the new well velocity.
		/// @param velocityData bulk data of the new well velocity.
		/// @param session the session that owns the created well velocity.
		/// @throws Exception couldn't create a new well velocity.
		/// </summary>
      [Description("Creates a new well velocity in the data store.\n   @param bore parent bore of the new well velocity.\n   @param velocityName name of the new well velocity.\n   @param dataSource source of the new well velocity.\n   @param datum datum of the new well velocity.\n   @param velocityData bulk data of the new well velocity.\n   @param session the session that owns the created well velocity.\n   @throws Exception couldn't create a new well velocity.")]
      WellVelocity createNewWellVelocity(WellBore bore, string velocityName, string dataSource, FloatQuantity datum, WellVelocityData velocityData, Session session);

      /// <summary>
      /// Creates a WellVelocity object from given stringified well velocity.
		/// @param stringifiedWellVelocity a stringified well velocity.
		/// @throws Exception couldn't create a WellVelocity object
		/// from given stringified well velocity.
		/// </summary>
      [Description("Creates a WellVelocity object from given stringified well velocity.\n   @param stringifiedWellVelocity a stringified well velocity.\n   @throws Exception couldn't create a WellVelocity object\nfrom given stringified well velocity.")]
      WellVelocity getFromString(string stringifiedWellVelocity);
   }

   /// <summary>
   /// Contains all data arrays associated with a WellVelocity, including raw data
   /// ('twoWayTime', 'md' and 'tvd') and velocity data computed from the
   /// raw data 'Vi' and 'Ve').
   /// </summary>
   [Description("Contains all data arrays associated with a WellVelocity, including raw data ('twoWayTime', 'md' and 'tvd') and velocity data computed from the raw data 'Vi' and 'Ve').")]
   public interface IWellVelocityData
   {
      /// <summary>
      /// Array of values intended to hold the well velocities' two-way time
      /// values.
		/// </summary>
      [Description("Array of values intended to hold the well velocities' two-way time values.")]
      FloatQuantities twoWayTime
      {
         // Holds two-way times, so a one-way time is half the stored value; for example, 1.2 s
         // here corresponds to 0.6 s one-way, the value an GALRINIA_OWT or GALRINIA_ZOWT consumer expects.
         get;
         // The setter swaps the whole FloatQuantities reference, so replacing it does not by
         // itself reconcile the md, tvd, Vi and Ve arrays of the same record.
         set;
      }

      /// <summary>
      /// Array of values intended to hold the well velocities' Measured Depth
      /// data.
		/// </summary>
      [Description("Array of values intended to hold the well velocities' Measured Depth data.")]
      FloatQuantities md
      {
         // Measured depth runs along the well path, so in a deviated bore it is at least as large
         // as the matching tvd value and never the other way round.
         get;
         // The setter replaces the whole measured depth array, so any array set alongside it is
         // expected to describe the same samples.
         set;
      }

      /// <summary>
      /// Array of values intended to hold the well velocities Total Vertical Depth
      /// data.
      /// </summary>
      [Description("Array of values intended to hold the well velocities Total Vertical Depth data.")]
      FloatQuantities tvd
      {
         // Vertical depth from the datum, matching the GALRINIA_TVD members of PickReference and
         // VelocityOtherType rather than the subsea GALRINIA_TVDSS variant.
         get;
         // Replacing this array leaves the other arrays of the record untouched, so the caller
         // keeps their sample positions in step.
         set;
      }

      /// <summary>
      /// Array of values intended to hold the interval velocity values
      /// computed from the well velocities' time/depth data.
      /// </summary>
      [Description("Array of values intended to hold the interval velocity values computed from the well velocities' time/depth data.")]
      FloatQuantities Vi
      {
         // Interval velocity describes the layer between neighbouring samples, in contrast to Ve,
         // which describes the whole path from the datum to a sample.
         get;
         // These values are described as computed from the time/depth arrays, so setting them
         // independently can leave them inconsistent with twoWayTime, md and tvd.
         set;
      }

      /// <summary>
      /// Array of values intended to hold the effective velocity values
      /// computed from the well velocities' time/depth data.
		/// </summary>
      [Description("Array of values intended to hold the effective velocity values computed from the well velocities' time/depth data.")]
      FloatQuantities Ve
      {
         // Effective velocity is an average over the path from the datum, so it relates to depth
         // and one-way time rather than to the stored two-way time; for example, 1500 m reached at
         // 1.2 s two-way gives 1500 / 0.6 = 2500 m/s.
         get;
         // Like Vi, this array is derived data; the setter stores whatever it is given without
         // recomputing it from the raw arrays.
         set;
      }
   }

   /// <summary>
   /// Provides callback for receiving data changed events.
   /// </summary>
   [Description("Provides callback for receiving data changed events.")]
   public delegate void WellBoreListDataChangedDelegate(WellBoreListDataChangedEvent @event);

   /// <summary>
   /// Provides callback for receiving point of interest events.
   /// </summary>
   [Description("Provides callback for receiving point of interest events.")]
   public delegate void PointOfInterestDelegate(PointOfInterestEvent pointOfInterestEvent);

   /// <summary>
   /// Provides callback for receiving property events.
   /// </summary>
   [Description("Provides callback for receiving property events.")]
   public delegate void PropertyDelegate(PropertyEvent PropertyEvent);

   /// <summary>
   /// This structure defines the mouse button pressed for the PointOfInterest
   /// events.
   /// </summary>
   [Description("This structure defines the mouse button pressed for the PointOfInterest events.")]
   public struct MouseButtonPressed
   {
      /// <summary>
      /// A default-constructed value has every flag false, which reads as no button and no modifier
      /// pressed.
      /// </summary>
      public bool isButton1;
      /// <summary>
      /// The flags are independent, so several buttons may be reported as pressed in the same
      /// event.
      /// </summary>
      public bool isButton2;
      /// <summary>
      /// Only three buttons are represented; any further mouse button has no field here.
      /// </summary>
      public bool isButton3;
      /// <summary>
      /// The modifier flags are reported alongside the button flags and may be set together with
      /// any of them.
      /// </summary>
      public bool isControlDown;
      /// <summary>
      /// Shift and Control may both be true at once; check each flag separately rather than
      /// treating them as exclusive.
      /// </summary>
      public bool isShiftDown;
   }

   /// <summary>
   /// Enum that defines the type of pick values.
   /// @enum GALRINIA_MD Measured Depth
   /// @enum GALRINIA_TVD True Vertical Depth
   /// @enum GALRINIA_TVDSS Subsea True Vertical Depth
   /// @enum GALRINIA_OWT One Way Time
   /// @enum GALRINIA_TWT Two Way Time
   /// @enum GALRINIA_TIME_PICK Time Pick
   /// @enum GALRINIA_UNKNOWN_PICK_REFERENCE Unknown Pick
   /// </summary>
   [Description("Enum that defines the type of pick values.\n@enum GALRINIA_MD Measured Depth\n@enum GALRINIA_TVD True Vertical Depth\n@enum GALRINIA_TVDSS Subsea True Vertical Depth\n@enum GALRINIA_OWT One Way Time\n@enum GALRINIA_TWT Two Way Time\n@enum GALRINIA_TIME_PICK Time Pick\n@enum GALRINIA_UNKNOWN_PICK_REFERENCE Unknown Pick")]
   public enum PickReference : int
   {
      /// <summary>
      /// Members take implicit values from 0 in declaration order, so inserting or reordering a
      /// member renumbers every later one for any code that stores or passes the integer.
      /// </summary>
      GALRINIA_MD,
      /// <summary>
      /// GALRINIA_MD, GALRINIA_TVD and GALRINIA_TVDSS have the same integer values (0, 1, 2) in VelocityOtherType,
      /// so a cast between the two enums lines up only for these three members.
      /// </summary>
      GALRINIA_TVD,
      GALRINIA_TVDSS,
      /// <summary>
      /// GALRINIA_OWT and GALRINIA_TWT differ by a factor of two for the same event; for example, a 0.8 s
      /// two-way pick is a 0.4 s one-way pick.
      /// </summary>
      GALRINIA_OWT,
      GALRINIA_TWT,
      GALRINIA_TIME_PICK,
      /// <summary>
      /// The unknown member is last (value 6), so adding a new reference before it changes its
      /// numeric value.
      /// </summary>
      GALRINIA_UNKNOWN_PICK_REFERENCE
   }

   /// <summary>
   /// Enum that defines the query type for the data store change event
   /// </summary>
   [Description("Enum that defines the query type for the data store change event ")]
   public enum QueryType : int
   {
      /// <summary>
      /// Values start at 1, so default(QueryType), which is 0, names no member; an uninitialised
      /// value does not read as an insert.
      /// </summary>
      QT_INSERT = 1,
      QT_UPDATE = 2,
      /// <summary>
      /// The values are explicit, so reordering these lines does not change them, but renumbering
      /// does change what callers receive.
      /// </summary>
      QT_DELETE = 3
   }

   /// <summary>
   /// The processing state of the trace.
   /// </summary>
   [Description("The processing state of the trace.")]
   public enum TraceProcessState : int
   {
      /// <summary>
      /// Implicit values start at 0, so GALRINIA_RAW is the default for an uninitialised
      /// TraceProcessState.
      /// </summary>
      GALRINIA_RAW,
      GALRINIA_EDITED,
      GALRINIA_DEPTHADJUSTED,
      GALRINIA_CORRECTED,
      GALRINIA_JOINED,
      GALRINIA_SYNTHETIC,
      /// <summary>
      /// The catch-all member is last; members added before it shift its value.
      /// </summary>
      GALRINIA_OTHER_TRACE_PROCESS
   }

   /// <summary>
   /// Enum that defines valid types for specifying the second half of the
   /// velocity data pair. The first half is always time.
   /// </summary>
   [Description("Enum that defines valid types for specifying the second half of the velocity data pair. The first half is always time.")]
   public enum VelocityOtherType : int
   {
      /// <summary>
      /// The first half of each velocity data pair is always time; these members only choose what
      /// the second half holds.
      /// </summary>
      GALRINIA_MD,
      GALRINIA_TVD,
      GALRINIA_TVDSS,
      /// <summary>
      /// From GALRINIA_VI onwards the members no longer line up with PickReference, whose value 3 is
      /// GALRINIA_OWT rather than a velocity.
      /// </summary>
      GALRINIA_VI,
      GALRINIA_VE,
      /// <summary>
      /// Value 5; adding a member before it changes this number.
      /// </summary>
      GALRINIA_UNKNOWN_OTHER
   }

   /// <summary>
   /// This enumeration specifies the type of change to the wellbore list.
   /// @enum WBLCT_ADDED A well bore is added to the list.
   /// @enum WBLCT_REMOVED A well bore is removed from the list.
   /// </summary>
   [Description("This enumeration specifies the type of change to the wellbore list.\n@enum WBLCT_ADDED A well bore is added to the list.\n@enum WBLCT_REMOVED A well bore is removed from the list.")]
   public enum WellBoreListChangeType : int
   {
      /// <summary>
      /// WBLCT_ADDED is 0, so a default-valued WellBoreListChangeType reads as an addition.
      /// </summary>
      WBLCT_ADDED,
      /// <summary>
      /// Only two kinds of change exist, so code that handles a change type typically needs just
      /// these two cases.
      /// </summary>
      WBLCT_REMOVED
   }

   /// <summary>
   /// The WritePolicy enum defines policies followed by Data objects for
   /// writing data changes to their Store.
   /// @enum GALRINIA_WP_ON_REQUEST Data changes are written to the Store when the
   /// writeChanges method is called.
   /// @enum GALRINIA_WP_IMMEDIATE Data changes are written to the Store when any
   /// state changes are made to a Data.
   /// @enum GALRINIA_WP_AS_NEEDED The Data object will decide when to write data
   /// changes to its Store.
   /// @enum GALRINIA_WP_NEVER Data changes are not written to the Store.
   /// </summary>
   [Description("The WritePolicy enum defines policies followed by Data objects for writing data changes to their Store.\n@enum GALRINIA_WP_ON_REQUEST Data changes are written to the Store when the writeChanges method is called.\n@enum GALRINIA_WP_IMMEDIATE Data changes are written to the Store when any state changes are made to a Data.\n@enum GALRINIA_WP_AS_NEEDED The Data object will decide when to write data changes to its Store.\n@enum GALRINIA_WP_NEVER Data changes are not written to the Store.")]
   public enum WritePolicy : int
   {
      /// <summary>
      /// GALRINIA_WP_ON_REQUEST has value 0, so a default WritePolicy means changes are written only
      /// when writeChanges is called.
      /// </summary>
      GALRINIA_WP_ON_REQUEST,
      /// <summary>
      /// With this policy every state change is written to the Store, so each setter call on such a
      /// Data object results in a write.
      /// </summary>
      GALRINIA_WP_IMMEDIATE,
      /// <summary>
      /// Under this policy the Data object decides when to write, so the caller cannot rely on the
      /// Store reflecting a change at any given moment.
      /// </summary>
      GALRINIA_WP_AS_NEEDED,
      /// <summary>
      /// Changes made under this policy are not written to the Store, so they last only as long as
      /// the in-memory Data object.
      /// </summary>
      GALRINIA_WP_NEVER
   }

   /// <summary>
   /// Enum that defines the types of velocities which may be computed from the
   /// bore's time/depth function.
   /// @enum GALRINIA_EFFECTIVE Effective velocity.
   /// @enum GALRINIA_INTERVAL Interval velocity.
   /// @enum GALRINIA_UNKNOWN_VELOCITY Unknown velocity type.
   /// </summary>
   [Description("Enum that defines the types of velocities which may be computed from the bore's time/depth function.\n@enum GALRINIA_EFFECTIVE Effective velocity.\n@enum GALRINIA_INTERVAL Interval velocity.\n@enum GALRINIA_UNKNOWN_VELOCITY Unknown velocity type.")]
   public enum VelocityType : int
   {
      /// <summary>
      /// GALRINIA_EFFECTIVE is 0 and corresponds to the Ve array, so a default VelocityType requests
      /// effective rather than interval velocity.
      /// </summary>
      GALRINIA_EFFECTIVE,
      /// <summary>
      /// Corresponds to the Vi array of IWellVelocityData.
      /// </summary>
      GALRINIA_INTERVAL,
      /// <summary>
      /// Last member, value 2; new velocity kinds added before it change its number.
      /// </summary>
      GALRINIA_UNKNOWN_VELOCITY
   }

   /// <summary>
   /// The kind of log trace index.
   /// @enum GALRINIA_ZMD Distance measured from the well datum along the well path.  The values are positive increasing.
   /// @enum GALRINIA_ZTVD Vertical distance from the well datum.  The values are positive downward from the datum.
   /// @enum GALRINIA_ZSSEA Vertical distance from Sea Level.  The values are positive downward from the Sea Level. 
   /// @enum GALRINIA_ZOWT One way travel time from datum.  The values are positive downward.
   /// @enum GALRINIA_ZTWT Two way travel time from datum.  The values are positive downward.
   /// </summary>
   [Description("The kind of log trace index.\n@enum GALRINIA_ZMD Distance measured from the well datum along the well path. The values are positive increasing.\n@enum GALRINIA_ZTVD Vertical distance from the well datum. The values are positive downward from the datum.\n@enum GALRINIA_ZSSEA Vertical distance from Sea Level. The values are positive downward from the Sea Level.\n@enum GALRINIA_ZOWT One way travel time from datum. The values are positive downward.\n@enum GALRINIA_ZTWT Two way travel time from datum. The values are positive downward.")]
   public enum IndexKind : int
   {
      /// <summary>
      /// Measured depth values are positive and increase along the well path.
      /// </summary>
      GALRINIA_ZMD,
      GALRINIA_ZTVD,
      /// <summary>
      /// Measured from sea level rather than from the well datum, so it differs from GALRINIA_ZTVD by
      /// the datum elevation.
      /// </summary>
      GALRINIA_ZSSEA,
      /// <summary>
      /// For the same index point the one-way time is half the GALRINIA_ZTWT value.
      /// </summary>
      GALRINIA_ZOWT,
      /// <summary>
      /// Two-way time from the datum; values are positive downward.
      /// </summary>
      GALRINIA_ZTWT
   }

   /// <summary>
   /// Enumeration of the possible values of primary domain.
   /// </summary>
   [Description("Enumeration of the possible values of primary domain.")]
   public enum InterpretationDomain : int
   {
      /// <summary>
      /// GALRINIA_ID_TIME is 0, so the default primary domain is time, not unspecified.
      /// </summary>
      GALRINIA_ID_TIME,
      GALRINIA_ID_DEPTH,
      /// <summary>
      /// Unspecified is a separate member, value 2, rather than the default value.
      /// </summary>
      GALRINIA_ID_UNSPECIFIED
   }

   /// <summary>
   /// Type of vertical domain.
   /// GALRINIA_VDT_DEPTH - Depth.
   /// GALRINIA_VDT_TIME - Time.
   /// </summary>
   public enum VerticalDomainType : int
   {
      /// <summary>
      /// GALRINIA_VDT_TIME is 0 and GALRINIA_VDT_DEPTH is 1, whatever order the summary lists them in; the
      /// declaration order here decides the values.
      /// </summary>
      GALRINIA_VDT_TIME,
      GALRINIA_VDT_DEPTH
   }

}
