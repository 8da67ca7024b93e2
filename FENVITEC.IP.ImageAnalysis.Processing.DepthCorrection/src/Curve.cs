using System;

using FENVITEC.IP.API;
using FENVITEC.IP.Units;
using FENVITEC.IP.Resources;

using FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection.Exceptions;

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
  /// <summary>
  /// Information about a curve that will have auto-step processing done on it. This curve may be a
  /// non-array curve, or the Z-array of an array curve.
  /// </summary>
  public class Curve
  {
    #region Data Members

    private const char CurveNameSeparator = ':';

    #region Original information about the curve

    /// <summary>
    /// Description of the curve used in messages reported by the library.
    /// </summary>
    protected string _Description;

    /// <summary>
    /// Full name of the curve.
    /// </summary>
    protected string _FullName;

    /// <summary>
    /// True if a native IP curve exists for this Curve object.
    /// </summary>
    protected bool _IpCurveExists;

    /// <summary>
    /// True if the curve is an array curve (it has data along both the depth 
    /// and Z-axis values).
    /// </summary>
    protected bool _IsArray;

    /// <summary>
    /// True if the curve has a non-unity number of values along the Z-axis.
    /// </summary>
    protected bool _IsZArray;
    /// <summary>
    /// True if the curve exists and contains at least one (non-null) value.
    /// This value is calculated on-demand by call to <see cref="GetCurveInfo"/>.
    /// </summary>
    protected bool _HasData;

    /// <summary>
    /// Native IP curve for non-array curve, Z-array for an array curve.
    /// Null if the Curve object does not have a native IP curve.
    /// </summary>
    protected ICurve _IpCurve;

    /// <summary>
    /// Curve set of the curve if an IP curve exists, otherwise the curve set
    /// of the curve for which the Curve object was constructed with only a 
    /// curve set object and no curve object.
    /// </summary>
    protected ICurveSet _CurveSet;

    /// <summary>
    /// The number of elements of the native curve along the depth axis.
    /// For non-Array curves this is one.
    /// </summary>
    protected int _XDimension;
    /// <summary>
    /// The number of elements of the native curve the z-axis.  For non-Array curves this is one.
    /// </summary>
    protected int _ZDimension;

    /// <summary>
    /// The sampling rate in native depth units (depth units of the curve set).
    /// </summary>
    protected double _DepthStep_native;

    /// <summary>
    /// The sampling rate in SI depth units (the IP standard depth units).
    /// </summary>
    protected double _DepthStep_m;

    /// <summary>
    /// Converter to and from the IP standard unit for the unit type relating to
    /// the units of this curve.
    /// </summary>
    /// <remarks>
    /// Note that the IP standard unit symbol has to be obtained by abstract 
    /// knowledge as exposed in <see cref="StandardUnitSymbol.GetSymbol(StandardUnit)"/>.
    /// </remarks>
    protected DataConverter _Converter;

    /// <summary>
    /// Units of the curve. This is the StandardUnit corresponding to the native 
    /// units string obtained from the IP curve. 
    /// </summary>
    protected StandardUnit _Units;

    /// <summary>
    /// Units of depth for the curve set. This is the StandardUnit corresponding 
    /// to the native depth units string obtained from the IP curve. 
    /// </summary>
    protected StandardUnit _DepthUnits;

    /// <summary>
    /// Converter to/from the IP standard length unit to the depth units of the 
    /// curve set.
    /// </summary>
    protected DataConverter _DepthConverter;

    /// <summary>
    /// The depth curve for this curve.
    /// </summary>
    protected ICurve _DepthCurve;

    #endregion Original information about the curve

    #region Measured information about the curve

    /// <summary>
    /// True when information about the non-native curve has been obtained, so that
    /// it does not need to be obtained again (expensive if curve is large).
    /// </summary>
    protected bool CurveInfoObtained = false;

    /// <summary>
    /// Number of values in the curve (this includes null as well as non-null values).
    /// </summary>
    protected int _ValueCount = 0;
    /// <summary>
    /// Number of non-null values in the curve. If this value is zero, there is no
    /// data for this curve at all and it will not be processed for auto-step.
    /// </summary>
    protected int _NonNullValueCount = 0;

    /// <summary>
    /// Depth of the top of the curve, first value in the curve data.
    /// </summary>
    protected double _TopDepth_native;

    /// <summary>
    /// Depth of the bottom of the curve, last value in the curve data.
    /// </summary>
    protected double _BottomDepth_native;

    /// <summary>
    /// The first, shallowest, non-null value in the curve.
    /// </summary>
    protected double _TopValidValue_native;
    /// <summary>
    /// The last, deepest, non-null value in the curve.
    /// </summary>
    protected double _BottomValidValue_native;

    /// <summary>
    /// The average of the non-null values of the curve.
    /// </summary>
    protected double _AverageValue_native;

    /// <summary>
    /// The type of the curve. Set in the constructor, most so it could be 
    /// subclassed by a concrete type providing an abstract type base class.
    /// </summary>
    protected CurveType _CurveType;

    /// <summary>
    /// The pattern of data in the curve, calculated when the curve is read.
    /// </summary>
    protected CurvePattern _CurvePattern;

    /// <summary>
    /// Number of non-null values in the curve data that increased from the immediately 
    /// previous non-null value in the curve data.
    /// </summary>
    protected int StepUpCount;

    /// <summary>
    /// Number of non-null values in the curve data that decreased from the immediately 
    /// previous non-null value in the curve data.
    /// </summary>
    protected int StepDownCount;

    /// <summary>
    /// Number of non-null values in the curve data that were the same as the immediately 	
    /// previous non-null value in the curve data.
    /// </summary>
    protected int StepZeroCount;

    /// <summary>
    /// Standard deviation of the non-null values in the curve, in native units.
    /// </summary>
    protected double _StdDeviationOfValues;

    #endregion
    #endregion Data Members

    #region Properties

    #region Original information about the curve

    /// <summary>
    /// Gets the description of the curve used in messages reported by the library.
    /// </summary>
    public string Description
    {
      get
      {
        return _Description;
      }
    }

    /// <summary>
    /// Gets the full name of the curve.
    /// </summary>
    public string FullName
    {
      get
      {
        return _FullName;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the curve exists.
    /// </summary>
    public bool IpCurveExists
    {
      get
      {
        return _IpCurveExists;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the curve is an array.
    /// </summary>
    public bool IsArray
    {
      get
      {
        return _IsArray;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the curve is a Z array.
    /// </summary>
    public bool IsZArray
    {
      get
      {
        return _IsZArray;
      }
    }

    /// <summary>
    /// Gets the ICurve IP API interface reference of the curve.
    /// </summary>
    public ICurve IpCurve
    {
      get
      {
        return _IpCurve;
      }
    }

    /// <summary>
    /// Gets the depth curve reference of the curve.
    /// </summary>
    public ICurve DepthCurve
    {
      get
      {
        return _DepthCurve;
      }
    }

    /// <summary>
    /// Gets the Z-array of the curve.
    /// </summary>
    public ICurve ArrayCurve
    {
      get
      {
        return _IpCurve;
      }
    }

    /// <summary>
    /// Gets the array dimension of the curve along the X-axis if the curve is an array.
    /// </summary>
    /// <remarks>
    /// The value is 1 if the curve is not array.
    /// </remarks>
    public int XDimension
    {
      get
      {
        return _XDimension;
      }
    }

    /// <summary>
    /// Gets the array dimension of the curve along the Z-axis if the curve is an array.
    /// </summary>
    /// <remarks>
    /// The value is 1 if the curve is not array.
    /// </remarks>
    public int ZDimension
    {
      get
      {
        return _ZDimension;
      }
    }

    /// <summary>
    /// Gets the sampling rate of the curve set in native depth units.
    /// </summary>
    public double DepthStep_native
    {
      get
      {
        return _DepthStep_native;
      }
    }

    /// <summary>
    /// Gets the sampling rate of the curve set in meters.
    /// </summary>
    public double DepthStep_m
    {
      get
      {
        return _DepthStep_m;
      }
    }

    /// <summary>
    /// Gets the data converter from native unit to SI (en.m) units, and vice versa.
    /// </summary>
    public DataConverter Converter
    {
      get
      {
        return _Converter;
      }
    }

    /// <summary>
    /// Gets the depth data converter from native unit to SI (en.m) units, and vice versa.
    /// </summary>
    public DataConverter DepthConverter
    {
      get
      {
        return _DepthConverter;
      }
    }

    /// <summary>
    /// Gets or sets the units of the curve.
    /// </summary>
    /// <remarks>
    /// The value is set to <c>StandardUnits.Unknown</c> if the curve units are 
    /// not defined.
    /// </remarks>
    public StandardUnit Units
    {
      get
      {
        return _Units;
      }
      set
      {
        // Setting the units also writes the matching symbol back to the IP curve, but only when
        // one exists. The converter is not rebuilt here.
        _Units = value;
        if (_IpCurveExists)
        {
          _IpCurve.Units = StandardUnitSymbol.GetSymbol(value);
        }
      }
    }
    /// <summary>
    /// Gets a value indicating whether the curve has valid units.
    /// </summary>
    /// <remarks>
    /// Note that IP curves do not need to have valid units.
    /// If the IP curve exists but there are not valid units, then the user must
    /// supply units for this curve (adhering to q convention based on curve 
    /// mnemonic) and IP curveSet.setCurveUnits must be called.
    /// </remarks>
    public bool HasValidUnits
    {
      get
      {
        return (_Units != StandardUnit.Unknown);
      }
    }

    /// <summary>
    /// Gets the units of depth for the curve set of the curve.
    /// </summary>
    public StandardUnit DepthUnits
    {
      get
      {
        return _DepthUnits;
      }
    }
    /// <summary>
    /// Gets a value indicating whether the curve has valid depth units.
    /// </summary>
    public bool HasValidDepthUnits
    {
      get
      {
        return (_DepthUnits != StandardUnit.Unknown);
      }
    }

    /// <summary>
    /// Gets the unit string that applies to depth values on the curve set.
    /// </summary>
    /// <remarks>
    /// If the depth units are 
    /// not valid, an empty string is returned.  Use <see cref="HasValidDepthUnits"/> to
    /// check for existence of valid units.
    /// </remarks>
    public string DepthUnitSymbol
    {
      get
      {
        return StandardUnitSymbol.GetSymbol(_DepthUnits);
      }
    }

    /// <summary>
    /// Gets a value indicating whether the curve has is data for the curve.
    /// </summary>
    public bool HasData
    {
      get
      {
        if (!_IpCurveExists)
        {
          return false;
        }

        // The first access to any measured property triggers the full read pass; later accesses
        // use the cached results.
        GetCurveInfo();

        return _HasData;
      }
    }
    /// <summary>
    /// Gets the number of values (null and non-null) in the curve.
    /// </summary>
    public int ValueCount
    {
      get
      {
        if (!_IpCurveExists)
        {
          return 0;
        }

        GetCurveInfo();

        return _ValueCount;
      }
    }
    /// <summary>
    /// Gets the number of non-null values in the curve.
    /// </summary>
    public int NonNullValueCount
    {
      get
      {
        if (!_IpCurveExists)
        {
          return 0;
        }

        GetCurveInfo();

        return _NonNullValueCount;
      }
    }

    /// <summary>
    /// Gets the curve set of the curve.
    /// </summary>
    public ICurveSet CurveSet
    {
      get
      {
        return _CurveSet;
      }
    }

    /// <summary>
    /// Gets the curve name from the core full name of the curve.
    /// </summary>
    public string CurveName
    {
      get
      {
        string curveName;
        GetCurveName(_FullName, out curveName);
        return curveName;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the curve name is valid.
    /// </summary>
    /// <remarks>
    /// The name is invalid if the curve name is empty.
    /// </remarks>
    public bool IsNameValid
    {
      get
      {
        // The name is checked after any "set:" prefix has been stripped.
        string curveName = CurveName;
        // A name is valid only if it is 1 to 32 characters long, starts with a letter, and
        // continues with letters, digits or '_'. For example, "GR_1" passes, while "1GR" and
        // "GR-1" fail.
        if (curveName.Length == 0)
        {
          return false;
        }

        // Curve name length cannot be more than 32 characters
        if (curveName.Length > 32)
        {
          return false;
        }

        // First Character in the curve name must be in English Alphabet
        if (!Char.IsLetter(curveName[0]))
        {
          return false;
        }

        // The rest of the characters must be alphanumeric or '_'
        for (int i = 1; i < curveName.Length; i++)
        {
          if (!Char.IsLetterOrDigit(curveName[i]) && (curveName[i] != '_'))
          {
            return false;
          }
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the curve set of the curve exists.
    /// </summary>
    public bool CurveSetExists
    {
      get
      {
        return (_CurveSet != null);
      }
    }

    /// <summary>
    /// Gets the IP standard unit symbol string.
    /// </summary>
    public string UnitSymbol
    {
      get
      {
        return StandardUnitSymbol.GetSymbol(_Units);
      }
    }

    /// <summary>
    /// Get the top depth, in native depth units, of valid curve data.
    /// </summary>
    public double TopDepth_native
    {
      get
      {
        GetCurveInfo();

        return _TopDepth_native;
      }
    }

    /// <summary>
    /// Gets the top depth of valid curve data in meters.
    /// </summary>
    public double TopDepth_m
    {
      get
      {
        return _DepthConverter.ToSi(TopDepth_native);
      }
    }

    /// <summary>
    /// Gets the bottom depth, in native depth units, of valid curve data.
    /// </summary>
    public double BottomDepth_native
    {
      get
      {
        if (!_IpCurveExists)
        {
          // Unlike the other measured properties, this one throws explicitly when no IP curve
          // exists, before any read is attempted.
          throw new DepthCorrectException("{0} " + IpResources.ApplicationShortName +
            " curve does not exist", _Description);
        }

        GetCurveInfo();
        return _BottomDepth_native;
      }
    }

    /// <summary>
    /// Gets the bottom depth of valid curve data in meters.
    /// </summary>
    public double BottomDepth_m
    {
      get
      {
        return _DepthConverter.ToSi(BottomDepth_native);
      }
    }

    /// <summary>
    /// Gets the first valid value of the curve (native unit).
    /// </summary>
    public double TopValidValue_native
    {
      get
      {
        GetCurveInfo();

        return _TopValidValue_native;
      }
    }
    /// <summary>
    /// Gets the last valid value of the curve (native unit).
    /// </summary>
    public double BottomValidValue_native
    {
      get
      {
        GetCurveInfo();

        return _BottomValidValue_native;
      }
    }

    /// <summary>
    /// Gets the value of average of the curve (native unit).
    /// </summary>
    public double AverageValue_native
    {
      get
      {
        GetCurveInfo();

        return _AverageValue_native;
      }
    }

    /// <summary>
    /// Gets a value indicating that the data values in the curve are monotonic.
    /// </summary>
    public bool IsMonotonic
    {
      get
      {
        GetCurveInfo();

        return ((_CurvePattern == CurvePattern.MonotonicIncreasing) || (_CurvePattern == CurvePattern.MonotonicDecreasing));
      }
    }
    /// <summary>
    /// Gets the curve type of the curve object.
    /// </summary>
    public CurveType CurveType
    {
      get
      {
        return _CurveType;
      }
    }

    /// <summary>
    /// Gets the string to use in a message explaining why for this curve.
    /// </summary>
    public string NoDataReason
    {
      get
      {
        if (!_IpCurveExists)
        {
          return "not provided";
        }

        GetCurveInfo();
        if (!_HasData)
        {
          return "has no valid data";
        }

        return "";
      }
    }

    /// <summary>
    /// Gets the standard deviation of the non-null values in the curve in native units.
    /// </summary>
    public double StdDeviationOfValues
    {
      get
      {
        GetCurveInfo();
        return _StdDeviationOfValues;
      }
    }
    /// <summary>
    /// Gets the standard deviation of the non-null values in the curve in the standard SI units.
    /// </summary>
    public double StdDeviationOfValues_si
    {
      get
      {
        GetCurveInfo();
        return _Converter.ToSi(_StdDeviationOfValues);
      }
    }

    #endregion Original information about the curve


    #endregion Properties

    /// <summary>
    /// aCurve and its curve set must be non-null, because both are dereferenced immediately.
    /// _Converter is left null when the curve units are not valid for unitType, and _DepthConverter
    /// is left null when the depth units are not valid.
    /// </summary>
    public Curve(CurveType cType, string desc, string name, ICurve aCurve, UnitType unitType)
    {
      this._CurveType = cType;
      this._Description = desc;
      this._FullName = name;
      this._IpCurve = aCurve;
      this._CurveSet = aCurve.CurveSet;
      this._IpCurveExists = true;
      this._DepthCurve = aCurve.CurveSet.DepthCurve;

      // determine the dimensions of the curve
      this._XDimension = this.ArrayCurve.XDimension;
      this._ZDimension = this.ArrayCurve.YDimension;

      // A curve counts as an array if either dimension differs from 1. Only the Z dimension
      // decides whether values are read through the array accessor.
      this._IsArray = (this._XDimension != 1) || (this._ZDimension != 1);
      this._IsZArray = (this._ZDimension != 1);

      // set units if they are valid
      if (DataConverter.AreUnitsValid(unitType, aCurve.Units))
      {
        this._Converter = new DataConverter(unitType, aCurve.Units);
        this._Units = _Converter.Units;
      }
      else
      {
        this._Units = StandardUnit.Unknown;
      }

      // get depth step of the curve set
      this._DepthStep_native = this._IpCurve.CurveSet.Spacing / (double) _ZDimension;

      // determine units for depth
      if (DataConverter.AreUnitsValid(UnitType.Length, this._DepthCurve.Units))
      {
        this._DepthConverter = new DataConverter(UnitType.Length, this._DepthCurve.Units);
        this._DepthUnits = this._DepthConverter.Units;
        // _DepthStep_m is only set when the depth units are valid; otherwise it keeps its default
        // of 0.
        this._DepthStep_m = this._DepthConverter.ToSi(_DepthStep_native);
      }
      else
      {
        this._DepthUnits = StandardUnit.Unknown;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Curve"/> class.
    /// </summary>
    /// <param name="cType">The type of the curve to be created.</param>
    /// <param name="desc">The curve description.</param>
    /// <param name="name">The name of the curve.</param>
    /// <param name="aCurveSet">The curve set object if the curve does not exist.</param>
    public Curve(CurveType cType, string desc, string name, ICurveSet aCurveSet)
    {
      this._CurveType  = cType;
      this._Description = desc;
      this._FullName    = name;
      this._IpCurveExists = false;
      this._CurveSet = aCurveSet;
      this._Units = StandardUnit.Unknown;
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="Curve"/> class.
    /// </summary>
    /// <param name="cType">The type of the curve to be created.</param>
    /// <param name="desc">The curve description.</param>
    /// <param name="name">The name of the curve.</param>
    public Curve(CurveType cType, string desc, string name)
    {
      this._CurveType = cType;
      this._Description = desc;
      this._FullName = name;
      this._IpCurveExists = false;
      this._Units = StandardUnit.Unknown;
    }

    #region Methods

    /// <summary>
    /// Gets the depth value in SI units at the current iterator position of this curve.
    /// </summary>
    /// <param name="iterator">An open curve data iterator open on the curve set of this curve.</param>
    /// <returns>The depth value in SI units.</returns>
    public double GetDepth_si(ICurveDataIterator iterator)
    {
      // is the value NULL?
      if (DepthCorrector.IsNullValue(iterator.Depth))
      {
        return iterator.Depth;
      }

      return _DepthConverter.ToSi(iterator.Depth);
    }

    /// <summary>
    /// Gets the data value for this curve in the standard SI units at the current iterator position.
    /// </summary>
    /// <param name="iterator">An open curve data iterator open on the curve set of this curve.</param>
    /// <returns>The value at the current iterator position in the standard SI units.</returns>
    public double GetValue_si(ICurveDataIterator iterator)
    {
      double val;
      if (_IsZArray)
      {
        // Native array indices are 1-based, so [1, 1] is the first element. Reading and writing
        // both use this same element.
        val = iterator.ArrayValueByCurve[this._IpCurve, 1, 1];  // 1-based for native arrays
      }
      else
      {
        val = iterator.ValueByCurve[this._IpCurve];
      }

      // is the value NULL?
      if (DepthCorrector.IsNullValue(val))
      {
        return val;
      }

      if (_Converter == null)
      {
        return val;
      }

      return _Converter.ToSi(val);
    }

    /// <summary>
    /// Gets the data value for this curve in the native units at the specified iterator position.
    /// </summary>
    /// <param name="iterator">An open curve data iterator open on the curve set of this curve.</param>
    /// <returns>The value at the file pointer position in the native units.</returns>
    public double GetValue_nativeUnits(ICurveDataIterator iterator)
    {
      double val;

      if (_IsZArray)
      {
        val = iterator.ArrayValueByCurve[_IpCurve, 1, 1];  // 1-based for native arrays
      }
      else
      {
        val = iterator.ValueByCurve[_IpCurve];
      }

      return val;
    }
    /// <summary>
    /// Sets the data value for this curve, in the standard SI unit, at the specified iterator position.
    /// </summary>
    /// <param name="iterator">An open curve data iterator open on the curve set of this curve.</param>
    /// <param name="value_si">The value in the standard SI units that is to be written.</param>
    public void SetValue_si(ICurveDataIterator iterator, double value_si)
    {
      double value;
      // Null values are written as given; only real values are converted back to native units.
      if (DepthCorrector.IsNullValue(value_si))
      {
        value = value_si;
      }
      else
      {
        value = ConvertValueFromSi(value_si);
      }

      if (_IsZArray)
      {
        iterator.ArrayValueByCurve[this._IpCurve, 1, 1] = value;
      }
      else
      {
        iterator.ValueByCurve[this._IpCurve] = value;
      }
    }

    /// <summary>
    /// Access the curve and get additional information.
    /// </summary>
    /// <remarks>
    /// All information including whether the curve has any Non-null values,     
    /// maximum depth value of Non-null data etc., is obtained by a single read 
    /// pass of the curve, for efficiency.
    /// <para>
    /// This method can be called multiple times gracefully (it only does the 
    /// calculation once).
    /// </para>
    /// </remarks>
    protected void GetCurveInfo()
    {
      bool dataFound;
      double prevValue_native;
      double thisValue_native;
      double valueDiff;
      double prevValueDiff;
      int validValueCount;
      bool allConsistent;

      int arrayFileIndex = 0;
      if (this.CurveInfoObtained)
      {
        return; // Only obtain curve info once per curve.
      }
      double[] validValues = new double[3];
      int[] validValueOffsets = new int[3];
      ICurveDataIterator iterator;
      if (!_IpCurveExists)
      {
        throw new DepthCorrectException("{0} " + IpResources.ApplicationShortName +
            " curve does not exist", _Description);
      }

      // The flag is set before the read pass starts, so a repeated call never re-reads the curve
      // or double-counts _ValueCount and _NonNullValueCount, which are only ever incremented.
      this.CurveInfoObtained = true;
      iterator = this._IpCurve.CurveSet.Well.GetCurveDataIterator();
      iterator.Add(_IpCurve);
      // Z-array curves are iterated against the array reference, and other curves against their
      // own curve set. Every reader and writer here must use the same choice.
      if (_IsZArray)
      {
        iterator.SetArrayReferenceCurve(this.ArrayCurve);
      }
      else
      {
        iterator.SetReferenceCurveSet(_IpCurve);
      }
      dataFound = false;
      this._TopValidValue_native = double.NaN;
      this._BottomValidValue_native = double.NaN;
      double sum_native = 0;
      double sumSq_native = 0;
      validValueCount = 0;
      this._CurvePattern = CurvePattern.Unknown;
      this.StepUpCount = 0;
      this.StepDownCount = 0;
      this.StepZeroCount = 0;
      allConsistent = true;

      // The top depth is the depth at the first iterator position, whether or not that sample is
      // null. The bottom depth is likewise the depth at the last position.
      iterator.MoveFirst();
      this._TopDepth_native = iterator.Depth;
      do
      {
        this._ValueCount++;

        if (_IsZArray)
        {
          thisValue_native = iterator.ArrayValueByCurve[_IpCurve, 1, 1];  // 1-based for native arrays
        }
        else
        {
          thisValue_native = iterator.ValueByCurve[_IpCurve];
        }
        if (!DepthCorrector.IsNullValue(thisValue_native))
        {
          // valid value processing
          //
          _NonNullValueCount++;
          dataFound = true;

          // get top and last non-null value
          if (double.IsNaN(this._TopValidValue_native))
          {
            this._TopValidValue_native = thisValue_native;
          }
          this._BottomValidValue_native = thisValue_native;

          // get the sum for average, and the sum of squares for standard deviation
          sum_native += thisValue_native;
          sumSq_native += (thisValue_native * thisValue_native);

          // Accept this current valid value, move the stored valid values down one,
          // and store this current value.
          for (int idx = 2; idx > 0; idx--)
          {
            validValues[idx] = validValues[idx - 1];
            validValueOffsets[idx] = validValueOffsets[idx - 1];
          }
          validValues[0] = thisValue_native;
          validValueOffsets[0] = arrayFileIndex;

          // For the newly nominated 'current' previous value, check for consistency.
          prevValueDiff = validValues[0] - validValues[1];
          valueDiff = validValues[1] - validValues[2];

          // The first valid value has nothing before it, so it is counted in none of the step
          // counters.
          if (validValueCount > 0)
          {
            if (prevValueDiff == 0.0)
            {
              this.StepZeroCount++;
            }
            else
            {
              if (prevValueDiff > 0.0)
              {
                this.StepUpCount++;
              }
              else
              {
                this.StepDownCount++;
              }
            }
          }
          // The hook runs before validValueCount is incremented, so it receives the number of
          // valid values read before the current one.
          GetAdditionalCurveInfo(validValueCount, validValues, validValueOffsets);
          // Two consecutive steps whose product is zero or negative, meaning a reversal or a flat
          // step, mark the curve as not monotonic. For example, 1, 2, 4 gives steps 2 and 1 with
          // product 2 and stays consistent, while 1, 2, 2 gives steps 0 and 1 with product 0 and
          // breaks it. This test needs three valid values, hence validValueCount > 1.
          if ((validValueCount > 1) && ((prevValueDiff * valueDiff) <= 0.0))
          {
            allConsistent = false;
          }

          validValueCount++;
          arrayFileIndex++;
        }
      }
      while (iterator.MoveNext());
      this._BottomDepth_native = iterator.Depth;
      this._AverageValue_native = sum_native / this._NonNullValueCount;
      // This is the population deviation, sqrt(E[x²] − mean²). For example, the values 2 and 4
      // give sumSq/n = 10 and mean² = 9, so the deviation is 1.
      this._StdDeviationOfValues = Math.Sqrt(sumSq_native / this._NonNullValueCount - _AverageValue_native * _AverageValue_native);

      // did the curve have data?
      this._HasData = dataFound;
      if (dataFound == true)
      {
        // were the data points fully consistent, indicating a monotonic curve?
        if (allConsistent == true)
        {
          if (this.StepUpCount > 0)
          {
            this._CurvePattern = CurvePattern.MonotonicIncreasing;
          }
          else if (this.StepDownCount > 0)
          {
            this._CurvePattern = CurvePattern.MonotonicDecreasing;
          }
          // nothin to say about flat monotonic curves
        }
        else
        {
          this._CurvePattern = CurvePattern.Irregular;
        }
      }
    }

    /// <summary>
    /// This routine is invoked by GetCurveInfo after it has calculated standard information
    /// for the curve data on the first pass of the curve values to this process has occurred.
    /// This allows specific information for time curves to be calculated.
    /// </summary>
    /// <param name="validValueCount"></param>
    /// <param name="validValues"></param>
    /// <param name="validValueIdx"></param>
    virtual protected void GetAdditionalCurveInfo(int validValueCount, double[] validValues, int[] validValueIdx)
    {
    }
    /// <summary>
    /// Gets a value in the native units of the curve from a value of that unit in SI units.
    /// </summary>
    /// <param name="value_si">A value in SI units.</param>
    /// <returns>The value in the native units.</returns>
    public double ConvertValueFromSi(double value_si)
    {
      // With no valid units there is no converter, and values pass through with no scaling.
      if (_Converter == null)
      {
        return value_si;
      }

      return _Converter.FromSi(value_si);
    }

    /// <summary>
    /// Converts the value to of this curve from the standard SI unit to those in the native units of the curve.
    /// </summary>
    /// <param name="value_si">The value in SI units to convert.</param>
    /// <returns>The value in the native units.</returns>
    /// <remarks>
    /// This method is specifically called for curve information text raport
    /// because the native depth unit is needing separate conversion.
    /// </remarks>
    public double ConvertFromSiToNativeUnits(double value_si)
    {
      return _Converter.FromSiToNativeUnits(value_si);
    }

    /// <summary>
    /// Gets the converted value in the standard SI units of a value in the native units of the curve.
    /// </summary>
    /// <param name="value_native">A value in native units.</param>
    /// <returns>The value in the standard SI units.</returns>
    public double ConvertValueToSi(double value_native)
    {
      return _Converter.ToSi(value_native);
    }

    /// <summary>
    /// Gets a formatted string of a value converted to the native units of the curve, and with the native unit symbol appended.
    /// </summary>
    /// <param name="value_si">A value in the IP standard unit as fed in.</param>
    /// <returns>A formatted string of the value.</returns>
    public string GetNativeValueStr(double value_si)
    {
      return string.Format("{0:G6} {1}", ConvertFromSiToNativeUnits(value_si), UnitSymbol);
    }

    /// <summary>
    /// Gets the converted depth in the native units of the curve from an SI depth value.
    /// </summary>
    /// <param name="depth_si">A depth value in IP SI units.</param>
    /// <returns>The depth value in the native depth units.</returns>
    public double ConvertDepthFromSi(double depth_si)
    {
      return _DepthConverter.FromSi(depth_si);
    }

    /// <summary>
    /// Gets a formatted string of a depth value converted to the native units of the curve set, and with the native depth unit symbol appended.
    /// </summary>
    /// <param name="depth_si">A depth value in the IP standard unit as fed in.</param>
    /// <returns>A formatted string of the value.</returns>
    public string GetNativeDepthStr(double depth_si)
    {
      return string.Format("{0:G8} {1}", ConvertDepthFromSi(depth_si), DepthUnitSymbol);
    }

    /// <summary>
    /// Set every value in the curve to be Null
    /// </summary>
    public void NullCurve()
    {
      this._IpCurve.NullCurve();
    }
    /// <summary>
    /// Set every value in the curve to be Null between the given depths.
    /// The depths must be specified in the units of the depth axis of the
    /// curve set.
    /// </summary>
    /// <param name="nullTopDepth_native">The depth of the top of range to be nulled, in native depth units.</param>
    /// <param name="nullBottomDepth_native">The depth of the bottom of range to be nulled, in native depth units.</param>
    public void NullCurve(double nullTopDepth_native, double nullBottomDepth_native)
    {
      bool ok = true;
      ICurveDataIterator iter = this._CurveSet.Well.GetCurveDataIterator();
      iter.Add(this._IpCurve);
      if (_IsZArray)
      {
        iter.SetArrayReferenceCurve(this.ArrayCurve);
      }
      else
      {
        iter.SetReferenceCurveSet(this._IpCurve);
      }
      // The iterator lands on the first depth at or after the top depth, without needing an exact
      // match. It throws if no such depth exists.
      if (!iter.MoveToDepth(nullTopDepth_native, false /* no need to exact */, true /* exceed is OK */))
      {
        throw new DepthCorrectException("Could not move to curve depth {0:G8} {1}",
          nullTopDepth_native, DepthUnitSymbol);
      }
      ok = true;
      // The sample at the start position is always written. Later samples are written only while
      // their depth stays at or above the bottom depth.
      do
      {
        // use SetValue method which is aware of it being an ArrayCurve
        this.SetValue_si(iter,-999);
        ok = iter.MoveNext() && (iter.Depth <= nullBottomDepth_native);
      }
      while (ok);
    }
    /// <summary>
    /// Set every value in the curve to Zero
    /// </summary>
    public void ZeroCurve()
    {
      ICurveDataIterator iter = this._CurveSet.Well.GetCurveDataIterator();
      iter.Add(this._IpCurve);
      if (_IsZArray)
      {
        iter.SetArrayReferenceCurve(this.ArrayCurve);
      }
      else
      {
        iter.SetReferenceCurveSet(this._IpCurve);
      }
      // Every sample from the first to the last is set to 0 in SI, which is then converted back to
      // native units on write.
      iter.MoveFirst();
      do
      {
        // use SetValue method which is aware of it being an ArrayCurve
        this.SetValue_si(iter,0);
      }
      while (iter.MoveNext());
    }

    #endregion Methods

    #region Static Methods

    /// <summary>
    /// Gets the curve set name from the given full name of the curve.
    /// </summary>
    /// <param name="fullName">The full name of the curve.</param>
    /// <param name="outSetName">The output curve set name.</param>
    /// <returns>True if the method successfully gets the curve set name from the core name of the curve.</returns>
    public static bool GetCurveSetName(string fullName, out string outSetName)
    {
      outSetName = string.Empty;
      if (string.IsNullOrEmpty(fullName))
      {
        return false;
      }

      // For example, "SET:GR" gives "SET", a plain "GR" gives true with an empty set name, and
      // "A:B:C" gives false.
      string[] words = fullName.Split(CurveNameSeparator);

      // if there is no set name, simply return true with 
      // empty out set name
      if (words.Length == 1)
      {
        return true;
      }

      if (words.Length > 2)
      {
        return false;
      }

      // The set name is trimmed, so " SET :GR" gives "SET".
      outSetName = words[0].Trim();
      return true;
    }
    /// <summary>
    /// Gets the curve name only from the full name of the curve.
    /// </summary>
    /// <param name="fullName">The full name of the curve including the set name.</param>
    /// <param name="outCurveName">The output curve name.</param>
    /// <returns>True if the method successfully gets the curve name from the core name of the curve.</returns>
    public static bool GetCurveName(string fullName, out string outCurveName)
    {
      outCurveName = string.Empty;
      if (string.IsNullOrEmpty(fullName))
      {
        return false;
      }

      // For example, "SET: GR " gives "GR", and "GR" is returned whole without trimming.
      string[] words = fullName.Split(CurveNameSeparator);

      // if there is no set name, simply return true with 
      // out curve name assigned the original full name
      if (words.Length == 1)
      {
        outCurveName = fullName;
        return true;
      }

      if (words.Length > 2)
      {
        return false;
      }

      outCurveName = words[1].Trim();
      
      // check for trailing separator
      if (string.IsNullOrEmpty(outCurveName))
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Gets the fully qualified core name of the curve consist of curve set name
    /// separated by a colon, then the curve name.
    /// </summary>
    /// <param name="setName">The curve set name.</param>
    /// <param name="curveName">The curve name.</param>
    /// <returns>The full name.</returns>
    public static string GetFullCurveName(string setName, string curveName)
    {
      // For example, ("SET", "GR") gives "SET:GR". An empty set name still produces a leading ':'
      // as in ":GR", which GetCurveName reads back as "GR".
      return string.Format("{0}{1}{2}", setName, CurveNameSeparator, curveName);
    }
    #endregion Static Methods
  } // End of class Curve
} // End of library namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
