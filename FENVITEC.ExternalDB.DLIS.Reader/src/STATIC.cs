using System;
using System.Collections.Generic;
using FENVITEC.IP;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader 
{
  /// <summary>
  /// A parameter-object is an array of numbers, floating point, integer, or
  /// text, all having the same representation code and units of measurement.
  /// Usually, the parameter-object is for constant(s) needed for computing channel 
  /// samples, and the VALUES indicate constant values. If the parameter-object 
  /// is defining a mathematical array, the DIMENSION indicates the dimensionality 
  /// of the array, otherwise DIMENSION = { 1 }.
  /// </summary>

  [Serializable()]
  public class Parameter : StaticData
  {
    /// <summary>
    /// Filled on first read of Axis and never refreshed, so later changes to the component object
    /// are not picked up.
    /// </summary>
    private List<Axis> axis;
    private List<Zone> zones;

    /// <summary>
    /// The constructor
    /// </summary>
    public Parameter(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the long name
    /// </summary>
    public String LongName
    {
      get
      {
        // Stays empty when LONG-NAME is absent or names an object that cannot be found.
        String r = "";
        Object o = componentObject.Value("LONG-NAME");
        if (o != null)
        {
          // LONG-NAME may hold a reference to a separate long-name object instead of plain text,
          // so it is resolved through the logical file first.
          if (o is OBNAME)
          {
            ComponentObject c = this.componentObject.LogicalFile.FindObject((OBNAME)o);
            if (c != null)
              r = new LongName(c).AsString;
          }
          else
            r = o.ToString();
        }
        return r;
      }
    }

    /// <summary>
    /// Gets the dimension
    /// </summary>
    public IList<int> Dimensions
    {
      get
      {
        // The result is read-only, so callers cannot change the dimensions through this list.
        return getIntList("DIMENSION").AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the dimension as String
    /// </summary>
    public String DimensionsAsString
    {
      get
      {
        // Joins the dimensions with ", ". For example, { 3, 4 } gives "3, 4", and no dimensions
        // give an empty string.
        String r = "";
        foreach (int i in Dimensions)
          r = concat(r, i.ToString(), ", ");
        return r;
      }
    }

    /// <summary>
    /// Gets the axis
    /// </summary>
    public IList<Axis> Axis
    {
      get
      {
        // Built once and then cached. An object that has no AXIS attribute ends up with an empty
        // list, not null.
        if (axis == null)
        {
          axis = new List<Axis>();
          ValueList l = componentObject.ValueList("AXIS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              // Only OBNAME entries are resolved. Any other value type is skipped without an
              // error.
              if (o is OBNAME)
              {
                Axis a = componentObject.LogicalFile.FindAxis((OBNAME)o);
                // References that cannot be resolved are dropped, so the list can be shorter than
                // the AXIS attribute. Duplicate references are kept.
                if (a != null)
                  axis.Add(a);
              }
            }
          }
        }
        return axis.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets teh number of axis
    /// </summary>
    public int AxisCount
    {
      get
      {
        // Reading the count builds the cached list if it does not exist yet.
        return Axis.Count;
      }
    }

    /// <summary>
    /// Gets the ZONE
    /// </summary>
    public IList<Zone> Zone
    {
      get
      {
        // Built once and then cached, in the same way as Axis. Unresolved or non-OBNAME entries
        // are skipped.
        if (zones == null)
        {
          zones = new List<Zone>();
          ValueList l = componentObject.ValueList("ZONES");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Zone z = componentObject.LogicalFile.FindZone((OBNAME)o);
                if (z != null)
                  zones.Add(z);
              }
            }
          }
        }
        return zones.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the number of zone
    /// </summary>
    public int ZoneCount
    {
      get
      {
        // Reading the count builds the cached list if it does not exist yet.
        return Zone.Count;
      }
    }

    /// <summary>
    /// Gets the Value Represenation Code
    /// </summary>
    public RepresentationCode ValuesRepresentationCode
    {
      get
      {
        // FSINGL is the fallback when no VALUES attribute exists. The conversions to double and
        // int then assume that code.
        RepresentationCode result = RepresentationCode.FSINGL;
        foreach (ValueData value in Values)
        {
          // The first attribute labelled VALUES decides the code for every entry in the list.
          if (value.Attribute.Label == "VALUES")
          {
            result = value.Attribute.RepresentationCode;
            break;
          }
        }
        return result;
      }
    }

    /// <summary>
    /// Gets the Values list
    /// </summary>
    public IList<ValueData> Values
    {
      get
      {
        return componentObject.Values.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets teh Values as String
    /// </summary>
    public String ValuesAsString
    {
      get
      {
        // Entries are joined with ", ". An absent VALUES attribute gives an empty string.
        String r = "";
        ValueList l = componentObject.ValueList("VALUES");
        if (l != null)
        {
          foreach (Object o in l)
            r = concat(r, o.ToString(), ", ");
        }
        return r;
      }
    }

    /// <summary>
    /// Gets teh Values as Strings
    /// </summary>
    public IList<string> ValuesAsStrings
    {
      get
      {
        // An absent VALUES attribute gives an empty read-only list, never null.
        List<string> result = new List<String>();
        ValueList l = componentObject.ValueList("VALUES");
        if (l != null)
        {
          foreach (Object o in l)
            result.Add(o.ToString());
        }
        return result.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets teh Values as Doubles
    /// </summary>
    public IList<double> ValuesAsDoubles
    {
      get
      {
        List<double> result = new List<double>();
        ValueList l = componentObject.ValueList("VALUES");
        // A single representation code is applied to every entry, taken from the VALUES attribute.
        RepresentationCode repCode = ValuesRepresentationCode;
        if (l != null)
        {
          foreach (Object o in l)
            result.Add(DLISUtils.ValueAsDouble(repCode, o));
        }
        return result.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Values as integers
    /// </summary>
    public IList<int> ValuesAsIntegers
    {
      get
      {
        List<int> result = new List<int>();
        ValueList l = componentObject.ValueList("VALUES");
        // Each entry is converted with the representation code of the VALUES attribute.
        RepresentationCode repCode = ValuesRepresentationCode;
        if (l != null)
        {
          foreach (Object o in l)
            result.Add(DLISUtils.ValueAsInteger(repCode, o));
        }
        return result.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Units
    /// </summary>
    public String Units
    {
      get
      {
        // The units are those attached to VALUES, not to the object as a whole.
        return componentObject.Units("VALUES");
      }
    }

    /// <summary>
    /// Gets the origin
    /// </summary>
    /// <value>The origin.</value>
    public uint Origin
    {
      get { return componentObject.Origin; }
    }
  }

  /// <summary>
  /// A calibration-measurement is used to record a set of calibration measurements 
  /// from which calibration coefficients are computed. The set of measurements must 
  /// have a common minimum, maximum, incremental and sampling rate.
  /// </summary>
  [Serializable()]
  public class CalibrationMeasurement : StaticData
  {
    private List<Axis> axis;

    /// <summary>
    /// The constructor
    /// </summary>
    public CalibrationMeasurement(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets teh Phase 
    /// </summary>
    public String Phase
    {
      get
      {
        return componentObject.ValueAsString("PHASE");
      }
    }

    /// <summary>
    /// Gets teh Measurement Source
    /// </summary>
    public BaseIPObject MeasurementSource
    {
      get
      {
        BaseIPObject mesSource = null;
        ValueList l = componentObject.ValueList("MEASUREMENT-SOURCE");
        // Only the first entry is used, and only when it is an OBNAME. Otherwise the result is
        // null.
        if (l != null && l.Count > 0 && l[0] is OBNAME)
          mesSource = DLISUtils.CreateInstance(componentObject.LogicalFile.FindObject((OBNAME)l[0]));
        return mesSource;
      }
    }

    /// <summary>
    /// Gets the Type
    /// </summary>
    public String Type
    {
      get
      {
        return componentObject.ValueAsString("TYPE");
      }
    }

    /// <summary>
    /// Gets the Dimensions
    /// </summary>
    public IList<int> Dimensions
    {
      get
      {
        // Shares the DIMENSION label with Parameter and returns it as a read-only list.
        return getIntList("DIMENSION").AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Dimensions as string
    /// </summary>
    public String DimensionsAsString
    {
      get
      {
        String r = "";
        foreach (int i in Dimensions)
          r = concat(r, i.ToString(), ", ");
        return r;
      }
    }

    /// <summary>
    /// Gets teh Axis
    /// </summary>
    public IList<Axis> Axis
    {
      get
      {
        if (axis == null)
        {
          // Cached after the first read. Only OBNAME entries that resolve to an axis are kept.
          axis = new List<Axis>();
          ValueList l = componentObject.ValueList("AXIS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Axis a = componentObject.LogicalFile.FindAxis((OBNAME)o);
                if (a != null)
                  axis.Add(a);
              }
            }
          }
        }
        return axis.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Sample Count
    /// </summary>
    public double SampleCount
    {
      get
      {
        return componentObject.ValueAsDouble("SAMPLE-COUNT");
      }
    }

    /// <summary>
    /// Gets teh Maximum Deviation
    /// </summary>
    public double MaximumDeviation
    {
      get
      {
        return componentObject.ValueAsDouble("MAXIMUM-DEVIATION");
      }
    }

    /// <summary>
    /// Gets the Standard Deviation
    /// </summary>
    public double StandardDeviation
    {
      get
      {
        return componentObject.ValueAsDouble("STANDARD-DEVIATION");
      }
    }

    /// <summary>
    /// Gets the Begin Time
    /// </summary>
    public double BeginTime
    {
      get
      {
        return componentObject.ValueAsDouble("BEGIN-TIME");
      }
    }

    /// <summary>
    /// Gets the Duration
    /// </summary>
    public double Duration
    {
      get
      {
        return componentObject.ValueAsDouble("DURATION");
      }
    }
  }

  /// <summary>
  /// A calibration-coefficient is used to capture coefficients from calibration-measurements. 
  /// </summary>
  [Serializable()]
  public class CalibrationCoefficient : StaticData
  {
    /// <summary>
    /// The constructor
    /// </summary>
    public CalibrationCoefficient(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the Label
    /// </summary>
    public String Label
    {
      get
      {
        return componentObject.ValueAsString("LABEL");
      }
    }

    /// <summary>
    /// Gets the Coefficients
    /// </summary>
    public IList<double> Coefficients
    {
      get
      {
        return getDoubleList("COEFFICIENTS").AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the References
    /// </summary>
    public IList<double> References
    {
      get
      {
        return getDoubleList("REFERENCES").AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Plus Tolerances
    /// </summary>
    public IList<double> PlusTolerances
    {
      get
      {
        return getDoubleList("PLUS-TOLERANCES").AsReadOnly();
      }
    }

    /// <summary>
    /// Gets teh Minus Tolerances
    /// </summary>
    public IList<double> MinusTolerances
    {
      get
      {
        return getDoubleList("MINUS-TOLERANCES").AsReadOnly();
      }
    }
  }

  /// <summary>
  /// A calibration-object is used to store the results of a calibration procedure, 
  /// which may be done using several different means, including: component calibration, 
  /// field comparison, etc. 
  /// </summary>
  [Serializable()]
  public class Calibration : StaticData
  {
    private List<Channel> calibratedChannels;
    private List<Channel> uncalibratedChannels;
    private List<CalibrationCoefficient> coefficients;
    private List<CalibrationMeasurement> measurements;
    private List<Parameter> parameters;

    /// <summary>
    /// The constructor
    /// </summary>
    public Calibration(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the Method
    /// </summary>
    public String Method
    {
      get
      {
        return componentObject.ValueAsString("METHOD");
      }
    }

    /// <summary>
    /// Gets teh Calibrated Channels
    /// </summary>
    public IList<Channel> CalibratedChannels
    {
      get
      {
        // Cached after the first read. Non-OBNAME entries and unresolved channels are left out.
        if (calibratedChannels == null)
        {
          calibratedChannels = new List<Channel>();
          ValueList l = componentObject.ValueList("CALIBRATED-CHANNELS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Channel ch = componentObject.LogicalFile.FindChannel((OBNAME)o);
                if (ch != null)
                  calibratedChannels.Add(ch);
              }
            }
          }
        }
        return calibratedChannels.AsReadOnly();
      }
    }

    /// <summary>
    /// gets the Calibrated Channel Count
    /// </summary>
    public int CalibratedChannelCount
    {
      get
      {
        // Reading the count builds the cached list if it does not exist yet. The count covers
        // resolved channels only.
        return CalibratedChannels.Count;
      }
    }

    /// <summary>
    /// Gets the Uncalibrated Channels
    /// </summary>
    public IList<Channel> UncalibratedChannels
    {
      get
      {
        if (uncalibratedChannels == null)
        {
          uncalibratedChannels = new List<Channel>();
          ValueList l = componentObject.ValueList("UNCALIBRATED-CHANNELS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Channel ch = componentObject.LogicalFile.FindChannel((OBNAME)o);
                if (ch != null)
                  uncalibratedChannels.Add(ch);
              }
            }
          }
        }
        return uncalibratedChannels.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Uncalibrated Channel Count
    /// </summary>
    public int UncalibratedChannelCount
    {
      get
      {
        // Triggers the lookup on first use and counts only the channels that resolved.
        return UncalibratedChannels.Count;
      }
    }

    /// <summary>
    /// Gets the Coeffecients
    /// </summary>
    public IList<CalibrationCoefficient> Coefficients
    {
      get
      {
        // Each entry refers to a separate calibration-coefficient object, and it is resolved by
        // name.
        if (coefficients == null)
        {
          coefficients = new List<CalibrationCoefficient>();
          ValueList l = componentObject.ValueList("COEFFICIENTS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                CalibrationCoefficient c = componentObject.LogicalFile.FindCalibrationCoefficient((OBNAME)o);
                if (c != null)
                  coefficients.Add(c);
              }
            }
          }
        }
        return coefficients.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Coefficeint Count
    /// </summary>
    public int CoefficientCount
    {
      get
      {
        // Counts only the coefficient objects that resolved, not the raw references.
        return Coefficients.Count;
      }
    }

    /// <summary>
    /// Gets the Measurments
    /// </summary>
    public IList<CalibrationMeasurement> Measurements
    {
      get
      {
        // Resolved lazily in the same way as Coefficients. Missing measurements are dropped.
        if (measurements == null)
        {
          measurements = new List<CalibrationMeasurement>();
          ValueList l = componentObject.ValueList("MEASUREMENTS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                CalibrationMeasurement m = componentObject.LogicalFile.FindCalibrationMeasurement((OBNAME)o);
                if (m != null)
                  measurements.Add(m);
              }
            }
          }
        }
        return measurements.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Measurement Count
    /// </summary>
    public int MeasurementCount
    {
      get
      {
        // Reading the count builds the cached list if needed.
        return Measurements.Count;
      }
    }

    /// <summary>
    /// Gets the ParameterS
    /// </summary>
    public IList<Parameter> Parameters
    {
      get
      {
        // Cached after the first read. Unresolved parameter names are skipped.
        if (parameters == null)
        {
          parameters = new List<Parameter>();
          ValueList l = componentObject.ValueList("PARAMETERS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Parameter p = componentObject.LogicalFile.FindParameter((OBNAME)o);
                if (p != null)
                  parameters.Add(p);
              }
            }
          }
        }
        return parameters.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets teh Parameter Count
    /// </summary>
    public int ParameterCount
    {
      get
      {
        // Counts only the resolved parameters.
        return Parameters.Count;
      }
    }
  }

  /// <summary>
  /// A computation-object is used to store properties and parameters for a specific 
  /// computation or methodology for computing a channel output. 
  /// </summary>
  [Serializable()]
  public class Computation : StaticData
  {
    private List<Axis> axis;
    private List<Zone> zones;

    /// <summary>
    /// The constructor
    /// </summary>
    public Computation(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the long name
    /// </summary>
    public String LongName
    {
      get
      {
        String r = "";
        Object o = componentObject.Value("LONG-NAME");
        // A reference is resolved to a long-name object. Any other non-null value is used as text,
        // and null gives an empty string.
        if (o is OBNAME)
        {
          ComponentObject c = this.componentObject.LogicalFile.FindObject((OBNAME)o);
          if (c != null)
            r = new LongName(c).AsString;
        }
        else if (o != null)
          r = o.ToString();
        return r;
      }
    }

    /// <summary>
    /// Gets the Properties
    /// </summary>
    public List<String> Properties
    {
      get
      {
        // Unlike the other list properties, this returns the list itself and not a read-only
        // wrapper.
        return getStringList("PROPERTIES");
      }
    }

    /// <summary>
    /// Gets teh Dimensions
    /// </summary>
    public IList<int> Dimensions
    {
      get
      {
        return getIntList("DIMENSION").AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Dimensions as String
    /// </summary>
    public String DimensionsAsString
    {
      get
      {
        String r = "";
        foreach (int i in Dimensions)
          r = concat(r, i.ToString(), ", ");
        return r;
      }
    }

    /// <summary>
    /// Gets the Axis
    /// </summary>
    public IList<Axis> Axis
    {
      get
      {
        // Cached after the first read. Only OBNAME entries that resolve to an axis are kept.
        if (axis == null)
        {
          axis = new List<Axis>();
          ValueList l = componentObject.ValueList("AXIS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Axis a = componentObject.LogicalFile.FindAxis((OBNAME)o);
                if (a != null)
                  axis.Add(a);
              }
            }
          }
        }
        return axis.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Zones
    /// </summary>
    public IList<Zone> Zone
    {
      get
      {
        // Cached after the first read. Only OBNAME entries that resolve to a zone are kept.
        if (zones == null)
        {
          zones = new List<Zone>();
          ValueList l = componentObject.ValueList("ZONES");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Zone z = componentObject.LogicalFile.FindZone((OBNAME)o);
                if (z != null)
                  zones.Add(z);
              }
            }
          }
        }
        return zones.AsReadOnly();
      }
    }
  }

  /// <summary>
  /// An equipment-object is used to store a physical device from 
  /// the surface to the bottom of the tool. 
  /// </summary>
  [Serializable()]
  public class Equipment : StaticData
  {
    /// <summary>
    /// The constructor
    /// </summary>
    public Equipment(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the Trademark Name
    /// </summary>
    public String TrademarkName
    {
      get
      {
        return componentObject.ValueAsString("TRADEMARK-NAME");
      }
    }

    /// <summary>
    /// Gets the Status
    /// </summary>
    public Boolean Status
    {
      get
      {
        return componentObject.ValueAsBoolean("STATUS");
      }
    }

    /// <summary>
    /// Gets the Type
    /// </summary>
    public String Type
    {
      get
      {
        return componentObject.ValueAsString("TYPE");
      }
    }

    /// <summary>
    /// Gets the SerialNumber
    /// </summary>
    public String SerialNumber
    {
      get
      {
        return componentObject.ValueAsString("SERIAL-NUMBER");
      }
    }

    /// <summary>
    /// Gets the Location
    /// </summary>
    public String Location
    {
      get
      {
        return componentObject.ValueAsString("LOCATION");
      }
    }

    /// <summary>
    /// Gets the Height
    /// </summary>
    public double Height
    {
      get
      {
        return componentObject.ValueAsDouble("HEIGHT");
      }
    }

    /// <summary>
    /// Gets the Length
    /// </summary>
    public double Length
    {
      get
      {
        return componentObject.ValueAsDouble("LENGTH");
      }
    }

    /// <summary>
    /// Gets the Minimum Diameter
    /// </summary>
    public double MinimumDiameter
    {
      get
      {
        return componentObject.ValueAsDouble("MINIMUM-DIAMETER");
      }
    }

    /// <summary>
    /// Gets the Maximum Diameter
    /// </summary>
    public double MaximumDiameter
    {
      get
      {
        return componentObject.ValueAsDouble("MAXIMUM-DIAMETER");
      }
    }

    /// <summary>
    /// Gets the Volume
    /// </summary>
    public double Volume
    {
      get
      {
        // This label differs in case from the upper-case labels used for the other attributes.
        return componentObject.ValueAsDouble("Volume");
      }
    }

    /// <summary>
    /// Gets teh Weight
    /// </summary>
    public double Weight
    {
      get
      {
        return componentObject.ValueAsDouble("WEIGHT");
      }
    }

    /// <summary>
    /// Gets the Hole Size
    /// </summary>
    public double HoleSize
    {
      get
      {
        return componentObject.ValueAsDouble("HOLE-SIZE");
      }
    }

    /// <summary>
    /// Gets the Pressure
    /// </summary>
    public double Pressure
    {
      get
      {
        return componentObject.ValueAsDouble("PRESSURE");
      }
    }

    /// <summary>
    /// Gets the Temperature
    /// </summary>
    public double Temperature
    {
      get
      {
        return componentObject.ValueAsDouble("TEMPERATURE");
      }
    }

    /// <summary>
    /// Gets teh VERTICAL-DEPTH
    /// </summary>
    public double VerticalDepth
    {
      get
      {
        return componentObject.ValueAsDouble("VERTICAL-DEPTH");
      }
    }

    /// <summary>
    /// Gets teh Radial Drift
    /// </summary>
    public double RadialDrift
    {
      get
      {
        return componentObject.ValueAsDouble("RADIAL-DRIFT");
      }
    }

    /// <summary>
    /// Gets teh Angular Drift
    /// </summary>
    public double AngularDrift
    {
      get
      {
        return componentObject.ValueAsDouble("ANGULAR-DRIFT");
      }
    }
  }

  /// <summary>
  /// A tool-object is used to document the use of one or more pieces of downhole equipment 
  /// in a job or a part of a job. In DLIS, each equipment-object must belong to a tool-object.
  /// In many cases, a tool will consist of only a single piece of equipment. 
  /// </summary>
  [Serializable()]
  public class Tool : StaticData
  {
    private List<Equipment> parts;
    private List<Channel> channels;
    private List<Parameter> parameters;

    /// <summary>
    /// The constructor
    /// </summary>
    public Tool(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the Description
    /// </summary>
    public String Description
    {
      get
      {
        return componentObject.ValueAsString("DESCRIPTION");
      }
    }

    /// <summary>
    /// Gets the TrademarkName
    /// </summary>
    public String TrademarkName
    {
      get
      {
        return componentObject.ValueAsString("TRADEMARK-NAME");
      }
    }

    /// <summary>
    /// Gets the GenericName
    /// </summary>
    public String GenericName
    {
      get
      {
        return componentObject.ValueAsString("GENERIC-NAME");
      }
    }

    /// <summary>
    /// Gets the Status
    /// </summary>
    public Boolean Status
    {
      get
      {
        return componentObject.ValueAsBoolean("STATUS");
      }
    }

    /// <summary>
    /// Gets the Parts
    /// </summary>
    public IList<Equipment> Parts
    {
      get
      {
        // Cached after the first read. Only OBNAME entries that resolve to equipment are kept.
        if (parts == null)
        {
          parts = new List<Equipment>();
          ValueList l = componentObject.ValueList("PARTS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Equipment eq = componentObject.LogicalFile.FindEquipment((OBNAME)o);
                if (eq != null)
                  parts.Add(eq);
              }
            }
          }
        }
        return parts.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the parts count
    /// </summary>
    public int PartCount
    {
      get
      {
        // Reading the count builds the cached list if needed, and it counts resolved parts only.
        return Parts.Count;
      }
    }

    /// <summary>
    /// Gets the Channels
    /// </summary>
    public IList<Channel> Channels
    {
      get
      {
        // Cached after the first read. Unresolved channels are dropped.
        if (channels == null)
        {
          channels = new List<Channel>();
          ValueList l = componentObject.ValueList("CHANNELS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Channel ch = componentObject.LogicalFile.FindChannel((OBNAME)o);
                if (ch != null)
                  channels.Add(ch);
              }
            }
          }
        }
        return channels.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the channel count
    /// </summary>
    public int ChannelCount
    {
      get
      {
        // Reading the count triggers the lookup and counts resolved channels only.
        return Channels.Count;
      }
    }
    /// <summary>
    /// Gets the Parameters
    /// </summary>
    public IList<Parameter> Parameters
    {
      get
      {
        // Cached after the first read. Unresolved parameters are dropped.
        if (parameters == null)
        {
          parameters = new List<Parameter>();
          ValueList l = componentObject.ValueList("PARAMETERS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Parameter p = componentObject.LogicalFile.FindParameter((OBNAME)o);
                if (p != null)
                  parameters.Add(p);
              }
            }
          }
        }
        return parameters.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the parameter count
    /// </summary>
    public int ParameterCount
    {
      get
      {
        // Reading the count triggers the lookup and counts resolved parameters only.
        return Parameters.Count;
      }
    }
  }

  /// <summary>
  /// A process-object is used to store a process used to produce channel output, 
  /// along with the inputs, outputs, and parameters used during the process. 
  /// </summary>
  [Serializable()]
  public class Process : StaticData
  {
    private List<Channel> inputChannels;
    private List<Channel> outputChannels;
    private List<Computation> inputComputations;
    private List<Computation> outputComputations;
    private List<Parameter> parameters;

    /// <summary>
    /// The constructor
    /// </summary>
    public Process(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets teh Description
    /// </summary>
    public String Description
    {
      get
      {
        String r = "";
        // DESCRIPTION may be a reference to a long-name object or a plain value. A missing value
        // gives an empty string.
        Object o = componentObject.Value("DESCRIPTION");
        if (o is OBNAME)
        {
          ComponentObject c = this.componentObject.LogicalFile.FindObject((OBNAME)o);
          if (c != null)
            r = new LongName(c).AsString;
        }
        else if (o != null)
          r = o.ToString();

        return r;
      }
    }

    /// <summary>
    /// Gets the Trademark Name
    /// </summary>
    public String TrademarkName
    {
      get
      {
        return componentObject.ValueAsString("TRADEMARK-NAME");
      }
    }

    /// <summary>
    /// Gets the Version
    /// </summary>
    public String Version
    {
      get
      {
        return componentObject.ValueAsString("VERSION");
      }
    }

    /// <summary>
    /// Gets the Status
    /// </summary>
    public String Status
    {
      get
      {
        // Returned as text here, unlike the Boolean Status of Equipment and Tool.
        return componentObject.ValueAsString("STATUS");
      }
    }

    /// <summary>
    /// Gets teh Input Channels
    /// </summary>
    public IList<Channel> InputChannels
    {
      get
      {
        // Cached after the first read. Only OBNAME entries that resolve to channels are kept.
        if (inputChannels == null)
        {
          inputChannels = new List<Channel>();
          ValueList l = componentObject.ValueList("INPUT-CHANNELS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Channel ch = componentObject.LogicalFile.FindChannel((OBNAME)o);
                if (ch != null)
                  inputChannels.Add(ch);
              }
            }
          }
        }
        return inputChannels.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Ouput Channels
    /// </summary>
    public IList<Channel> OutputChannels
    {
      get
      {
        // Cached after the first read. Only OBNAME entries that resolve to channels are kept.
        if (outputChannels == null)
        {
          outputChannels = new List<Channel>();
          ValueList l = componentObject.ValueList("OUTPUT-CHANNELS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Channel ch = componentObject.LogicalFile.FindChannel((OBNAME)o);
                if (ch != null)
                  outputChannels.Add(ch);
              }
            }
          }
        }
        return outputChannels.AsReadOnly();
      }
    }
    /// <summary>
    /// Gets the Input Computations
    /// </summary>
    public IList<Computation> InputComputations
    {
      get
      {
        // Cached after the first read. Only OBNAME entries that resolve to computations are kept.
        if (inputComputations == null)
        {
          inputComputations = new List<Computation>();
          ValueList l = componentObject.ValueList("INPUT-COMPUTATIONS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Computation ch = componentObject.LogicalFile.FindComputation((OBNAME)o);
                if (ch != null)
                  inputComputations.Add(ch);
              }
            }
          }
        }
        return inputComputations.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets teh Output Computations
    /// </summary>
    public IList<Computation> OutputComputations
    {
      get
      {
        // Cached after the first read. Only OBNAME entries that resolve to computations are kept.
        if (outputComputations == null)
        {
          outputComputations = new List<Computation>();
          ValueList l = componentObject.ValueList("OUTPUT-COMPUTATIONS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Computation ch = componentObject.LogicalFile.FindComputation((OBNAME)o);
                if (ch != null)
                  outputComputations.Add(ch);
              }
            }
          }
        }
        return outputComputations.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Parameters
    /// </summary>
    public IList<Parameter> Parameters
    {
      get
      {
        // Cached after the first read. Unresolved parameters are dropped.
        if (parameters == null)
        {
          parameters = new List<Parameter>();
          ValueList l = componentObject.ValueList("PARAMETERS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Parameter p = componentObject.LogicalFile.FindParameter((OBNAME)o);
                if (p != null)
                  parameters.Add(p);
              }
            }
          }
        }
        return parameters.AsReadOnly();
      }
    }
  }

  /// <summary>
  /// A group-object is used to store information about 
  /// a collection of other Logical Objects. 
  /// </summary>
  [Serializable()]
  public class Group : StaticData
  {
    private List<BaseIPObject> objectList;
    private List<Group> groupList;

    /// <summary>
    /// The constructor
    /// </summary>
    public Group(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the Description
    /// </summary>
    public String Description
    {
      get
      {
        return componentObject.ValueAsString("DESCRIPTION");
      }
    }

    /// <summary>
    /// Gets the ObjectType
    /// </summary>
    public String ObjectType
    {
      get
      {
        return componentObject.ValueAsString("OBJECT-TYPE");
      }
    }

    /// <summary>
    /// Gets the Object List
    /// </summary>
    public IList<BaseIPObject> ObjectList
    {
      get
      {
        // The members can be of any object type, so each resolved object is wrapped through
        // CreateInstance and not through a typed finder.
        if (objectList == null)
        {
          objectList = new List<BaseIPObject>();
          ValueList l = componentObject.ValueList("OBJECT-LIST");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                ComponentObject c = componentObject.LogicalFile.FindObject((OBNAME)o);
                if (c != null)
                  objectList.Add(DLISUtils.CreateInstance(c));
              }
              else if (o is OBJREF)
              {
                OBJREF objRef = (OBJREF)o;
                ComponentObject c = componentObject.LogicalFile.FindObject(objRef.OBName);
                if (c != null)
                  objectList.Add(DLISUtils.CreateInstance(c));
              }
            }
          }
        }
        return objectList.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the group list
    /// </summary>
    public IList<Group> GroupList
    {
      get
      {
        // Cached after the first read. Only OBNAME entries that resolve to groups are kept.
        if (groupList == null)
        {
          groupList = new List<Group>();
          ValueList l = componentObject.ValueList("GROUP-LIST");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Group g = componentObject.LogicalFile.FindGroup((OBNAME)o);
                if (g != null)
                  groupList.Add(g);
              }
            }
          }
        }
        return groupList.AsReadOnly();
      }
    }
  }

  /// <summary>
  /// A splice-object is used to store channel splicing information.
  /// </summary>
  [Serializable()]
  public class Splice : StaticData
  {
    private List<Channel> inputChannels;
    private List<Zone> zones;

    /// <summary>
    /// The constructor
    /// </summary>
    public Splice(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the Output Channel
    /// </summary>
    public Channel OutputChannel
    {
      get
      {
        ValueList l = componentObject.ValueList("OUTPUT-CHANNEL");
        // Only the first entry counts. The result is null when the attribute is absent or empty,
        // when the first entry is not an OBNAME, or when no channel matches.
        if (l != null && l.Count > 0 && l[0] is OBNAME)
        {
          Channel ch = componentObject.LogicalFile.FindChannel((OBNAME)l[0]);
          return ch;
        }
        return null;
      }
    }

    /// <summary>
    /// Gets the Object List
    /// </summary>
    public IList<Channel> ObjectList
    {
      get
      {
        // Holds the INPUT-CHANNELS attribute, even though the property is named ObjectList. It is
        // cached after the first read.
        if (inputChannels == null)
        {
          inputChannels = new List<Channel>();
          ValueList l = componentObject.ValueList("INPUT-CHANNELS");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Channel ch = componentObject.LogicalFile.FindChannel((OBNAME)o);
                if (ch != null)
                  inputChannels.Add(ch);
              }
            }
          }
        }
        return inputChannels.AsReadOnly();
      }
    }

    /// <summary>
    /// Gets the Zones
    /// </summary>
    public IList<Zone> Zones
    {
      get
      {
        // Cached after the first read. Only OBNAME entries that resolve to zones are kept.
        if (zones == null)
        {
          zones = new List<Zone>();
          ValueList l = componentObject.ValueList("ZONES");
          if (l != null)
          {
            foreach (Object o in l)
            {
              if (o is OBNAME)
              {
                Zone z = componentObject.LogicalFile.FindZone((OBNAME)o);
                if (z != null)
                  zones.Add(z);
              }
            }
          }
        }
        return zones.AsReadOnly();
      }
    }
  }

  /// <summary>
  /// A zone-object is used to store information on the depth and vertical 
  /// depth (TVD) boundaries of a specific zone. 
  /// </summary>
  [Serializable()]
  public class Zone : StaticData
  {
    /// <summary>
    /// The constructor
    /// </summary>
    public Zone(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the Description
    /// </summary>
    public String Description
    {
      get
      {
        return componentObject.ValueAsString("DESCRIPTION");
      }
    }

    /// <summary>
    /// Gets the Domain
    /// </summary>
    public String Domain
    {
      get
      {
        return componentObject.ValueAsString("DOMAIN");
      }
    }

    /// <summary>
    /// Gets the Maximum
    /// </summary>
    public double Maximum
    {
      get
      {
        return componentObject.ValueAsDouble("MAXIMUM");
      }
    }

    /// <summary>
    /// Gets the Minimum
    /// </summary>
    public double Minimum
    {
      get
      {
        return componentObject.ValueAsDouble("MINIMUM");
      }
    }
  }

  /// <summary>
  /// Each axis-object defines a set of coordinate values and various 
  /// associated spacings along the coordinate values. 
  /// </summary>
  [Serializable()]
  public class Axis : BaseIPObject, IAxis
  {
    /// <summary>
    /// The constructor
    /// </summary>
    public Axis(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the ID
    /// </summary>
    public String ID
    {
      get
      {
        return componentObject.ValueAsString("AXIS-ID");
      }
    }

    /// <summary>
    /// Gets the Coordinates
    /// </summary>
    public String Coordinates
    {
      get
      {
        String r = "";
        ValueList l = componentObject.ValueList("COORDINATES");
        if (l != null)
        {
          // Coordinates are joined with ", " into a single string. An absent attribute gives an
          // empty string.
          foreach (Object o in l)
            r = concat(r, o.ToString(), ", ");
        }
        return r;
      }
    }

    /// <summary>
    /// Gets the Spacing
    /// </summary>
    public String Spacing
    {
      get
      {
        return componentObject.ValueAsString("SPACING");
      }
    }

    /// <summary>
    /// Gets the coordinates units
    /// </summary>
    public String CoordinatesUnits
    {
      get
      {
        return componentObject.Units("COORDINATES");
      }
    }

    /// <summary>
    /// Gets the Spacing Units
    /// </summary>
    public String SpacingUnits
    {
      get
      {
        return componentObject.Units("SPACING");
      }
    }

  }

  /// <summary>
  /// A textual-data-object is used to record textual information 
  /// in the context of a frame. 
  /// </summary>
  [Serializable()]
  public class TextualData : BaseIPObject
  {
    /// <summary>
    /// The constructor
    /// </summary>
    public TextualData(ComponentObject componentObject)
      : base(componentObject)
    {
    }
  }

  /// <summary>
  /// A message-object is used to record the contents of 
  /// informational messages generated by rig personnel, shop personnel, 
  /// or on-line software. 
  /// </summary>
  [Serializable()]
  public class Message : TextualData
  {
    /// <summary>
    /// The constructor
    /// </summary>
    public Message(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the Type
    /// </summary>
    public String Type
    {
      get
      {
        return componentObject.ValueAsString("TYPE");
      }
    }

    /// <summary>
    /// Gets the message time
    /// </summary>
    public DateTime Time
    {
      get
      {
        // A DTIME value is read directly as a DateTime.
        if (componentObject.RepCode("TIME") == RepresentationCode.DTIME)
          return componentObject.ValueAsDateTime("TIME");
        else
        {
          // Any other code is treated as a count of minutes added to DateTime.MinValue. For
          // example, 90 gives one hour and thirty minutes after DateTime.MinValue.
          DateTime result = DateTime.MinValue;
          return result.AddMinutes(componentObject.ValueAsDouble("TIME"));
        }
      }
    }

    /// <summary>
    /// Gets the Borehole Drift
    /// </summary>
    public double BoreholeDrift
    {
      get
      {
        return componentObject.ValueAsDouble("BOREHOLE-DRIFT");
      }
    }

    /// <summary>
    /// Gets the Vertical Depth
    /// </summary>
    public double VerticalDepth
    {
      get
      {
        return componentObject.ValueAsDouble("VERTICAL-DEPTH");
      }
    }

    /// <summary>
    /// Gets the Radial Drift
    /// </summary>
    public double RadialDrift
    {
      get
      {
        return componentObject.ValueAsDouble("RADIAL-DRIFT");
      }
    }

    /// <summary>
    /// Gets the  Angular Drift
    /// </summary>
    public double AngularDrift
    {
      get
      {
        return componentObject.ValueAsDouble("ANGULAR-DRIFT");
      }
    }

    /// <summary>
    /// Gets the Text
    /// </summary>
    public String Text
    {
      get
      {
        return componentObject.ValueAsString("TEXT");
      }
    }
  }

  /// <summary>
  /// A comment-object is used to record annotations pertaining to an associated frame. 
  /// </summary>
  [Serializable()]
  public class Comment : TextualData
  {
    /// <summary>
    /// The constructor
    /// </summary>
    public Comment(ComponentObject componentObject)
      : base(componentObject)
    {
    }

    /// <summary>
    /// Gets the Text
    /// </summary>
    public String Text
    {
      get
      {
        return componentObject.ValueAsString("TEXT");
      }
    }
  }
}
