/*
 * Builds three chart functions that fill ParentSeries from one source series. On Balance Volume
 * and Commodity Channel Index accept only OHLC sources, and a down-sampling function turns a
 * series into fewer points. Each AddPoints clears ParentSeries and rebuilds it from scratch.
 * Setters call ReCalculate when a value changes, except the DisplayedPointCount setter. CCI
 * refills two private helper series, typical prices and their moving averages, through static
 * helpers that share a CciPeriodState. Each function has a nested factory whose static constructor
 * creates a shared factory instance and runs the function's class constructor.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TeEngine;
using Borland.Delphi;
using Borland.Vcl;

namespace TeeOBVFunction
{
	[TUnitNameAttribute("TeeOBVFunction")]
	public partial class TOBVFunction : TTeeFunction
	{
		/// <summary>
		/// Unhooks free notification from the old series and hooks it on the new one, so
		/// Notification can drop the reference if that series is destroyed, then recalculates.
		/// Assigning the current series does nothing.
		/// </summary>
		internal void SetVolume([In] TChartSeries Value)
		{
			if (!Equals(FVolume, Value))
			{
				if (FVolume != null)
					FVolume.RemoveFreeNotification(this);
				FVolume = Value;
				if (FVolume != null)
					FVolume.FreeNotification(this);
				ReCalculate();
			}
		}

		/// <summary>
		/// AddPoints casts the source to TOHLCSeries and reads its open and close values, so no
		/// other series type is accepted.
		/// </summary>
		protected internal override bool IsValidSource(TChartSeries Value)
		{
			bool result;
			result = (Value is OHLChart.TOHLCSeries);
			return result;
		}

		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Clearing Volume goes through SetVolume, which recalculates; with no volume series
			// AddPoints leaves the result empty.
			if ((Operation == TOperation.opRemove) && Equals(AComponent, FVolume))
				Volume = null;
		}

		/// <summary>
		/// The period is fixed at 1 and hidden, and only one source is allowed; the volume series
		/// comes from the Volume property instead.
		/// </summary>
		public TOBVFunction(Component AOwner) : base(AOwner)
		{
			InternalSetPeriod(1);
			CanUsePeriod = false;
			SingleSource = true;
			HideSourceList = true;
		}

		public override void AddPoints(TChartSeries Source)
		{
			int I, tmp;
			OHLChart.TOHLCSeries OHLC;
			double tmpValue;

			ParentSeries.Clear();
			if (FVolume != null)
			{
				OHLC = (OHLChart.TOHLCSeries)Source;

				tmp = OHLC.XValues.Count - 1;
				for (I = 0; I <= tmp; I++)
				{
					// Output stops at the shorter of the two series, since each point needs a
					// volume at the same index.
					if (FVolume.XValues.Count > I)
					{
						// Keeps a running total. A bar whose close is above its open adds its
						// volume to the previous total, and any other bar subtracts it. The first
						// point is its raw volume. Example: volumes 100, 50, 30 with the second
						// bar rising and the third not give 100, 150, 120.
						tmpValue = FVolume.MandatoryValueList.Value[I];
						if (OHLC.CloseValues.Value[I] > OHLC.OpenValues.Value[I])
						{
							if (I > 0)
								tmpValue = tmpValue + ParentSeries.MandatoryValueList.Last();
						}
						else
							if (I > 0)
								tmpValue = ParentSeries.MandatoryValueList.Last() - tmpValue;
						// X is the OHLC date, so each result point lines up with its price bar.
						ParentSeries.AddXY(OHLC.DateValues.Value[I],tmpValue, "", Borland.Vcl.Units.Graphics.clDefault);
					}
					else
						break;
				}
			}
		}


		[Browsable(true)]
		public TChartSeries Volume 
		{
			get 
			{
				var result = FVolume;
				return result;
			}
			[param: In]
			set 
			{
				SetVolume(value);
			}
		}
		static TOBVFunction()
		{
			// Runs the unit's class constructor before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(TeeOBVFunction.Units.TeeOBVFunction).TypeHandle);
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class OBVFunctionFactory : TTeeFunction.FunctionClass
		{
			public OBVFunctionFactory()
			{
				FInstanceTypeHandle = typeof(TOBVFunction).TypeHandle;
				FClassParent = TTeeFunction.FunctionClass.Instance;
			}

			static OBVFunctionFactory()
			{
				// Creates the shared factory instance, then runs TOBVFunction's class constructor.
				OBVFunctionInstance = new TOBVFunction.OBVFunctionFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TOBVFunction).TypeHandle);
			}

			
			protected internal override string GetEditorClass()
			{
				string result;
				result = "TOBVFuncEditor";
				return result;
			}

			
			public override object CreateInstance(Component AOwner)
			{
				object result;
				result = new TOBVFunction(AOwner);
				return result;
			}
		}
	}
}

namespace TeeCCIFunction
{
	/// <summary>
	/// Carries the rounded period and the source from AddPoints to the static helpers, which
	/// receive it by ref.
	/// </summary>
	internal struct CciPeriodState
	{
		public int tmpPeriod;
		public TChartSeries Source;
	}

	[TUnitNameAttribute("TeeCCIFunction")]
	public partial class TCCIFunction : TTeeFunction, IDisposable
	{
		/// <summary>
		/// True only when the constant differs from 0.015, its DefaultValue; stored_Constant
		/// returns this result.
		/// </summary>
		internal bool IsConstStored()
		{
			bool result;
			result = !(FConstant == 0.015);
			return result;
		}

		internal void SetConstant([In] double Value)
		{
			if (FConstant != Value)
			{
				FConstant = Value;
				ReCalculate();
			}
		}

		protected internal override bool IsValidSource(TChartSeries Value)
		{
			bool result;
			result = (Value is OHLChart.TOHLCSeries);
			return result;
		}

		public TCCIFunction(Component AOwner) : base(AOwner)
		{
			// The default period is 20. FAveSeries computes with FMovAve, and neither helper
			// series has an owner, so Dispose frees them.
			InternalSetPeriod(20);
			CanUsePeriod = true;
			SingleSource = true;
			HideSourceList = true;
			FTypical = new TChartSeries(null);
			FMovAve = new StatChar.TMovingAverageFunction(null);
			FAveSeries = new TChartSeries(null);
			FAveSeries.SetFunction(FMovAve);
		}

		public virtual void Dispose()
		{
			// Disposed_ stops the helper series being freed twice.
			if (!Disposed_)
			{
				FAveSeries.Free();
				FTypical.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Returns the mean absolute deviation of the typical prices in the window ending at Index
		/// from that window's moving average. FAveSeries holds one entry per full window, so the
		/// window ending at Index is entry Index - tmpPeriod + 1. Example: period 3 and Index 5 use
		/// typical values 3 to 5 and average entry 3.
		/// </summary>
		private static double _GetCCIValue([In] TCCIFunction Self, [In] ref CciPeriodState a, int Index)
		{
			double Avgs;
			int tmp;
			int J;

			Avgs = 0;
			tmp = Index - a.tmpPeriod + 1;
			for (J = tmp; J <= Index; J++)
			{
				Avgs = Avgs + Math.Abs(Self.FAveSeries.MandatoryValueList.Value[Index - a.tmpPeriod + 1] - Self.FTypical.MandatoryValueList[J]);
			}
			var result = Avgs / a.tmpPeriod;

			return result;
		}

		/// <summary>
		/// Refills FTypical with (high + low + close) / 3 for each source point, then FAveSeries
		/// with one moving average per full window. Example: 25 points with period 20 give 25
		/// typical values and 6 averages.
		/// </summary>
		private static void _CalculateTypicalAndAverage([In] ref CciPeriodState a, [In] TCCIFunction Self)
		{
			Self.FTypical.Clear();
			// The period must be set here, before Calculate is called below.
			Self.FMovAve.Period = a.tmpPeriod;
			Self.FTypical.BeginUpdate();
			int I;
			OHLChart.TOHLCSeries O;
			int tmp;
			tmp = a.Source.XValues.Count - 1;
			for (I = 0; I <= tmp; I++)
			{
				O = a.Source as OHLChart.TOHLCSeries;
				Self.FTypical.Add((O.HighValues.Value[I] + O.LowValues.Value[I] + O.CloseValues.Value[I]) * 0.3333333333333333, "", Borland.Vcl.Units.Graphics.clDefault);
			}
			Self.FTypical.EndUpdate();

			Self.FAveSeries.BeginUpdate();
			try
			{
				Self.FAveSeries.Clear();
				int tmp1;
				tmp1 = Self.FTypical.XValues.Count - 1;
				// Starts at tmpPeriod - 1 because earlier indexes have no full window; each window
				// spans I - tmpPeriod + 1 to I.
				for (I = a.tmpPeriod - 1; I <= tmp1; I++)
				{
					Self.FAveSeries.Add(Self.FMovAve.Calculate(Self.FTypical, I - a.tmpPeriod + 1, I), "", Borland.Vcl.Units.Graphics.clDefault);
				}
			}
			finally
			{
				Self.FAveSeries.EndUpdate();
			}
		}

		public override void AddPoints(TChartSeries Source)
		{
			CciPeriodState A;

			A.Source = Source;
			ParentSeries.Clear();
			// The period is rounded. Nothing is produced when it is not positive or the source has
			// fewer points than one period.
			A.tmpPeriod = (int)Math.Round(Period);
			if ((A.tmpPeriod > 0) && (A.Source.XValues.Count >= A.tmpPeriod))
			{
				_CalculateTypicalAndAverage(ref A, this);
				int I;
				double BestAvgs;
				int tmpFor;
				double tmpCCI;
				double tmpTCons;
				tmpTCons = Constant;
				// A zero constant is replaced by 1 so it cannot make the divisor zero.
				if (tmpTCons == 0.0)
					tmpTCons = 1;

				tmpFor = A.Source.XValues.Count - 1;
				for (I = A.tmpPeriod - 1; I <= tmpFor; I++)
				{
					BestAvgs = _GetCCIValue(this, ref A, I);
					// A window whose typical prices all equal its average has zero deviation and
					// is skipped, so the output can have fewer points than there are windows.
					if (BestAvgs != 0.0)
					{
						// CCI = (typical - average) / (constant * mean deviation). Example:
						// typical 110, average 100, deviation 5 and constant 0.015 give 10 / 0.075
						// ≈ 133.3.
						tmpCCI = (FTypical.MandatoryValueList.Value[I] - FAveSeries.MandatoryValueList.Value[I - A.tmpPeriod + 1]) / (tmpTCons * BestAvgs);
						ParentSeries.AddXY(A.Source.NotMandatoryValueList.Value[I],tmpCCI, "", Borland.Vcl.Units.Graphics.clDefault);
					}
				}
			}
		}

		[Browsable(false)]
		[DefaultValue(0.015)]
		public double Constant 
		{
			get 
			{
				double result = FConstant;
				return result;
			}
			[param: In]
			set
			{
				SetConstant(value);
			}
		}

		public bool stored_Constant()
		{
			bool result;
			result = IsConstStored();
			return result;
		}
		static TCCIFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeCCIFunction.Units.TeeCCIFunction).TypeHandle);
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class CCIFunctionFactory : TTeeFunction.FunctionClass
		{
			public CCIFunctionFactory()
			{
				FInstanceTypeHandle = typeof(TCCIFunction).TypeHandle;
				FClassParent = TTeeFunction.FunctionClass.Instance;
			}

			static CCIFunctionFactory()
			{
				CCIFunctionInstance = new TCCIFunction.CCIFunctionFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TCCIFunction).TypeHandle);
			}

			
			protected internal override string GetEditorClass()
			{
				string result;
				result = "TCCIFuncEditor";
				return result;
			}

			
			public override object CreateInstance(Component AOwner)
			{
				object result;
				result = new TCCIFunction(AOwner);
				return result;
			}
		}
	}
}

namespace TeeDownSampling
{
	[TUnitNameAttribute("TeeDownSampling")]
	public partial class TDownSamplingFunction : TTeeFunction
	{
		internal void SetDownSampleMethod([In] TDownSampleMethod Value)
		{
			if (FDownSampleMethod != Value)
			{
				FDownSampleMethod = Value;
				ReCalculate();
			}
		}

		internal void SetTolerance(double Value)
		{
			// Negative tolerances are clamped to 0.
			Value = Math.Max(0, Value);
			if (FTolerance != Value)
			{
				FTolerance = Value;
				ReCalculate();
			}
		}
		internal void SetDisplayedPointCount([In] int Value)
		{
			// The value is stored without ReCalculate.
			FDisplayedPointCount = Value;
		}

		/// <summary>
		/// Reduces the points from lbound up to ubound - 1 into RX, RY and colors and returns how
		/// many entries it wrote. Except for dsReduce, it walks consecutive buckets and writes one
		/// to four points per bucket, depending on Method.
		/// </summary>
		internal int Reduce(TDownSampleMethod Method, [In] double Tol, [In] int lbound, [In] int ubound, TChartSeries s, ref double[] RX, ref double[] RY, ref TColor[] colors, TColor color)
		{
			int Result;
			int I;
			int From;
			int tmp, tmp1;
			double Sum, MinY, MaxY, FirstY, LastY, FirstX, MinX, MaxX, LastX;
			double P1X, P1Y, P2X, P2Y, P3X, P3Y;

			Result = 0;
			From = lbound;
			int nulls = 0;
			int ITol;
			double[] TX = s.XValues.Value;
			double[] TY = s.YValues.Value;

			// Fills colors[0] through colors[Length - 2] with color before any bucket is written.
			tmp = (colors != null ? colors.Length : 0) - 1 - 1;
			for (I = 0; I <= tmp; I++)
			{
				colors[I] = color;
			}
			if (Method == TDownSampleMethod.dsReduce)
			{
				// dsReduce hands the whole job to PolySimplify2D, passing Tol and the point count,
				// and returns its count.
				Result = TeeDownSampling.Units.TeeDownSampling.PolySimplify2D(Tol, TX, TY, ubound - lbound, ref RX, ref RY);
			}
			else
			{
				if (From < ubound)
				{
					do
					{
						// tmp1 ends as the bucket's last index; all statistics start from the
						// bucket's first point.
						tmp1 = From;

						if (Method == TDownSampleMethod.dsMinMaxFirstLastNull)
						{
							// The null variant counts nulls in the bucket. After a second null,
							// later points still belong to the bucket but no longer change its
							// statistics.
							nulls = 0;
							if (s.IsNull(From))
								++nulls;
						}

						Sum = TY[From];
						MaxY = TY[From];
						MinY = TY[From];
						FirstY = TY[From];
						FirstX = TX[From];
						MaxX = TX[From];
						MinX = TX[From];
						LastY = FirstY;
						LastX = FirstX;
						// With DisplayedPointCount set, Tol is a point count: a bucket holds
						// round(Tol) points, so Tol 40 covers From to From + 39. A Tol of 1 or
						// less gives one-point buckets.
						if (DisplayedPointCount > 0)
						{
							for (ITol = 1; tmp1 + 1 < ubound && ITol < (int)Math.Round(Tol); ITol++)
							{
								++tmp1;

								if (Method == TDownSampleMethod.dsMinMaxFirstLastNull)
								{
									if (s.IsNull(tmp1))
										++nulls;
									if (nulls <= 1)
									{
										if (!s.IsNull(tmp1))
										{
											// When the bucket's first point was null, its sum is
											// replaced instead of added to.
											if (Sum != s.DefaultNullValue)
												Sum = Sum + TY[tmp1];
											else
												Sum = TY[tmp1];
											if (TY[tmp1] > MaxY)
											{
												MaxY = TY[tmp1];
												MaxX = TX[tmp1];
											}
											if (TY[tmp1] < MinY)
											{
												MinY = TY[tmp1];
												MinX = TX[tmp1];
											}
											LastY = TY[tmp1];
											LastX = TX[tmp1];
										}
										else
										{
											// The first null in a bucket still updates min, max
											// and last with its stored value, but not the sum.
											if (TY[tmp1] > MaxY)
											{
												MaxY = TY[tmp1];
												MaxX = TX[tmp1];
											}
											if (TY[tmp1] < MinY)
											{
												MinY = TY[tmp1];
												MinX = TX[tmp1];
											}
											LastY = TY[tmp1];
											LastX = TX[tmp1];
										}
									}
								}
								else
								{
									Sum = Sum + TY[tmp1];
									if (TY[tmp1] > MaxY)
									{
										MaxY = TY[tmp1];
										MaxX = TX[tmp1];
									}
									if (TY[tmp1] < MinY)
									{
										MinY = TY[tmp1];
										MinX = TX[tmp1];
									}
									LastY = TY[tmp1];
									LastX = TX[tmp1];
								}
							}
						}
						else
						{
							// Without DisplayedPointCount, Tol is an X distance: the bucket grows
							// while the next X is less than Tol from the bucket's first X.
							// Example: X values 0, 0.5, 0.9, 1.2 with Tol 1 put the first three in
							// one bucket.
							while (tmp1 + 1 < ubound && Math.Abs(TX[tmp1 + 1] - TX[From]) < Tol)
							{
								++tmp1;
								Sum = Sum + TY[tmp1];
								if (TY[tmp1] > MaxY)
								{
									MaxY = TY[tmp1];
									MaxX = TX[tmp1];
								}
								if (TY[tmp1] < MinY)
								{
									MinY = TY[tmp1];
									MinX = TX[tmp1];
								}
								LastY = TY[tmp1];
								LastX = TX[tmp1];
							}
						}

						// dsAverage, dsMax and dsMin write one point at the middle X of the
						// bucket. Example: X 0 to 2 with Y 1, 4, 7 give X 1 and, for dsAverage, Y
						// 4.
						if ((Method != TDownSampleMethod.dsMinMax) && (Method != TDownSampleMethod.dsMinMaxFirstLast) && (Method != TDownSampleMethod.dsMinMaxFirstLastNull))
						{
							RX[Result] = (TX[tmp1] + TX[From]) * 0.5;
							if (Method == TDownSampleMethod.dsAverage)
								RY[Result] = Sum / (tmp1 - From + 1);
							else
								if (Method == TDownSampleMethod.dsMax)
									RY[Result] = MaxY;
								else
									if (Method == TDownSampleMethod.dsMin)
										RY[Result] = MinY;
							++Result;
						}
						else
						if (Result <= (RX != null ? RX.Length : 0) - 1)
						{
							// The min/max methods write only while Result lies inside RX. A
							// one-point bucket is copied as is, since MinY is its own Y; the null
							// variant colours it clNone when that Y is DefaultNullValue.
							if (tmp1 - From == 0)
							{
								RX[Result] = TX[From];
								RY[Result] = MinY;
								if (Method == TDownSampleMethod.dsMinMaxFirstLastNull)
								{
									if (MinY == s.DefaultNullValue)
										colors[Result] = Borland.Vcl.Units.Graphics.clNone;
									else
										colors[Result] = color;
								}
								++Result;
							}
							else
								if (Method == TDownSampleMethod.dsMinMax)
								{
									// dsMinMax writes two points: the minimum at the bucket's
									// first X and the maximum at its last X.
									RX[Result] = TX[From];
									RX[Result + 1] = TX[tmp1];
									RY[Result] = MinY;
									RY[Result + 1] = MaxY;
									Result += 2;
								}
								else
									if (tmp1 - From > 2)
									{
										// Buckets of four or more points write the first point,
										// then the min and max in X order, then the last point.
										RX[Result] = FirstX;
										RY[Result] = FirstY;
										// The null variant skips a min, max or last point that
										// repeats an earlier X, so it writes one to four points,
										// and it colours clNone any point whose Y equals
										// DefaultNullValue.
										if (Method == TDownSampleMethod.dsMinMaxFirstLastNull)
										{
											if (FirstY == s.DefaultNullValue)
												colors[Result] = Borland.Vcl.Units.Graphics.clNone;
											else
												colors[Result] = color;
											++Result;
											if (MaxX < MinX)
											{
												if (FirstX != MaxX)
												{
													RX[Result] = MaxX;
													RY[Result] = MaxY;
													if (MaxY == s.DefaultNullValue)
														colors[Result] = Borland.Vcl.Units.Graphics.clNone;
													else
														colors[Result] = color;
													++Result;
												}
												if (FirstX != MinX && MinX != MaxX)
												{
													RX[Result] = MinX;
													RY[Result] = MinY;
													if (MinY == s.DefaultNullValue)
														colors[Result] = Borland.Vcl.Units.Graphics.clNone;
													else
														colors[Result] = color;
													++Result;
												}
											}
											else
											{
												if (FirstX != MinX)
												{
													RX[Result] = MinX;
													RY[Result] = MinY;
													if (MinY == s.DefaultNullValue)
														colors[Result] = Borland.Vcl.Units.Graphics.clNone;
													else
														colors[Result] = color;
													++Result;
												}
												if (FirstX != MaxX && MinX != MaxX)
												{
													RX[Result] = MaxX;
													RY[Result] = MaxY;
													if (MaxY == s.DefaultNullValue)
														colors[Result] = Borland.Vcl.Units.Graphics.clNone;
													else
														colors[Result] = color;
													++Result;
												}
											}
											if (LastX != FirstX && LastX != MinX && LastX != MaxX)
											{
												RX[Result] = LastX;
												RY[Result] = LastY;
												if (LastY == s.DefaultNullValue)
													colors[Result] = Borland.Vcl.Units.Graphics.clNone;
												else
													colors[Result] = color;
												++Result;
											}
										}
										else
										{
											// The other variant always writes four points, even
											// when some of them coincide.
											if (MaxX <= MinX)
											{
												RX[Result + 1] = MaxX;
												RX[Result + 2] = MinX;
												RY[Result + 1] = MaxY;
												RY[Result + 2] = MinY;
											}
											else
											{
												RX[Result + 2] = MaxX;
												RX[Result + 1] = MinX;
												RY[Result + 2] = MaxY;
												RY[Result + 1] = MinY;
											}
											RX[Result + 3] = LastX;
											RY[Result + 3] = LastY;
											Result += 4;
										}
									}
									else
										if (tmp1 - From < 2)
										{
											// A two-point bucket is copied unchanged.
											RX[Result] = TX[From];
											RX[Result + 1] = TX[tmp1];
											RY[Result] = TY[From];
											RY[Result + 1] = TY[tmp1];
											Result += 2;
										}
										else
										{
											// A three-point bucket keeps its first and last
											// points. It adds the max when an end point is the
											// minimum, otherwise the min when an end point is the
											// maximum.
											P1Y = 0;
											P2Y = 0;
											P3Y = 0;
											P1X = 0;
											P2X = 0;
											P3X = 0;
											if ((FirstY == MinY) || (LastY == MinY))
											{
												P1Y = FirstY;
												P1X = FirstX;
												P2Y = MaxY;
												P2X = MaxX;
												P3Y = LastY;
												P3X = LastX;
											}
											else
												if ((FirstY == MaxY) || (LastY == MaxY))
												{
													P1Y = FirstY;
													P1X = FirstX;
													P2Y = MinY;
													P2X = MinX;
													P3Y = LastY;
													P3X = LastX;
												}
											RX[Result] = P1X;
											RX[Result + 1] = P2X;
											RX[Result + 2] = P3X;
											RY[Result] = P1Y;
											RY[Result + 1] = P2Y;
											RY[Result + 2] = P3Y;
											Result += 3;
										}
						}
						// The next bucket starts right after this bucket's last point.
						From = tmp1 + 1;
					}
					while (From < ubound);
				}
			}
			return Result;
		}

		public TDownSamplingFunction(Component AOwner) : base(AOwner)
		{
			CanUsePeriod = false;
			SingleSource = true;
			// Tolerance defaults to 1 and the period is fixed at 1.
			FTolerance = 1;
			InternalSetPeriod(1);
		}

		public override void AddPoints(TChartSeries Source)
		{
			int I;
			var _Result = default(double[]);
			var _XX = default(double[]);
			var _cc = default(TColor[]);
			int tmp, tmpLeft;
			TChartSeries tmpS;
			TRect tmpRect;
			double tol;

			// While IUpdating, or with a missing or empty source, ParentSeries is left as it was,
			// not cleared.
			if ((!IUpdating) && (Source != null) && (Source.XValues.Count > 0))
			{
				tmpS = ParentSeries;
				tmpS.Clear();

				tmp = Source.XValues.Count;
				tmpLeft = 0;
				// When the chart has a non-empty ChartRect, a bitmap is created and only the
				// source's visible index range is reduced; otherwise every point is reduced.
				if (tmpS.ParentChart!=null)
				{
					tmpRect = tmpS.ParentChart.ChartRect;
					if (Borland.Vcl.Units.Windows.IsRectEmpty(ref tmpRect) == 0)
					{
						tmpS.ParentChart.TeeCreateBitmap();
						Source.CalcFirstLastVisibleIndex();
						tmp = Source.LastValueIndex - Source.FirstValueIndex + 1;
						tmpLeft = Source.FirstValueIndex;
					}
				}
				if (tmp > 0)
				{
					tmpS = ParentSeries;
					// The ParentSeries value list that runs along the source's X axis is sorted
					// ascending and the other list is left unsorted. Which list that is depends on
					// whether the two series share orientation.
					if (Source.YMandatory == tmpS.YMandatory)
					{
						tmpS.NotMandatoryValueList.Order = TChartListOrder.loAscending;
						tmpS.MandatoryValueList.Order = TChartListOrder.loNone;
					}
					else
					{
						tmpS.NotMandatoryValueList.Order = TChartListOrder.loNone;
						tmpS.MandatoryValueList.Order = TChartListOrder.loAscending;
					}

					// The arrays are sized to the input count, the most entries Reduce can write
					// here.
					_Result = new double[tmp];
					_XX = new double[tmp];
					_cc = new TColor[tmp];

					try
					{
						tol = FTolerance;
						if (DisplayedPointCount > 0)
						{
							// Turns the target point count into points per bucket, allowing up to
							// four output points per bucket. Example: 10000 visible points and
							// DisplayedPointCount 1000 give tol = 10000 / 250 = 40, so 250
							// buckets.
							tol = DisplayedPointCount / 4.0;
							tol = tmp / tol;
						}
						// _Result is passed as RX and receives X values; _XX is passed as RY and
						// receives Y values. ReducedSize keeps the count written.
						ReducedSize = Reduce(FDownSampleMethod, tol, tmpLeft, tmpLeft + tmp, Source, ref _Result, ref _XX, ref _cc, ParentSeries.Color);
						int tmp7;
						tmp7 = ReducedSize - 1;
						for (I = 0; I <= tmp7; I++)
						{
							// When the source is not Y-mandatory, the two arrays go to AddXY in
							// the opposite order.
							if (Source.YMandatory)
								ParentSeries.AddXY(_Result[I],_XX[I], "", _cc[I]);
							else
								ParentSeries.AddXY(_XX[I],_Result[I], "", _cc[I]);
						}
					}
					finally
					{
						_Result = null;
						_XX = null;
						_cc = null;
					}
				}
			}
		}
		[Browsable(true)]
		[DefaultValue((short)TDownSampleMethod.dsReduce)]
		public TDownSampleMethod DownSampleMethod
		{
			get 
			{
				TDownSampleMethod result = FDownSampleMethod;
				return result;
			}
			[param: In]
			set 
			{
				SetDownSampleMethod(value);
			}
		}

		[Browsable(true)]
		public double Tolerance 
		{
			get 
			{
				double result = FTolerance;
				return result;
			}
			set
			{
				SetTolerance(value);
			}
		}
		[Browsable(true)]
		[DefaultValue(0)]
		public int DisplayedPointCount 
		{
			get 
			{
				int result = FDisplayedPointCount;
				return result;
			}
			[param: In]
			set 
			{
				SetDisplayedPointCount(value);
			}
		}
		static TDownSamplingFunction()
		{
			// Runs the unit's class constructor before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(TeeDownSampling.Units.TeeDownSampling).TypeHandle);
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class DownSamplingFunctionFactory : TTeeFunction.FunctionClass
		{
			public DownSamplingFunctionFactory()
			{
				FInstanceTypeHandle = typeof(TDownSamplingFunction).TypeHandle;
				FClassParent = TTeeFunction.FunctionClass.Instance;
			}

			static DownSamplingFunctionFactory()
			{
				// Creates the shared factory instance, then runs TDownSamplingFunction's class
				// constructor.
				DownSamplingFunctionInstance = new TDownSamplingFunction.DownSamplingFunctionFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDownSamplingFunction).TypeHandle);
			}

			
			public override object CreateInstance(Component AOwner)
			{
				object result;
				result = new TDownSamplingFunction(AOwner);
				return result;
			}
		}
	}
}
