/*
 * Class-reference object for TDottedGrayPen. The static constructor builds one shared instance and
 * chains it to TChartPen's pen factory as its parent. CreateInstance builds a new pen that carries
 * the caller's change handler.
 */
namespace TeCanvas
{
	using System;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi;
	using System.Runtime.InteropServices;

	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TDottedGrayPen:
		TeCanvas.TChartPen
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class DottedGrayPenFactory:
			TeCanvas.TChartPen.ChartPenFactory
		{
			public DottedGrayPenFactory()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TDottedGrayPen).TypeHandle;
				this.FClassParent = TeCanvas.TChartPen.ChartPenFactory.DefaultPen;
			}
			
			static DottedGrayPenFactory()
			{
				TeCanvas.TDottedGrayPen.DottedGrayPenFactory.DefaultDottedGrayPen = new TeCanvas.TDottedGrayPen.DottedGrayPenFactory();
				// TDottedGrayPen's own static initialization runs only after DefaultDottedGrayPen
				// is stored.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TDottedGrayPen).TypeHandle);
			}
			
			public virtual object CreateInstance(Borland.Vcl.TNotifyEvent OnChangeEvent)
			{
				object Result;
				Result = new TeCanvas.TDottedGrayPen(OnChangeEvent);
				return Result;
			}
		}
	}
}
