using System;
using System.Collections;
using System.Text;

using FENVITEC.IP.API;

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
  /// <summary>
  /// Derived or subclassed for a curve that provides data on time from which a 
  /// a bit step auto-tension value can be derived.
  /// </summary>
  /// <remarks>
  /// This is used for DAP and DPEX.
  /// <para>
  /// This class provides additional methods suitable for use with the time units and
  /// data for time curves.
  /// </para>
  /// </remarks>
  public class TimeCurve : Curve
  {
    private const double maxDeviationOfIntervalInSeconds = 1.0;
    
    // Store wrap values and their downlogs
    struct Wrap {
      /// <summary>
      /// A detected wrap holds the matched wrap value, whether it was a drop (true) or a rise
      /// (false), and the distance in valid-value positions between the two values.
      /// </summary>
      public double WrapValue_native;
      public bool Downlog;
      public int ValueSeparation;
      public Wrap(double value_native, bool down, int separation) {
        WrapValue_native = value_native;
        Downlog = down;
        ValueSeparation = separation;
      }
    };
    
    // The list of wrap values considered valid
    static double[] PossibleWrapValues = {
      (double)0x00008000,  // 15 bit
      (double)0x00010000,  // BCD
      (double)0x80000000,  // 31 bit
      (double)0x0100000000, // 32 bit
      (double)0x8000000000000000, // 63 bit
      18446744073709551616d // 64 bit
		};

    // List of all down wraps and all up wraps identified in the first pass
    // in GetCurveInfo.  This is used later to fix up cyclic time curves.
    private System.Collections.Generic.List<Wrap> downWraps = new System.Collections.Generic.List<Wrap>();
    private System.Collections.Generic.List<Wrap> upWraps = new System.Collections.Generic.List<Wrap>();
    
		/// <summary>
		/// The gap between the value before the wrap and the wrap value must be below 0.05% of the
		/// wrap value.
		/// </summary>
		private const double WrapAccuracy = 0.0005;  // relative tolerance when matching a value to a wrap value

    private const double WrapZeroLimit_s = 0.5;   // tolerance for 'zero' time after or before wrap
    /// <summary>
    /// A wrap is only recognised between valid values at most 5 valid positions apart.
    /// </summary>
    private const int WrapValueMaxSeparation = 5;
    /// <summary>
    /// One direction's step count must exceed the other's by more than this integer ratio before
    /// the curve is treated as cumulative.
    /// </summary>
    private const int MinCyclicStepMultiple = 100;

    /// <summary>
    /// The resolution of the curve (high or low). high or low.
    /// </summary>
    protected CurveResolution _Resolution;

    /// <summary>
    /// The type of the data in the curve as determined by <see cref="GetCurveInfo"/>.
    /// </summary>
    protected TimeType _TimeType;

    /// <summary>
    /// Indicates that this curve should be processed in both directions. 
    /// For the Cyclic Cumulative types the processing that constructs 
    /// the cumulative curve is done twice.
    /// </summary>
    protected bool _MultiPass;

    /// <summary>
    /// True once the time type has been determined (in GetTimeType()), 
    /// this prevents the calculation to be done twice.
    /// </summary>
    protected bool TimeTypeProcessed = false;

    #region Properties

    /// <summary>
    /// Gets or sets the resolution of time on this curve, either low or high resolution.
    /// </summary>
    public CurveResolution Resolution
    {
      get
      {
        return _Resolution;
      }
      set
      {
        _Resolution = value;
      }
    }

    /// <summary>
    /// How the "Time" alignment should be done.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This relates to:
    /// (a) the bit positions being cumulative time of the bit step positions (i.e. clock ticks) from the start 
    /// time of the log). Such curves might need to be modified to be true cumulative curves by "adding
    /// in" the wrap value or similar fix-ups;
    /// (b) the bit positions being sampled at a regular interval but assigned depths according to a
    /// user supplied "tensioned" speed or similar (i.e. true time lapsed cumulative data). In this case any arbitrary 
    /// "interval" time is just discarded;
    /// (c) other arbitrary combinations of the above that are properly described by the
    /// TimeType enum values.
    /// </para>
    /// </remarks>
    public TimeType TimeType
    {
      get
      {
        if (!_IpCurveExists)
        {
          return TimeType.Unknown;
        }

        // GetCurveInfo must run first, because the classification uses its step counters, pattern
        // and wrap lists.
        GetCurveInfo();
        GetTimeType();
        return _TimeType;
      }
    }

    /// <summary>
    /// Gets a value indicating whether there is a monotonic (cumulative) time curve and that can therefore be used directly for tension
    /// data.
    /// </summary>
    public bool IsCumulative
    {
      get
      {
        return (this.TimeType == TimeType.CumulativeIncreasing) ||
               (this.TimeType == TimeType.CumulativeDecreasing) || 
               (this.TimeType == TimeType.CyclicCumulativeIncreasing) ||
               (this.TimeType == TimeType.CyclicCumulativeDecreasing);
      }
    }

    /// <summary>
    /// Gets a value indicating whether the time curve is cyclic cumulative and so needs
    /// to be corrected by <see cref="CorrectCyclicTime"/>.
    /// </summary>
    public bool IsCyclicCumulative
    {
      get
      {
        return (this.TimeType == TimeType.CyclicCumulativeIncreasing) ||
               (this.TimeType == TimeType.CyclicCumulativeDecreasing);
      }
    }

    /// <summary>
    /// Gets a value indicating whether the Time curve has been determined as monotonically increasing or decreasing
    /// not including cyclic curves.
    /// </summary>
    public bool IsNonCyclicCumulative
    {
      get
      {
        return  (this.TimeType == TimeType.CumulativeIncreasing) ||
                (this.TimeType == TimeType.CumulativeDecreasing);
      }
    }

    /// <summary>
    /// Gets a value indicating whether the Time curve has been determined as time actually increasing.
    /// Note that when this value is False it MIGHT still be IsCyclicCumulative.
    /// </summary>
    public bool TimeIncreases
    {
      get
      {
        return (this.TimeType == TimeType.CumulativeIncreasing) ||
               (this.TimeType == TimeType.CyclicCumulativeIncreasing);
      }
    }

    /// <summary>
    /// Gets a value indicating whether the Time curve has been determined as (and is?) monotonically 
    /// decreasing.
    /// </summary>
    public bool TimeDecreases
    {
      get
      {
        return (this.TimeType == TimeType.CumulativeDecreasing) ||
               (this.TimeType == TimeType.CyclicCumulativeDecreasing);
      }
    }

    /// <summary>
    /// Gets a value indicating whether the time curve has useful high resolution time.
    /// </summary>
    public bool HasHighResData
    {
      get
      {
        // HasData triggers the read pass; a low-resolution curve is never reported as having
        // high-resolution data.
        return (HasData && (_Resolution == CurveResolution.High));
      }
    }

    /// <summary>
    /// Gets a value indicating whether the curve has multi pass. For a multi pass curve,
    /// it has two similar passes in the down (positive) and reverse (negative) directions.
    /// </summary>
    public bool MultiPass
    {
      get
      {
        return _MultiPass;
      }
    }

    /// <summary>
    /// Gets the string to use in a message explaining why for high resolution time data on this curve.
    /// </summary>
    public string NoHighResDataReason
    {
      get
      {
        if (!_IpCurveExists)
        {
          return "not provided";
        }
        // Resolution is checked before data is read, so a low-resolution curve reports this reason
        // without a read pass.
        if (_Resolution == CurveResolution.Low)
        {
          return "is low resolution";
        }
        GetCurveInfo();
        if (!_HasData)
        {
          return "has no valid data";
        }

        return "";
      }
    }

    #endregion Properties

    /// <summary>
    /// Initializes a new instance of the <see cref="TimeCurve"/> class.
    /// </summary>
    /// <param name="cType">The type of the curve to be created.</param>
    /// <param name="desc">The curve description.</param>
    /// <param name="name">The name of the curve.</param>
    /// <param name="aCurve">The curve IP API object.</param>
    public TimeCurve(CurveType cType, string desc, string name, ICurve aCurve)
      : base(cType, desc, name, aCurve, UnitType.Time)
    {
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="TimeCurve"/> class.
    /// </summary>
    /// <param name="cType">The type of the curve to be created.</param>
    /// <param name="desc">The curve description.</param>
    /// <param name="name">The name of the curve.</param>
    /// <param name="aCurveSet">The curve set to the curve.</param>
    public TimeCurve(CurveType cType, string desc, string name, ICurveSet aCurveSet)
      : base(cType, desc, name, aCurveSet)
    {
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="TimeCurve"/> class.
    /// </summary>
    /// <param name="cType">The type of the curve to be created.</param>
    /// <param name="desc">The curve description.</param>
    /// <param name="name">The name of the curve.</param>
    public TimeCurve(CurveType cType, string desc, string name)
      : base(cType, desc, name)
    {
    }

    /// <summary>
    /// Called by the base class during the first pass of the valid curve values in
    /// order to calculate further special properties about time curves that are standard data.
    /// </summary>
    /// <param name="validValueCount">The number of valid values (excluding nulls) read before the current one.</param>
    /// <param name="validValues">The current and the two previous valid values, current first.</param>
    /// <param name="validValueIdx">The indexes of the values in <paramref name="validValues"/>.</param>
    protected override void GetAdditionalCurveInfo(int validValueCount, double[] validValues, int[] validValueIdx)
    {
      double wrapValue;
      // CHECK FOR WRAPS (Cyclic runs)
      // See if current value is less than previous and greater than or equal to the wrap value
      // Then see if the current value is within threshold of some wrap value
      if (IsWrap(validValues[0], validValueIdx[0], validValues[1], validValueIdx[1], out wrapValue))
      {
        // A drop from a value just under a wrap value to near zero records a down wrap. The
        // reverse order is tested next, so a rise from near zero to just under a wrap value
        // records an up wrap.
        downWraps.Add(new Wrap(wrapValue, true, validValueIdx[0]-validValueIdx[1]));
      }
      else if (IsWrap(validValues[1], validValueIdx[1], validValues[0], validValueIdx[0], out wrapValue))
      {
        // See if previous value is less than current and greater than or equal to the wrap value
        // Then see if the previous value is within threshold of some wrap value
        upWraps.Add(new Wrap(wrapValue, false, validValueIdx[0]-validValueIdx[1]));
      }
    }

    /// <summary>
    /// This is used to help correct up Cumulative type Cyclic time curves that
    /// wraped during the log by giving them meaningful cumulative values.
    /// </summary>
    /// <param name="time_native">The raw time curve values read from disk and converted to native units.</param>
    /// <param name="refCumulative_s">The constructed cumulative values in seconds that are to be used as the key to generate
    /// auto-tension.</param>
    /// <remarks>
    /// DAP and DPEX use Cycles (e.g. DPU Cycles) as the time curve and expect a monotonic cumulative value (in 
    /// seconds, the assumed base units of all bit time curves). Therefore the overlay/shift/concatenate type heavy
    /// machinery curve is passed in here and is corrected/fixed up and updated to be 
    /// then leaves the output appropiate for the subsequently required forwards and 
    /// backwards passes to assign movements correctly to the bit relative to time.
    /// 
    /// The algorithm used (similar to that in the Pascal code) is to call CorrectCyclicTime after
    /// the down (positive) pass through the log is done and then again after the up (negative) pass
    /// is complete. In both cases the time values are parsed during a fresh pass
    /// through the raw data for differences between time1 and time2, where time1 is the time
    /// at the more shallow depth. The down pass is:
    /// <list>
    ///   <item>if difference is positive, cumulative_time will be updated in that direction</item>
    ///   <item>if difference is zero, cumulative_time will be unchanged (dpu will not change, but it could be by adjacent alignment)</item>
    ///   <item>if difference is negative and time2 is at or close to zero, cumulative_time will be updated upwards and wrapped by
    ///         the identified wrap value for the time curve (32768, 65536, 0x80000000, 0x100000000, 0x8000000000000000, 0x10000000000000000)</item>
    ///   <item>if difference is negative otherwise, cumulative_time will be updated in the downwards direction</item>
    ///   </list>
    /// </remarks>
    public void CorrectCyclicTime(double[] time_native, ref double[] refCumulative_s)
    {
      int idx;
      int numOfValues;
      int firstLocalMax; 
      double[] tmpVal;
      double currentVal_native;
      double wrapValue_si;
      double outWrapValue_native;
      double result_s;
      double currentVal;
      double previousVal;
      double diff;
      ArrayList wrapValues = new ArrayList();

      // Local arrays for reading the copy of the original locals
      // Passed-in arrays cannot be used because passed-in arrays in C#
      // are merely references to heap memory
      
      numOfValues = time_native.Length;
      
      // Pass through the valid values, collecting the wrap values found
      // between successive valid values
      idx = 0;
      while ((idx < numOfValues) && (DepthCorrector.IsNullValue(time_native[idx]))) {idx++;};
      // Here firstLocalMax is the index of the previous valid value, so each wrap test compares
      // adjacent valid samples.
      firstLocalMax = idx;
      currentVal_native = time_native[idx];
      idx++;
      for (; idx < numOfValues; idx++) {
        currentVal = time_native[idx];
        if (!DepthCorrector.IsNullValue(currentVal))
        {
          // Check for a wrap between this and the previous valid value
          if (IsWrap(currentVal, idx, currentVal_native, firstLocalMax, out outWrapValue_native))
          {
            // The list keeps distinct wrap values only, so repeated wraps of the same counter
            // count once.
            if (!wrapValues.Contains(outWrapValue_native))
            {
              wrapValues.Add(outWrapValue_native);
            }
          }
          currentVal_native = time_native[idx];
          firstLocalMax = idx; // Test for wrap at successive local maxima  
        }
      }
      // Wraps recorded during the first read pass are used only when this pass finds none.
      if (wrapValues.Count == 0) // Use wrap event found in firstpass
      {
        if (this.upWraps.Count > 0)
        {
          foreach (Wrap wrap in this.upWraps)
          {
            if (!wrapValues.Contains(wrap.WrapValue_native))
            {
              wrapValues.Add(wrap.WrapValue_native);
            }
          }
        }
        if (this.downWraps.Count > 0)
        {
          foreach (Wrap wrap in this.downWraps)
          {
            if (!wrapValues.Contains(wrap.WrapValue_native))
            {
              wrapValues.Add(wrap.WrapValue_native);
            }
          }
        }
      }
      // Check wrapValues list
      if (wrapValues.Count > 1) // Multiple wrap value found in the entire log
      {
        StringBuilder valueStr;
        int i;
        valueStr = new StringBuilder();
        valueStr.Append(wrapValues[0]);
        for (i = 1; i < wrapValues.Count;  i++)
        {
          valueStr.AppendFormat(", {0}", wrapValues[i]);
        }
        throw new Exceptions.DepthCorrectException("Cyclic cumulative time curve contains multiple wrap values: {0} {1}",
          valueStr, this.UnitSymbol);
      }
      else if (wrapValues.Count == 0)
      {
        throw new Exceptions.DepthCorrectException("Failed to identify wrap values in cyclic cumulative time curve");
      }
      
      else
      {
        // wrapValues.count == 1
        currentVal_native = (double) wrapValues[0];
        // Convert raw curve array to SI units
        wrapValue_si = this.ConvertValueToSi(currentVal_native);
        tmpVal = refCumulative_s;
        // A new array replaces the reference, so the caller's original input array is left as it
        // was. Null samples are written as -999 in the output.
        refCumulative_s = new double[numOfValues];
        idx = 0;
        while ((idx < numOfValues)  && (DepthCorrector.IsNullValue(tmpVal[idx])))
        {
          refCumulative_s[idx] = -999d;
          idx++;
        }
        result_s = tmpVal[idx];
        refCumulative_s[idx] = result_s;
        previousVal = tmpVal[idx];
        idx++;
        for (; idx < numOfValues; idx++)
        {
          currentVal = tmpVal[idx];
          if (DepthCorrector.IsNullValue(currentVal))
          {
            refCumulative_s[idx] = -999d;
          }
          else
          {
            // subtle difference: passed in 'refCumulative_s' is  cast as 's' creates new (SI units)
            // 'cumulative' array and writes this cast back into the out param 'refCumulative_s'
            diff = currentVal - previousVal;
            // A drop to a time near zero is a wrap: add the remainder up to the wrap value, then the new time.
            if((diff < 0) && (currentVal <= WrapZeroLimit_s))
            {
              // For example, with a wrap of 65536 s, a previous value of 65535 and a current value
              // of 0.2, the total grows by 1 + 0.2 = 1.2. Any other drop is added as a negative
              // step.
              result_s += wrapValue_si - previousVal;
              result_s += currentVal;
            }
            else
            {
              result_s += diff;
            }
            refCumulative_s[idx] = result_s;
            previousVal = currentVal;
          }              
        } // for idx
      } // wrapCnt
    }

    //
    // Using match to possible list approach.
    // Returns true if the current value dropped to near zero time from a previous value
    // just below one of the possible wrap values.
    // The out parameter outWrapValue is the wrap value detected in the log.
    //
    private bool IsWrap(double current_native, int currentIdx, double previous_native, int previousIdx, out double outWrapValue_native)
    {
      double[] possibleWrapValues = TimeCurve.PossibleWrapValues;
      outWrapValue_native = 0d;
      double wrap;
      // A wrap needs all of the following: a drop, a new value at most 0.5 s after conversion to
      // SI, and at most 5 valid positions between the two values.
      if ((current_native < previous_native) && (ConvertValueToSi(current_native) <= WrapZeroLimit_s)
        && ((currentIdx-previousIdx) <= WrapValueMaxSeparation))
      {
        foreach (double possWrapVal_native in possibleWrapValues)
        {
          wrap =  possWrapVal_native;
          // Wrap values are tried in ascending order and the first one above the previous value
          // wins. For example, a previous value of 65530 skips 32768 and matches 65536, because
          // 6/65536 ≈ 0.00009 < 0.0005.
          if ( (wrap > previous_native) && (((wrap - previous_native) / wrap) < WrapAccuracy))
          {
            outWrapValue_native = wrap;
            return true;
          }
        }
      }
      return false;
    }
    
    /// <summary>
    /// Sets <see cref="_TimeType"/> by analysis of curve data.
    /// This method is the heart of assessing the "nature" (to use the IP API term) of the time data.
    /// </summary>
    /// <remarks>
    /// Note that when the user editing feature is introduced, the user is expected to be able to
    /// modify this nature after analysis (which could have be misleading). That is what the TimeType
    /// property is used for as well.
    /// </remarks>
    private void GetTimeType()
    {
      // The result is cached, so it is computed once from the counters and wrap lists collected by
      // GetCurveInfo.
      if (this.TimeTypeProcessed)
      {
        return;
      }

      this.TimeTypeProcessed = true;
      this._MultiPass = false;

      switch (this._CurvePattern)
      {
        // MultiPass stays false unless set below
        case CurvePattern.Unknown:
          this._TimeType = TimeType.Unknown;
          break;

        case CurvePattern.MonotonicDecreasing:
          this._TimeType = TimeType.CumulativeDecreasing;
          break;

        case CurvePattern.MonotonicIncreasing:
          this._TimeType = TimeType.CumulativeIncreasing;
          break;

        case CurvePattern.Irregular:
          if ((this.StepUpCount > 0) && (this.StepDownCount == 0))
          {
            // only increased (no changes, no decreases)
            this._TimeType = TimeType.CumulativeIncreasing;
          }
          else if ((this.StepDownCount > 0) && (this.StepUpCount == 0))
          {
            // only decreased (no changes, no increases)
            this._TimeType = TimeType.CumulativeDecreasing;
          }
          else if ((this.StepDownCount == 0) && (this.StepUpCount == 0))
          {
            // no decreases and no increases
            this._TimeType = TimeType.Interval;
          }
          else // (this.StepDownCount > 0) && (this.StepUpCount > 0)
          {
            // have both decreases and increases

            if ((this.StepUpCount/this.StepDownCount) > TimeCurve.MinCyclicStepMultiple && this.upWraps.Count == 0)
            {
              // mostly increasing with no up-wraps, so clicks must be cumulative
              if (this.downWraps.Count > 0)
              {
                // known wraps are a cyclic cumulative time curve that can be corrected, so increasing
                this._TimeType = TimeType.CyclicCumulativeIncreasing;
                // More down steps than recognised down wraps means some drops are not wraps, so
                // the curve needs passes in both directions.
                if (this.StepDownCount > this.downWraps.Count)
                {
                  this._MultiPass = true;
                }
              }
              else
              {
                // this is strange, but there are no down wraps, so say cumulative
                this._TimeType = TimeType.CumulativeIncreasing;
                this._MultiPass = true;
              }
            }
            else if ((this.StepDownCount/this.StepUpCount) > TimeCurve.MinCyclicStepMultiple && this.downWraps.Count == 0)
            {
              // mostly decreasing with no down-wraps, so clicks must be cumulative
              if (this.upWraps.Count > 0)
              {
                // known wraps so a cyclic cumulative time curve that can be corrected, so decreasing
                this._TimeType = TimeType.CyclicCumulativeDecreasing;
                if (this.StepUpCount > this.upWraps.Count)
                {
                  this._MultiPass = true;
                }
              }
              else
              {
                // this is strange, but there are no up wraps, so say cumulative
                this._TimeType = TimeType.CumulativeDecreasing;
                this._MultiPass = true;
              }
            }
            else if (this.StdDeviationOfValues_si <= TimeCurve.maxDeviationOfIntervalInSeconds)
            {
              // the time values vary little
              this._TimeType = TimeType.Interval;
            }
            else
            {
              this._TimeType = TimeType.Unknown;
            }
          }
          break;
      }
    }
  } // End of class TimeCurve
} // End of library namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
