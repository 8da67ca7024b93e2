using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.System;
namespace TeeCLVFunction
{
/*

<summary>
TCLVFunction creates a new series with a value for each point of the source series.
           
<para>It works only if the SourceSeries is a TOHLCSeries.</para>
<para>To calculate the CLV function a new series is created
    The new series will have the same number of points
    that the Source series.
</para>

The formula to calculate the %CLV   value is defined as:

<code>

   %CLV   =  (Close- Low- (High - Close)) / (High - Low)

 </code>

<para>

When a Volume series is set, each value is multiplied by the volume of the same point.
When Accumulate is True, each value is added to the previous one.

</para>
<para>

CLV stands for "close-location value"

</para>
</summary>
 */
		
	

	[Borland.Delphi.TUnitName("TeeCLVFunction")]
	public class TCLVFunction : TeEngine.TTeeFunction
	{
		
		[CLSCompliant(false),System.Runtime.InteropServices.ComVisible(false)]
		public class CLVFunctionFactory : TeEngine.TTeeFunction.FunctionClass
		{
			public CLVFunctionFactory()
			{
				this.FInstanceTypeHandle = typeof(TCLVFunction).TypeHandle;
				this.FClassParent = FunctionClass.ccy;
			}
			
			static CLVFunctionFactory()
			{
				TCLVFunction.CLVFunctionFactory.cqs = new TCLVFunction.CLVFunctionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCLVFunction).TypeHandle);
			}
			
			
			protected internal override string GetEditorClass()
			{
				return "TCLVFuncEditor";
			}
			
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TCLVFunction(AOwner);
			}
			
		}
		
		static TCLVFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TeeCLVFunction).TypeHandle);
		}
		
		public TCLVFunction(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			InternalSetPeriod(1);
			CanUsePeriod = false;
			SingleSource = true;
			HideSourceList = true;
			FAccumulate = true;
		}
		
		/// <summary>
		/// Moves the free notification from the old volume series to the new one, so Notification
		/// can clear Volume when that series is destroyed. Recalculates only when the value
		/// changes.
		/// </summary>
		internal void SetVolume(TeEngine.TChartSeries Value)
		{
			if (!System.Object.Equals(FVolume, Value))
			{
				if (FVolume != null)
					FVolume.RemoveFreeNotification(this);
				FVolume = Value;
				if (FVolume != null)
					FVolume.FreeNotification(this);
				ReCalculate();
			}
		}
		
		internal void SetAccumulate(System.Boolean Value)
		{
			if (FAccumulate != Value)
			{
				FAccumulate = Value;
				ReCalculate();
			}
		}
		
		protected internal override bool IsValidSource(TeEngine.TChartSeries Value)
		{
			return Value is OHLChart.TOHLCSeries;
		}
		
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Clearing through the Volume setter also recalculates the output without weighting.
			if ((Operation == Borland.Vcl.TOperation.opRemove) && System.Object.Equals(AComponent, FVolume))
				Volume = null;
		}
		
		/// <summary>
		/// Rebuilds the output from scratch, with one point per source point and X taken from the
		/// source's DateValues.
		/// </summary>
		public override void AddPoints(TeEngine.TChartSeries Source)
		{
			int t;
			OHLChart.TOHLCSeries tmpSeries;
	    double CLV, High, Close, Low;
	    bool tmpHasVolume;
	    tmpHasVolume = FVolume != null;
	    ParentSeries.Clear();
	    // IsValidSource admits only TOHLCSeries, which is what this cast expects.
	    tmpSeries = (OHLChart.TOHLCSeries)Source;
	    int ForLimit1 = tmpSeries.XValues.Count - 1;
	    for (t = 0; t <= ForLimit1; t++)
	    {
	      High = tmpSeries.HighValues.get_Value(t);
	      Close = tmpSeries.CloseValues.get_Value(t);
	      Low = tmpSeries.LowValues.get_Value(t);
	      // A bar with no range gives 1 instead of dividing by zero. Example: High 10, Low 6,
	      // Close 9 gives (3 - 1) / 4 = 0.5. A close at the high gives 1, and a close at the low
	      // gives -1.
	      if (High - Low == 0)
	      {
	        CLV = 1;
	      }
	      else
	      {
	        CLV = (Close - Low - (High - Close)) / (High - Low);
	      }
	      if (tmpHasVolume)
	      {
	        // Points past the end of the volume series stay unweighted.
	        if (FVolume.XValues.Count > t)
	        {
	          CLV = CLV * FVolume.MandatoryValueList.get_Value(t);
	        }
	      }
	      // Adds the previous output value, which already holds the running total. The first point
	      // is kept as is. Example: raw 0.5 then -0.25 gives 0.5 then 0.25.
	      if (Accumulate)
	      if (t > 0)
	      {
	        CLV = CLV + ParentSeries.MandatoryValueList.Last();
	      }
	      ParentSeries.AddXY(tmpSeries.DateValues.get_Value(t), CLV, "", Borland.Vcl.TColor.clDefault);
	    }
		}
		[Browsable(true),DefaultValue((short)(-1))]
		public bool Accumulate
		{
			get
			{
				return FAccumulate;
			}
			set
			{
				SetAccumulate(value);
			}
			
		}
		[Browsable(true)]
		public TeEngine.TChartSeries Volume
		{
			get
			{
				return FVolume;
			}
			set
			{
				SetVolume(value);
			}
			
		}
	}
}
