/*
 * Holds one colour band of a map scale: a value interval with its colour, plus shading text.
 * Assigning a different limit or colour calls the RangeChanged delegate, which a PolarPlotMapScale
 * uses to refresh its totals and notify its own listeners.
 */
using System.Drawing;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.Charting.PolarPlot
{
	public class PolarPlotMapRange
	{
		private double _lowerLimit;
		private double _upperLimit;
		private Color _color;
		private float _hue;
		private float _saturation;
		private float _brightness;
		private PolarPlotMapRangeChangedDelegate _rangeChanged;

		#region Public properties

		public PolarPlotMapRangeShading Shading { get; set; }

		public PolarPlotMapRangeChangedDelegate RangeChanged
		{
			get { return _rangeChanged; }
			set { _rangeChanged = value; }
		}

		public double LowerLimit
		{
			get { return _lowerLimit; }
			set
			{
				// Unchanged assignments are ignored, so no callback fires for them.
				if (_lowerLimit != value)
				{
					_lowerLimit = value;
					OnRangeChanged();
				}
			}
		}

		public double UpperLimit
		{
			get { return _upperLimit; }
			set
			{
				if (_upperLimit != value)
				{
					_upperLimit = value;
					OnRangeChanged();
				}
			}
		}

		public double Extent
		{
			get { return _upperLimit - _lowerLimit; }
		}

		public Color Color
		{
			get { return _color; }
			set
			{
				if (_color != value)
				{
					_color = value;
					// Hue, saturation and brightness are cached from the new colour before
					// subscribers are told.
					GetHSB();
					OnRangeChanged();
				}
			}
		}

		#endregion Public properties

		public PolarPlotMapRange()
			: this(0, 0, Color.Red)
		{
		}

		public PolarPlotMapRange(double lowerLimit, double upperLimit, Color color)
		{
			Shading = new PolarPlotMapRangeShading();
			_lowerLimit = lowerLimit;
			_upperLimit = upperLimit;
			_color = color;
			GetHSB();
		}

		private void GetHSB()
		{
			_hue = _color.GetHue();
			_saturation = _color.GetSaturation();
			_brightness = _color.GetBrightness();
		}

		/// <summary>
		/// Equality covers both limits and the colour only; Shading and the callback are ignored.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is PolarPlotMapRange))
				return false;
			var pmr = (PolarPlotMapRange)obj;
			return _lowerLimit == pmr.LowerLimit && _upperLimit == pmr.UpperLimit && _color == pmr.Color;
		}

		public override int GetHashCode()
		{
			return _lowerLimit.GetHashCode() ^ _upperLimit.GetHashCode() ^ _color.GetHashCode();
		}

		/// <summary>
		/// Converts both limits directly, bypassing the setters, so RangeChanged is not raised; the
		/// owning scale's ChangeUnits refreshes and notifies afterwards.
		/// </summary>
		public void ChangeUnits(Unit existingUnits, Unit newUnits)
		{
			_lowerLimit = existingUnits.ToUnit(newUnits, _lowerLimit);
			_upperLimit = existingUnits.ToUnit(newUnits, _upperLimit);
		}

		private void OnRangeChanged()
		{
			if (_rangeChanged != null)
				_rangeChanged(this);
		}
	}
}
