/*
 * Maps a Z value to a colour using an ordered list of ranges, either as flat bands or blended
 * between neighbouring ranges. The scale subscribes to each range given at construction. Any edit
 * to such a range recomputes the total extent, copies the outer limits into Shading and raises
 * ScaleChanged. GetColor expects the ranges sorted ascending by their limits.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.Units;
using System.Drawing;

namespace FENVITEC.IP.Charting.PolarPlot
{
	public class PolarPlotMapScale
	{
		private const string defaultScaleUnits = "ppg";
		private bool _graduateColors;
		private double _totalRangeExtent;
		private PolarPlotMapScaleChangedDelegate _scaleChanged;
		private List<PolarPlotMapRange> _ranges = new List<PolarPlotMapRange>();

		#region Public properties

		public PolarPlotMapScaleShading Shading { get; set; }

		public string ScaleUnits { get; set; }

		public bool ClipValues { get; set; }

		public PolarPlotMapScaleChangedDelegate ScaleChanged
		{
			get { return _scaleChanged; }
			set { _scaleChanged = value; }
		}

		/// <summary>
		/// True for a gradual colour scale.
		/// </summary>
		public bool GraduateColors
		{
			get { return _graduateColors; }
			set
			{
				if (_graduateColors != value)
				{
					_graduateColors = value;
					OnScaleChanged();
				}
			}
		}

		public int RangeCount
		{
			get { return _ranges.Count; }
		}

		public List<PolarPlotMapRange> Ranges
		{
			get { return _ranges; }
		}

		public double TotalRangeExtent
		{
			get { return _totalRangeExtent; }
		}

		#endregion Public properties

		#region Constructors

		public PolarPlotMapScale()
		{
			Shading = new PolarPlotMapScaleShading();
			ScaleUnits = defaultScaleUnits;
		}

		public PolarPlotMapScale(int rangeCount)
			: this()
		{
			_ranges = new List<PolarPlotMapRange>();
			for (var i = 0; i < rangeCount; i++)
			{
				var range = new PolarPlotMapRange();
				// New ranges start at 0 to 0 in red and are subscribed so later edits reach this
				// scale.
				range.RangeChanged += RangeChanged;
				_ranges.Add(range);
			}
			GetTotalExtent();
		}

		public PolarPlotMapScale(int rangeCount, bool graduateColors)
			: this(rangeCount)
		{
			// Set on the field directly, so no ScaleChanged is raised during construction.
			_graduateColors = graduateColors;
		}

		public PolarPlotMapScale(List<PolarPlotMapRange> ranges)
			: this()
		{
			// The caller's list is kept, not copied; only ranges present now are subscribed.
			_ranges = ranges;
			foreach (var range in ranges)
			{
				range.RangeChanged += RangeChanged;
			}
			GetTotalExtent();
		}

		public PolarPlotMapScale(List<PolarPlotMapRange> ranges, bool graduateColors)
			: this(ranges)
		{
			_graduateColors = graduateColors;
		}

		#endregion

		#region Other public methods

		public void ChangeUnits(Unit existingUnits, Unit newUnits)
		{
			// Shading limits are converted first, but when ranges exist GetTotalExtent then
			// overwrites them with the converted outer range limits.
			Shading.ChangeUnits(existingUnits, newUnits);
			foreach (var range in _ranges)
			{
				range.ChangeUnits(existingUnits, newUnits);
			}

			// Fire the ScaleChanged event
			GetTotalExtent();
			OnScaleChanged();
		}

		/// <summary>
		/// Gets the range color for a given model value, depending on the shading style.
		/// </summary>
		/// <param name="zValue">Value of the model</param>
		/// <returns>A Color object representing the range color</returns>
		public Color GetColor(double zValue)
		{
			// Empty means no colour. That happens with no ranges, with NaN input, or when
			// ClipValues is off and the value lies outside the outer limits. With ClipValues on,
			// values beyond either end take that end range's colour.
			if ((RangeCount == 0) || double.IsNaN(zValue))
				return Color.Empty;
			if (ClipValues)
			{
				if (zValue < _ranges[0].LowerLimit)
					return _ranges[0].Color;
				if (zValue > _ranges[RangeCount - 1].UpperLimit)
					return _ranges[RangeCount - 1].Color;
			}
			else if (zValue < _ranges[0].LowerLimit || zValue > _ranges[RangeCount - 1].UpperLimit)
				return Color.Empty;
			// Scans down from the top for the highest range whose lower limit is at or below the
			// value, so a shared limit belongs to the upper range. E.g. with ranges 0–10 and
			// 15–20, value 12 lands in the first range. It then exceeds that range's upper limit
			// of 10 and gives Empty unless clipping.
			var rangeIdx = RangeCount - 1;
			while (zValue < _ranges[rangeIdx].LowerLimit)
				rangeIdx--;
			if (zValue > _ranges[rangeIdx].UpperLimit && !ClipValues)
				return Color.Empty;
			if (!_graduateColors)
				return _ranges[rangeIdx].Color;
			return InterpolateColor(rangeIdx, zValue);
		}

		/// <summary>
		/// Blends channel by channel from this range's colour to the next one's, by position
		/// between their lower limits. E.g. ranges starting at 0 and 10 give an even mix at value
		/// 5. The top range keeps its flat colour, and the result is always opaque.
		/// </summary>
		private Color InterpolateColor(int rangeIdx, double zValue)
		{
			if (rangeIdx == RangeCount - 1)
				return _ranges[rangeIdx].Color;
			var r1 = _ranges[rangeIdx];
			var r2 = _ranges[rangeIdx + 1];
			var avgRangeLimit = Convert.ToSingle(r2.LowerLimit - r1.LowerLimit);
			var ratio = Convert.ToSingle((zValue - r1.LowerLimit) / avgRangeLimit);
			var iR = Convert.ToInt32(r1.Color.R + ratio * (r2.Color.R - r1.Color.R));
			var iG = Convert.ToInt32(r1.Color.G + ratio * (r2.Color.G - r1.Color.G));
			var iB = Convert.ToInt32(r1.Color.B + ratio * (r2.Color.B - r1.Color.B));
			return Color.FromArgb(iR, iG, iB);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is PolarPlotMapScale))
				return false;
			var pms = obj as PolarPlotMapScale;
			// Compares the flag, the count and each range in order; ClipValues, units and Shading
			// are not compared.
			if (GraduateColors != pms.GraduateColors)
				return false;
			if (RangeCount != pms.RangeCount)
				return false;
			for (int i = 0; i < RangeCount; i++)
			{
				if (!_ranges[i].Equals(pms.Ranges[i]))
					return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			return RangeCount.GetHashCode() ^ _graduateColors.GetHashCode() ^ _ranges.GetHashCode();
		}

		#endregion Other public methods

		#region Event handlers

		private void RangeChanged(PolarPlotMapRange range)
		{
			GetTotalExtent();
			OnScaleChanged();
		}

		#endregion Event handlers

		#region Private methods

		private void OnScaleChanged()
		{
			if (_scaleChanged != null)
				_scaleChanged(this);
		}

		/// <summary>
		/// Gets the total extents of all ranges
		/// </summary>
		private void GetTotalExtent()
		{
			if (RangeCount == 0)
			{
				_totalRangeExtent = 0;
				Shading.ValueLimitLow = 0;
				Shading.ValueLimitHigh = 0;
				return;
			}
			_totalRangeExtent = _ranges[RangeCount - 1].UpperLimit - _ranges[0].LowerLimit;
			Shading.ValueLimitHigh = _ranges[RangeCount - 1].UpperLimit;
			Shading.ValueLimitLow = _ranges[0].LowerLimit;
		}

		#endregion Private methods
	}
}
