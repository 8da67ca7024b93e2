/*
 * Maps numeric values to colours through a table of packed colour integers, loaded from a file
 * under the application profile path or passed in directly. Values are scaled between MinValue and
 * MaxValue, which can be set explicitly, found from a 2-D grid or taken from a curve's statistics.
 * TemporaryLimits recomputes them for a scope and restores the previous pair on Dispose. Install
 * copies the table into a TeeChart ColorGrid with evenly spaced breakpoints.
 */
#region

using System;
using System.Drawing;
using System.IO;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Charting.ChartFactory;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.Services;
using ColorGrid = Steema.TeeChart.Styles.ColorGrid;

#endregion

namespace FENVITEC.IP.Charting
{
	public class Palette
	{
		public enum LimitValuesSource
		{
			AsGiven = 0x00,
			FromData = 0x01,
			FromCurve = 0x02,
		}

		private int[] _palette;

		/// <summary>
		/// Takes a snapshot of MinValue and MaxValue on construction and writes them back on
		/// Dispose; the limits are recomputed only when the palette's LimitValues matches the
		/// constructor used, and otherwise nothing changes in between.
		/// </summary>
		public class TemporaryLimits : IDisposable
		{
			private readonly Palette _palette;
			private readonly double _minValue;
			private readonly double _maxValue;

			public TemporaryLimits(Palette palette, double[,] data)
			{
				_palette = palette;
				_minValue = palette.MinValue;
				_maxValue = palette.MaxValue;
				if (palette.LimitValues == LimitValuesSource.FromData)
				{
					palette.LimitsFromData(data);
				}
			}

			public TemporaryLimits(Palette palette, ICurve curve, bool useLogScale)
			{
				_palette = palette;
				_minValue = palette.MinValue;
				_maxValue = palette.MaxValue;
				if (palette.LimitValues == LimitValuesSource.FromCurve)
				{
					palette.LimitsFromCurve(curve, useLogScale);
				}
			}

			public void Dispose()
			{
				_palette.MinValue = _minValue;
				_palette.MaxValue = _maxValue;
			}
		}

		public TemporaryLimits UsingTemporaryLimits(double[,] data)
		{
			return new TemporaryLimits(this, data);
		}

		public TemporaryLimits UsingTemporaryLimits(ICurve curve, bool useLogScale)
		{
			return new TemporaryLimits(this, curve, useLogScale);
		}

		private LimitValuesSource LimitValues { get; set; }

		public Palette UseLimitValues(LimitValuesSource which)
		{
			LimitValues = which;
			return this;
		}

		public double MaxValue { get; private set; }

		public double MinValue { get; private set; }

		private bool ClipValues { get; set; }

		public Color Color(double value)
		{
			return PaletteHelper.GetColorFromPalette(_palette, value, MinValue, MaxValue, ClipValues);
		}

		public bool Dirty { get; set; }

		public int Length
		{
			get { return _palette.Length; }
		}

		/// <summary>The colour of entry index as a Windows colour value (red in the low byte).</summary>
		public Borland.Vcl.TColor GetWin32Color(int index)
		{
			return (Borland.Vcl.TColor)(_palette[index] & 0xFFFFFF);
		}

		/// <summary>
		/// The default state is zero limits, an empty table, clipping on and limits taken as given.
		/// The int[] constructor does not chain here, so it starts with clipping off.
		/// </summary>
		private Palette()
		{
			MinValue = MaxValue = 0;
			_palette = new int[0];
			ClipValues = true;
			LimitValues = LimitValuesSource.AsGiven;
		}

		private bool TestFileName(string fileName)
		{
			if (fileName == null)
				return false;
			return !String.IsNullOrEmpty(fileName.Trim());
		}

		public void Load(string fileName)
		{
			if (fileName == null)
				return;
			fileName = fileName.Trim();
			if (String.IsNullOrEmpty(fileName))
				return;
			// A name of ∞ leaves the table unchanged, as does a blank name.
			if (fileName == "∞")
				return;
			var filePath = ServiceContainer.Instance.GetService<IFilePath>();
			string path = Path.Combine(filePath.ApplicationProfilePath, fileName);
			_palette = PaletteHelper.GetPaletteValuesFromFile(path, true);
		}

		public Palette(string fileName)
			: this()
		{
			if (!TestFileName(fileName))
			{
				throw new ArgumentException("Palette filename should not be null or empty");
			}
			Load(fileName);
		}

		public Palette(string fileName, double minValue, double maxValue, bool clipValues)
			: this(fileName)
		{
			Configure(minValue, maxValue, clipValues);
		}

		public Palette(int[] values)
		{
			// Fewer than two entries are rejected as well.
			if (values == null || values.Length < 2)
			{
				throw new ArgumentException("Palette values should not be null or empty");
			}
			_palette = values;
		}

		public Palette LimitsFromData(double[,] values)
		{
			// Starts from inverted extremes and skips entries equal to -999.00; if every entry is
			// skipped or the array is empty, MinValue stays Double.MaxValue and MaxValue stays
			// Double.MinValue.
			MinValue = Double.MaxValue;
			MaxValue = Double.MinValue;
			for (int y = 0; y < values.GetLength(0); y++)
			{
				for (int x = 0; x < values.GetLength(1); x++)
				{
					double value = values[y, x];
					if (!value.Equals(-999.00))
					{
						if (value > MaxValue) MaxValue = value;
						if (value < MinValue) MinValue = value;
					}
				}
			}
			return this;
		}

		private void LimitsFromCurve(ICurve curve, bool useLogScale)
		{
			var curveMin = curve.Statistics.Minimum;
			var curveMax = curve.Statistics.Maximum;
			// On a log scale the limits become base-10 logarithms, with non-positive statistics
			// mapped to 0; for example, 0.01 to 1000 gives -2 to 3.
			MinValue = useLogScale
				? curveMin <= 0.0
					? 0.0
					: Math.Log10(curveMin)
				: curveMin;
			MaxValue = useLogScale 
				? curveMax <= 0.0 
					? 0.0 
					: Math.Log10(curveMax)
				: curveMax;
		}

		public Palette Clipping(bool on)
		{
			ClipValues = on;
			return this;
		}

		public void Configure(double minValue, double maxValue, bool clip)
		{
			MinValue = minValue;
			MaxValue = maxValue;
			ClipValues = clip;
		}

		public void Install(ColorGrid grid)
		{
			grid.PaletteSteps = _palette.Length;
			grid.ClearPalette();

			for (int i = 0; i < _palette.Length; i++)
			{
				// Breakpoints are spread evenly from MinValue to MaxValue: 5 entries over 0 to 10
				// give 0, 2.5, 5, 7.5 and 10.
				double range = MaxValue - MinValue;
				double delta = range / (_palette.Length - 1);
				double value = MinValue + (i * delta);
				grid.AddPalette(value, PaletteHelper.GetColourFromPaletteValue(_palette[i]));
			}

			// Range colouring is turned off so the grid uses only the installed palette.
			grid.UseColorRange = false;
			grid.UsePalette = true;
		}
	}
}
