/*
 * Box series whose X extent is the single value FPosition and whose Y extent widens the inherited
 * range to include FAdjacentPoint1 and FAdjacentPoint3, and also FOuterFence1 and FOuterFence3
 * when FUseCustomValues is set. A nested class-info type records the type handle and parent info,
 * keeps an instance in con, and builds series through CreateInstance.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace TeeBoxPlot
{
	[Borland.Delphi.TUnitNameAttribute("TeeBoxPlot")]public class TBoxSeries : TCustomBoxSeries
	{

		/// <summary>
		/// Min and max X both return FPosition, so the series has zero width on the X axis.
		/// </summary>
		public override double MinXValue()
		{
			double result;
			result = FPosition;
			return result;
		} // MinXValue

		public override double MaxXValue()
		{
			double result;
			result = FPosition;
			return result;
		} // MaxXValue

		public override double MinYValue()
		{
			double result;
			// Example: an inherited minimum of 5 with adjacent points 3 and 8 gives 3.
			result = Borland.Vcl.Units.Math.Min(base.MinYValue(), Borland.Vcl.Units.Math.Min(FAdjacentPoint1, FAdjacentPoint3));
			if (FUseCustomValues)
			{
				result = Borland.Vcl.Units.Math.Min(result, Borland.Vcl.Units.Math.Min(FOuterFence1, FOuterFence3));
			}
			return result;
		} // MinYValue

		public override double MaxYValue()
		{
			double result;
			result = Borland.Vcl.Units.Math.Max(base.MaxYValue(), Borland.Vcl.Units.Math.Max(FAdjacentPoint1, FAdjacentPoint3));
			if (FUseCustomValues)
			{
				result = Borland.Vcl.Units.Math.Max(result, Borland.Vcl.Units.Math.Max(FOuterFence1, FOuterFence3));
			}
			return result;
		} // MaxYValue

		static TBoxSeries()
		{
			// Runs the TeeBoxPlot unit's class constructor before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBoxPlot.Units.TeeBoxPlot).TypeHandle);
		} // Create

		public TBoxSeries(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		} // Create

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class BoxSeriesClassInfo : TCustomBoxSeries.CustomBoxSeriesClassInfo
		{
			public BoxSeriesClassInfo()
			{
				FInstanceTypeHandle = typeof(TBoxSeries).TypeHandle;
				// Links this info to its parent's shared instance coo.
				FClassParent = TCustomBoxSeries.CustomBoxSeriesClassInfo.coo;
			} // Create

			static BoxSeriesClassInfo()
			{
				con = new TBoxSeries.BoxSeriesClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBoxSeries).TypeHandle);
			} // Create

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object result;
				result = new TBoxSeries(AOwner);
				return result;
			} // CreateInstance
		} // BoxSeriesClassInfo

	} // TBoxSeries
} // TeeBoxPlot
