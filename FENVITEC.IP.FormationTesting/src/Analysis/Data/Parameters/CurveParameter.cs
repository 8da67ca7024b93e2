/*
 * Holds a parameter whose value is read from a well-log curve at one fixed depth, unless a value
 * has been set explicitly. The constructor and the Curve setter both turn the depth into a curve
 * row index through the curve's log readings, and Value reads that row on each call. Only the
 * curve's full name is serialized, so after deserialization the Curve and Value getters look the
 * curve up again by name on the test's well. Setting Value publishes a ParameterUpdatedEvent.
 */
using System;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Units;
using FENVITEC.IP.Core.Curves;

namespace FENVITEC.IP.FormationTesting.Analysis.Data.Parameters
{
    [Serializable]
    public class CurveParameter : Parameter
    {
        private FormationTest _test;
        /// <summary>
        /// Serialized copy of the curve's full name; it is what lets the getters rebuild _curve,
        /// which is not serialized.
        /// </summary>
        private string _curveName;
        [NonSerialized]
        private ICurve _curve;
        Scalar _depth;
        /// <summary>
        /// Row of _depth in the curve, found by moving the curve's log readings to that depth; only
        /// refreshed when a curve is given to the constructor or to the Curve setter.
        /// </summary>
        int _depthIndex;

        public CurveParameter(string name, FormationTest test,ICurve curve, Scalar depth, Unit baseUnit, Func<Unit> displayUnitDelegate)
        {
            _name = name;
            _baseUnit = baseUnit;
            _displayUnitDelegate = displayUnitDelegate;
            _depth = depth;
            _test = test;
            _curve = curve;
            
            // With a null curve, the name and row index stay unset, so Value returns the stored
            // _value until a curve is assigned.
            if (curve != null)
            {
                _curveName = curve.FullName;

                ILogReadings tip = curve.LogReadings;
                tip.MoveToDepth(depth.Value);
                _depthIndex = tip.Index;
            }
        }

        /// <summary>A value without unit read from the curve.</summary>
        public CurveParameter(string name, FormationTest test, ICurve curve, Scalar depth) : this(name, test, curve, depth, null, null) { }

        public ICurve Curve
        {
            get
            {
                // if the _curve instance is null but name is loaded, that means that the curve instance
                // was reset after deserialization
                if (_curve == null && _curveName != null)
                {
                    _curve = _test.Well.FindCurve(_curveName); 
                }

                return _curve;

            }
            set
            {
                _curve = value;
                if (_curve != null)
                {
                    _curveName = _curve.FullName;

                    ILogReadings tip = _curve.LogReadings;
                    tip.MoveToDepth(_depth.Value);
                    _depthIndex = tip.Index;
                    // An existing base unit is swapped for the unit of the same category named by
                    // the curve's unit string; if that string is not recognised the old base unit
                    // stays.
                    if (_baseUnit != null)
                    {
                        UnitCategory cat = _baseUnit.Category;
                        Unit unit = cat.GetUnitFromString(_curve.Units);
                        if (unit != null)
                        {
                            _baseUnit = unit;
                        }
                    }
                }
            }
        }

        public override double Value
        {
            get
            {
                // if the _curve instance is null but name is loaded, that means that the curve instance
                // was reset after deserialization
                if (_curve == null && _curveName != null)
                {
                    _curve = _test.Well.FindCurve(_curveName);
                }
                double value;

                // An explicitly set value takes priority over the curve reading.
                if (IsSet || _curve == null)
                {
                    value = _value;
                }
                else
                {
                    (_test.Well as Wellbore).CrvSetWorking = _curve.CurveSet.ID;
                    // The reading is taken from the row found for _depth.
                    value = _curve.Value(_depthIndex, 1, 1, -1);
                    // A reading of -999 comes back as NaN and is never converted.
                    if (value == -999d)
                    {
                        value = double.NaN;
                    }
                    else
                    {
                        Unit curveUnit = _curve.MeasurementUnit;
                        // Converts only when both units exist, are convertible and differ;
                        // otherwise the raw reading is returned in the curve's unit.
                        if (curveUnit != null && _baseUnit != null && curveUnit.CanConvert(_baseUnit) && curveUnit != _baseUnit)
                        {
                            value = curveUnit.ToUnit(_baseUnit, value);
                        }
                    }
                }

                return value;
            }
            set
            {
                _value = value;
                // Every assignment publishes the update event through the service container's
                // event aggregator, even if the value is unchanged.
                IEventAggregator aggregator = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();
                aggregator.GetEvent<ParameterUpdatedEvent>().Publish(new ParameterUpdatedEventArgs(this));
            }
        }

        /// <summary>
        /// Another name for DisplayValue, so reads and writes go through the base class's
        /// display-unit handling.
        /// </summary>
        public double EndTime
        {
            get
            {
                return DisplayValue;
            }
            set
            {
                DisplayValue = value;
            }
        }
    }
}
