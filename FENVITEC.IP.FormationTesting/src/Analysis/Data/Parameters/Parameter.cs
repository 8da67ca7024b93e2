using System;
using System.Collections.ObjectModel;
using System.Globalization;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Setup;
using FENVITEC.IP.Services;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.FormationTesting.Analysis.Data.Parameters
{
    /// <summary>
    /// A named value of a test or drawdown, held in its base unit and shown in the unit that the
    /// display delegate returns (the user's preference). A value that has been set (typed in,
    /// taken from a model or a chart) stands; otherwise the calculation, when there is one, gives
    /// the value, and NaN means unknown.
    /// </summary>
    [Serializable]
    public class Parameter
    {
        protected string _name;
        protected Unit _baseUnit;
        protected Func<Unit> _displayUnitDelegate;
        protected double _value = double.NaN;
        private Func<double> _calculation;
        private string _format = "F2";

        protected Parameter()
        {
        }

        public Parameter(string name, Func<double> calculation, Unit baseUnit, Func<Unit> displayUnitDelegate)
        {
            _name = name;
            _calculation = calculation;
            _baseUnit = baseUnit;
            _displayUnitDelegate = displayUnitDelegate;
        }

        /// <summary>A value without unit, set by the user or a model.</summary>
        public Parameter(string name)
            : this(name, null, null, null)
        {
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>The unit the value is held in; null for a value without unit.</summary>
        public Unit BaseUnit
        {
            get { return _baseUnit; }
        }

        public Unit DisplayUnit
        {
            get { return _displayUnitDelegate == null ? _baseUnit : _displayUnitDelegate() ?? _baseUnit; }
        }

        /// <summary>The .NET numeric format of ToDisplayString, such as "F2" or "e3".</summary>
        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }

        /// <summary>True for a pressure that may be chosen as the drawdown's final pressure.</summary>
        public bool IsFinalPressureCandidate { get; set; }

        /// <summary>True once a value has been set; Reset clears it.</summary>
        public virtual bool IsSet
        {
            get { return !double.IsNaN(_value); }
        }

        /// <summary>The value in the base unit; setting it publishes ParameterUpdatedEvent.</summary>
        public virtual double Value
        {
            get
            {
                if (!double.IsNaN(_value) || _calculation == null)
                    return _value;
                return _calculation();
            }
            set
            {
                _value = value;
                Publish(new ParameterUpdatedEventArgs(this));
            }
        }

        /// <summary>The value in the display unit; setting it converts back to the base unit.</summary>
        public double DisplayValue
        {
            get { return ToDisplayUnit(Value); }
            set { Value = FromDisplayUnit(value); }
        }

        /// <summary>A value that a model supplies: it stands like a set value, without an update of its own.</summary>
        public double ValueFromModel
        {
            set { _value = value; }
        }

        /// <summary>Sets the value in the display unit (the setter that charts hand on as a Property).</summary>
        public void SetDisplayValue(double value)
        {
            DisplayValue = value;
        }

        /// <summary>Forgets the set value, so the calculation (or nothing) gives it again.</summary>
        public virtual void Reset()
        {
            _value = double.NaN;
        }

        /// <summary>The display value in the parameter's format; empty while it is unknown.</summary>
        public string ToDisplayString()
        {
            double value = DisplayValue;
            return double.IsNaN(value) ? "" : value.ToString(_format, CultureInfo.CurrentCulture);
        }

        public override string ToString()
        {
            return ToDisplayString();
        }

        /// <summary>Writes the value (in the output curve's unit) at depth into the output curve of a test.</summary>
        public void WriteToCurve(ICurveSet curveSet, double depth, OutputCurve curveData)
        {
            WriteToCurve(curveSet, depth, curveData, 0);
        }

        /// <summary>
        /// Writes the value at depth into the output curve of the drawdown of that index: the
        /// first drawdown writes the curve's base name, drawdown n the base name followed by n.
        /// A missing curve is made in the set, with the output curve's unit and label.
        /// </summary>
        public void WriteToCurve(ICurveSet curveSet, double depth, OutputCurve curveData, int index)
        {
            string curveName = index > 0 ? curveData.BaseCurveName + index.ToString(CultureInfo.InvariantCulture) : curveData.BaseCurveName;
            ICurve curve = curveSet.Well.FindCurve(curveSet.ShortName + ":" + curveName);
            if (curve == null)
            {
                curve = curveSet.NewCurve(curveName);
                if (curveData.Unit != null)
                    curve.Units = curveData.Unit.Symbol;
                if (curveData.Label != null)
                    curve.Description = curveData.Label;
            }

            double value = Value;
            Unit curveUnit = curve.MeasurementUnit;
            if (double.IsNaN(value))
                value = -999d;
            else if (curveUnit != null && _baseUnit != null && curveUnit != _baseUnit && _baseUnit.CanConvert(curveUnit))
                value = _baseUnit.ToUnit(curveUnit, value);

            var tolerance = IPSettings.Units.IPSettings.UISettings.Retrieve<IPSettings.TMiscellaneousSettings>().IrrSampleTolerance;
            int depthIndex = ((Curve)curveSet.DepthCurve).GetIndex(depth, true, tolerance);
            ((Curve)curve).SetValue(value, depthIndex, 1, 1, depth);
            curve.Update(FENVITEC.IP.FormationTesting.Helpers.Helper.FormationTestingModuleName);
        }

        protected double ToDisplayUnit(double value)
        {
            Unit displayUnit = DisplayUnit;
            if (double.IsNaN(value) || _baseUnit == null || displayUnit == null || displayUnit == _baseUnit || !_baseUnit.CanConvert(displayUnit))
                return value;
            return _baseUnit.ToUnit(displayUnit, value);
        }

        protected double FromDisplayUnit(double value)
        {
            Unit displayUnit = DisplayUnit;
            if (double.IsNaN(value) || _baseUnit == null || displayUnit == null || displayUnit == _baseUnit || !displayUnit.CanConvert(_baseUnit))
                return value;
            return displayUnit.ToUnit(_baseUnit, value);
        }

        protected static void Publish(ParameterUpdatedEventArgs args)
        {
            var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            if (aggregator != null)
                aggregator.GetEvent<ParameterUpdatedEvent>().Publish(args);
        }
    }

    /// <summary>The parameters of a drawdown, by name.</summary>
    [Serializable]
    public class ParameterCollection : KeyedCollection<string, Parameter>
    {
        protected override string GetKeyForItem(Parameter item)
        {
            return item.Name;
        }

        public bool ContainsKey(string name)
        {
            return Contains(name);
        }
    }
}

namespace FENVITEC.IP.FormationTesting.Analysis.Data.Parameters
{
    /// <summary>A value of a drawdown, worked out from its picks and other parameters unless it is set.</summary>
    [Serializable]
    public class DrawdownParameter : Parameter
    {
        private readonly Drawdown _drawdown;

        public DrawdownParameter(Drawdown drawdown, string name, Func<double> calculation, FENVITEC.IP.Units.Unit baseUnit, Func<FENVITEC.IP.Units.Unit> displayUnitDelegate)
            : base(name, calculation, baseUnit, displayUnitDelegate)
        {
            _drawdown = drawdown;
        }

        public Drawdown Drawdown
        {
            get { return _drawdown; }
        }
    }

    /// <summary>
    /// A value that follows another parameter of the drawdown (LinkedToParameter), converted to its
    /// own unit, while it is linked; unlinked, it holds what is set on it.
    /// </summary>
    [Serializable]
    public class LinkedParameter : Parameter
    {
        private Parameter _linkedToParameter;

        public LinkedParameter(string name, FENVITEC.IP.Units.Unit baseUnit, Func<FENVITEC.IP.Units.Unit> displayUnitDelegate)
            : base(name, null, baseUnit, displayUnitDelegate)
        {
        }

        /// <summary>Linking (or unlinking) publishes ParameterUpdatedEvent.</summary>
        public Parameter LinkedToParameter
        {
            get { return _linkedToParameter; }
            set
            {
                _linkedToParameter = value;
                Publish(new FENVITEC.IP.FormationTesting.Events.ParameterUpdatedEventArgs(this));
            }
        }

        public override bool IsSet
        {
            get { return _linkedToParameter != null ? _linkedToParameter.IsSet || !double.IsNaN(_linkedToParameter.Value) : base.IsSet; }
        }

        public override double Value
        {
            get
            {
                if (_linkedToParameter == null)
                    return base.Value;
                double value = _linkedToParameter.Value;
                var from = _linkedToParameter.BaseUnit;
                if (double.IsNaN(value) || from == null || _baseUnit == null || from == _baseUnit || !from.CanConvert(_baseUnit))
                    return value;
                return from.ToUnit(_baseUnit, value);
            }
            set { base.Value = value; }
        }
    }
}
