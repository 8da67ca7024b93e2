/*
 * Resets a chart to the standard look. Apply first runs the base theme, then sets bevels and
 * background, the legend, the four walls, every existing series and the title, and finally applies
 * palette 0. ChangeAxis does the same for one axis after the base class's axis changes.
 * ChangeWall, ChangeSeries and ResetGradient are shared steps, so every wall, series and gradient
 * they touch gets identical settings.
 */
using System;

namespace TeeThemes {
	using Borland.Vcl;
	using Chart;
	using Borland.Delphi;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using TeCanvas;
	using TeEngine;
	using TeeProcs;

	/// <summary>
	/// Default TeeChart chart format.
	/// </summary>
	[TUnitName("TeeThemes")]
	public partial class TDefaultTheme : TChartTheme {

		// Change the default TeeChart Axes format
		protected internal override void ChangeAxis(TChartAxis Axis) {
			// Base changes run first so the settings below override them.
			base.ChangeAxis(Axis);
			{
				Axis.Axis.Width = 2;
				Axis.Axis.Color = (TColor)0 /*clBlack*/;
				Axis.Grid.Visible = true;
				Axis.Grid.Color = (TColor)8421504 /*clGray*/;
				Axis.Grid.Style = TPenStyle.psDot;
				Axis.Grid.SmallDots = false;
				Axis.Grid.Centered = false;
				Axis.Ticks.Color = (TColor)8421504 /*clGray*/;
				Axis.TicksInner.Visible = true;
				Axis.MinorTicks.Visible = true;
				// Minor ticks stay visible while the minor grid is hidden.
				Axis.MinorGrid.Hide();
				Axis.MinorTickCount = 3;
				Axis.MinorTickLength = 2;
				Axis.TickLength = 4;
				Axis.TickInnerLength = 0;

				{
					// Label and title fonts follow the canvas default font name, but only the
					// label font also gets the default size.
					Axis.LabelsFont.Name = TeCanvas.Units.TeCanvas.GetDefaultFontName;
					Axis.LabelsFont.Size = TeCanvas.Units.TeCanvas.GetDefaultFontSize;
					Axis.LabelsFont.Style = new TFontStyles();
					Axis.LabelsFont.Color = (TColor)0 /*clBlack*/;
				}

				Axis.Title.Font.Name = TeCanvas.Units.TeCanvas.GetDefaultFontName;

			}

		}

		// Change the default TeeChart Series format
		protected internal void ChangeSeries(TChartSeries Series) {
			{
				// Only the marks are changed: an opaque, non-gradient background, the default font
				// and a white arrow.
				Series.Marks.Transparent = false;
				Series.Marks.Gradient.Visible = false;
				Series.Marks.Font.Name = TeCanvas.Units.TeCanvas.GetDefaultFontName;
				Series.Marks.Font.Size = TeCanvas.Units.TeCanvas.GetDefaultFontSize;
				Series.Marks.Arrow.Color = (TColor)16777215 /*clWhite*/;
			}
		}

		// Change the default TeeChart Wall format
		protected internal void ChangeWall(TChartWall Wall, TColor AColor) {
			// Each wall gets a visible, solid black border of width 1 and a Size of 0; only the
			// fill colour, passed as AColor, differs between walls.
			Wall.Pen.Visible = true;
			Wall.Pen.Color = (TColor)0 /*clBlack*/;
			Wall.Pen.Width = 1;
			Wall.Pen.Style = TPenStyle.psSolid;
			Wall.Gradient.Visible = false;
			Wall.Color = AColor;
			Wall.Dark3D = true;
			Wall.Size = 0;
		}

		// Reset the gradient format
		protected internal void ResetGradient(TTeeGradient Gradient) {
			// Besides hiding the gradient, the colours, direction and balance are reset, so
			// re-enabling it starts from known values.
			Gradient.Visible = false;
			Gradient.StartColor = (TColor)16777215 /*clWhite*/;
			Gradient.Direction = TGradientDirection.gdTopBottom;
			Gradient.EndColor = (TColor)65535 /*clYellow*/;
			Gradient.MidColor = (TColor)0x1FFFFFFF /*clNone*/;
			Gradient.Balance = 50;
		}

		public override void Apply() {
			// The base theme runs first so every setting below wins over it.
			base.Apply();
			{
				Chart.BevelInner = TBevelCut.bvNone;
				Chart.BevelOuter = TBevelCut.bvRaised;
				Chart.BevelWidth = (TBevelWidth)1;
				Chart.Border.Hide();
				Chart.BorderRound = 0;
				Chart.Border.Hide();
				Chart.Shadow.Size = 0;
				Chart.Color = (TColor)(-16777201) /*clBtnFace*/;
				ResetGradient(Chart.Gradient);

				TChartLegend al = Chart.Legend;
				{
					{
						al.Shadow.VertSize = 3;
						al.Shadow.HorizSize = 3;
						// MinValue gives the legend shadow the lowest transparency the type
						// allows.
						al.Shadow.Transparency = TTeeTransparency.MinValue;
					}
					{
						al.Font.Name = TeCanvas.Units.TeCanvas.GetDefaultFontName;
						al.Font.Size = TeCanvas.Units.TeCanvas.GetDefaultFontSize;
					}
					{
						al.Symbol.DefaultPen = true;
					}
					al.Transparent = false;
					al.Pen.Visible = true;
					al.DividingLines.Hide();
					al.Gradient.Visible = false;
				}

				ChangeWall(Chart.Walls.Left, (TColor)0x80FFFF);
				ChangeWall(Chart.Walls.Right, (TColor)12632256 /*clSilver*/);
				ChangeWall(Chart.Walls.Back, (TColor)12632256 /*clSilver*/);
				ChangeWall(Chart.Walls.Bottom, (TColor)16777215 /*clWhite*/);
				// The back wall is coloured silver just above, but is then made transparent.
				Chart.Walls.Back.Transparent = true;
				// With no series, stop is -1 and the loop body never runs.
				for (int t = 0, stop = Chart.SeriesCount() - 1; t <= stop; t++)
					ChangeSeries(Chart[t]);

				TChartTitle at = Chart.Title;
				{
					{
						at.Font.Name = TeCanvas.Units.TeCanvas.GetDefaultFontName;
						at.Font.Size = TeCanvas.Units.TeCanvas.GetDefaultFontSize;
						at.Font.Color = (TColor)16711680 /*clBlue*/;
					}
					at.Transparent = true;
					at.Alignment = TAlignment.taCenter;
					ResetGradient(at.Gradient);
				}

				// Runs after the series loop, so palette 0 is the last colour step Apply performs.
				TColorPalettes.ApplyPalette(Chart, 0);

			}
		}

		/// <summary>
		/// Returns the string: 'TeeChart default'
		/// </summary>
		public override string Description() {
			string rt = "TeeChart default";
			return rt;
		}

		public TDefaultTheme() {
		}

		public TDefaultTheme(TCustomChart AChart) : base(AChart) {
		}

		static TDefaultTheme() {
			RuntimeHelpers.RunClassConstructor(typeof(TeeThemes.Units.TeeThemes).TypeHandle);
		}

		#region Nested type: DefaultThemeFactory
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class DefaultThemeFactory : TChartTheme.ChartThemeClass {
			public DefaultThemeFactory() {
				FInstanceTypeHandle = typeof(TDefaultTheme).TypeHandle;
				FClassParent = TChartTheme.ChartThemeClass.ced;
			}

			static DefaultThemeFactory() {
				Prototype = new DefaultThemeFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDefaultTheme).TypeHandle);
			}

			public override object CreateInstance(TCustomChart AChart) {
				object rt;
				rt = new TDefaultTheme(AChart);
				return rt;
			}

			/// <summary>
			/// Builds a theme with no chart through the parameterless constructor, whereas
			/// CreateInstance binds the theme to AChart.
			/// </summary>
			public virtual object CreateDefaultInstance() {
				object rt;
				rt = new TDefaultTheme();
				return rt;
			}
		}
		#endregion
	}
}
