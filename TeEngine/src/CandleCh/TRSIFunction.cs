/*
 * Computes a relative strength index for each moving window of an OHLC source series. Calculate
 * takes the window bounds and reuses the source's close and open value lists for as long as the
 * same series is passed. It splits the window into an up sum and a down sum according to Style,
 * then maps their ratio onto 0..100. Changing Style through the property triggers ReCalculate.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using TeEngine;
using TeeProCo.Units;

namespace CandleCh
{
	public partial class TRSIFunction : TeEngine.TTeeMovingFunction
	{
        [DefaultValue((short)0)]
        [Browsable(true)]
        public TRSIStyle Style
		{
            get { TRSIStyle temp = FStyle; return temp; }
            [param: In] set { this.SetStyle(value); }
		}
		
		internal void SetStyle([In] TRSIStyle Value)
		{
			// Only a real change triggers a recalculation; assigning the current style does
			// nothing.
			if (Style != Value)
			{
				FStyle = Value;
				ReCalculate();
			}
		}
		
		protected internal override bool IsValidSource([In] TChartSeries Value)
		{
			// Only OHLC series are accepted, because Calculate reads their open and close lists.
			return Value is OHLChart.TOHLCSeries;
		}
		
		public TRSIFunction(System.ComponentModel.Component AOwner) : base(AOwner)
		{
            FStyle = TRSIStyle.rsiOpenClose;
			SingleSource = true;
			HideSourceList = true;
		}
		
		public override double Calculate([In] TChartSeries Series, int FirstIndex, int LastIndex)
		{
            double result=0;;
			// The value lists are fetched again only when a different series is passed; ISeries
			// remembers which series they belong to.
			if (!object.Equals(ISeries, Series))
			{
				Closes = Series.GetYValueList(TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose);
				Opens = Series.GetYValueList(TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen);
				ISeries = Series;
			}

		    double tmp = 0;
		    double value;
            result = 0;

            int maxindex;
		    int t1;
			// In the open-close style, a candle whose open is above its close adds its close to
			// the down sum (result), and any other candle adds its close to the up sum (tmp).
			if (Style == TRSIStyle.rsiOpenClose)
			{
				maxindex = LastIndex + 1;
				for (t1 = FirstIndex; t1 < maxindex; t1++)
				{
					value = Closes.Value[t1];
					if (Opens.Value[t1] > value)
						result = result + value;
					else
						tmp =  tmp + value;
				}
			}
			else
			{
				maxindex = LastIndex + 1;
				// Starts one past FirstIndex because each step compares a close with the previous
				// one; falls are added as positive amounts to result, and rises and zero changes
				// are added to tmp.
				for (t1 = FirstIndex + 1; t1 < maxindex; t1++)
				{
					value = Closes.Value[t1] - Closes.Value[t1 - 1];
					if (value < 0)
						result = result - value;
					else
						tmp =  tmp + value;
				}
			}
			int Elements = LastIndex - FirstIndex + 1;
			// Both sums are divided by the same count, so their ratio is unchanged.
			result = result / Elements;
			tmp = tmp / Elements;
			// With an up sum of 3 and a down sum of 1, the ratio is 3 and the index is 100 - 100/4
			// = 75; a down sum of zero yields 100.
			if (result != 0)
			{
				tmp = 100 - 100 / (1 + Math.Abs(tmp / result));
				if (tmp < 0)
					tmp = 0;
				else if (tmp > 100)
					tmp = 100;
			}
			else
				tmp = 100;
			return tmp;
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class RsiFunctionClass : TeEngine.TTeeMovingFunction.MovingFunctionClass
		{
			public RsiFunctionClass()
			{
				FInstanceTypeHandle = typeof(TRSIFunction).TypeHandle;
				FClassParent = TeEngine.TTeeMovingFunction.MovingFunctionClass.cdh;
			}
			
			static RsiFunctionClass()
			{
				sharedRsiClass = new TRSIFunction.RsiFunctionClass();
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TRSIFunction(AOwner);
			}
		}
	}
}
