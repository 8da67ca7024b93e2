/*
 * Replaces the points of the function's parent series with a B-spline curve drawn through the
 * source series' points. AddPoints clears the parent, sets which value list it keeps sorted, and
 * feeds each source point into a TBSpline. It then samples the curve at evenly spaced parameters
 * and adds each sample to the parent. Factor sets how many samples are taken per source point,
 * Interpolate is passed to the spline, and changing either one calls ReCalculate.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeEngine;
using TeeProCo.Units;

namespace TeeSpline
{
	public partial class TSmoothingFunction : TeEngine.TTeeFunction
	{
		/// <summary>
		/// Passed as the color of every point the function adds.
		/// </summary>
		private const Borland.Vcl.TColor clTeeColor = (Borland.Vcl.TColor)0x20000000;
		
		[DefaultValue((short)-1)]
        [Browsable(true)]
        public bool Interpolate
		{
            get { bool temp = FInterpolate != false; return temp; }
            [param: In] set { this.SetInterpolate(value); }
		}
		
		[DefaultValue(4)]
        [Browsable(true)]
        public int Factor
		{
            get { int temp = (int)FFactor; return temp; }
            [param: In] set { this.SetFactor(value); }
		}
		
		internal void SetFactor([In] int Value)
		{
			if (FFactor != Value)
			{
				// Values below 1 are stored as 1, so the fragment count in AddPoints is never zero
				// for a non-empty source.
				FFactor = Borland.Vcl.Units.Math.Max(1, Value);
				ReCalculate();
			}
		}
		
		internal void SetInterpolate([In] bool Value)
		{
			if (FInterpolate != Value)
			{
				FInterpolate = Value;
				ReCalculate();
			}
		}
		
		public TSmoothingFunction(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Smoothing works over the whole source at once, so the period is fixed at 1 and
			// cannot be set.
			CanUsePeriod = false;
			SingleSource = true;
			FInterpolate = true;
			FFactor = 4;
			InternalSetPeriod(1);
		}
		
		public override void AddPoints(TChartSeries Source)
		{
			TChartSeries tmp = ParentSeries;
			tmp.Clear();
			// Skipped for series with Z values. When both series share the same mandatory axis,
			// the non-mandatory list is kept ascending; otherwise the mandatory list is.
			if (!tmp.HasZValues)
				if (tmp.YMandatory == Source.YMandatory)
				{
					tmp.NotMandatoryValueList.Order = TChartListOrder.loAscending;
					tmp.MandatoryValueList.Order = TChartListOrder.loNone;
					tmp.CalcVisiblePoints = true;
				}
				else
				{
					tmp.NotMandatoryValueList.Order = TChartListOrder.loNone;
					tmp.MandatoryValueList.Order = TChartListOrder.loAscending;
					tmp.CalcVisiblePoints = false;
				}
			if (Source.XValues.Count > 0)
			{
				TChartValueList Vals = ValueList(Source);
				TBSpline Spline = new TBSpline();
				try
				{
					int index;
					int maxindex;
					maxindex = Source.XValues.Count - 1;
					for (index = 0; index <= maxindex; index++)
					{
						// The spline's first coordinate is the source X, or the source Y when the
						// parent is not Y-mandatory; the second coordinate comes from the
						// function's value list. Each point is marked as not a knuckle.
						if (ParentSeries.YMandatory)
							Spline.AddPoint(Source.XValues.Value[index], Vals.Value[index]);
						else
							Spline.AddPoint(Source.YValues.Value[index], Vals.Value[index]);
						Spline.set_Knuckle(index, false);
					}
					Spline.Interpolated = Interpolate;
					// For 5 source points and Factor 4 there are 20 fragments, a step of 0.05, and
					// 21 samples from 0 to 1 inclusive.
					Spline.Fragments = Source.XValues.Count * Factor;
					double Step = 1 / ((double)Spline.Fragments);
					for (index = 0; index <= Spline.Fragments; index++)
					{
						TVertex Val = Spline.Value(Step * index);
						// Coordinates are swapped back for series that are not Y-mandatory.
						if (ParentSeries.YMandatory)
							ParentSeries.AddXY(Val.X, Val.Y, "", clTeeColor);
						else
							ParentSeries.AddXY(Val.Y, Val.X, "", clTeeColor);
					}
				}
				finally
				{
					// The spline is freed even if adding points or sampling throws.
					Spline.Free();
				}
			}
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class SmoothingFunctionClass : TeEngine.TTeeFunction.FunctionClass
		{
			public SmoothingFunctionClass()
			{
				FInstanceTypeHandle = typeof(TSmoothingFunction).TypeHandle;
				FClassParent = TeEngine.TTeeFunction.FunctionClass.ccy;
			}
			
			static SmoothingFunctionClass()
			{
				sharedSmoothingClass = new TSmoothingFunction.SmoothingFunctionClass();
			}
			
			protected internal override string GetEditorClass()
			{
				return "TSmoothFuncEditor";
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TSmoothingFunction(AOwner);
			}
		}
	}
}
