/*
 * Clips series drawing to the plot area bounded by that series' own axes. The chart calls
 * SeriesEvent around each series draw: before drawing, the tool sets a clip rectangle on the chart
 * canvas, and after drawing it removes it, so the two events act as a pair. The nested factory
 * describes the tool type and creates instances; its static constructor keeps one factory in coa.
 */
namespace TeeTools
{
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Vcl.Design;
	using TeeProCo.Units;
	
	/// <summary>
	/// This Tool clips screen drawings of Axes and Series to the Chart walls.
	/// </summary>
	[TUnitNameAttribute("TeeTools")]
	public class TClipSeriesTool : TeEngine.TTeeCustomToolSeries
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ClipSeriesToolFactory : TeEngine.TTeeCustomToolSeries.ToolSeriesFactoryBase
		{
			public ClipSeriesToolFactory()
			{
				
				this.FInstanceTypeHandle = typeof(TClipSeriesTool).TypeHandle;
				this.FClassParent = TeEngine.TTeeCustomToolSeries.ToolSeriesFactoryBase.cdb;
			}
			
			static ClipSeriesToolFactory()
			{
				// This runs once per process and keeps the single factory in coa. The next line
				// forces TClipSeriesTool's static constructor, which in turn runs the TeeTools
				// unit's class constructor.
				TClipSeriesTool.ClipSeriesToolFactory.coa = new TClipSeriesTool.ClipSeriesToolFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TClipSeriesTool).TypeHandle);
			}
			
			public override string Description()
			{
				
				string result = TeeProCo.Units.TeeProCo.TeeMsg_ClipSeries;
				return result;
			}
			
			public override string LongDescription()
			{
				
				string result =  TeeProCo.Units.TeeProCo.TeeMsg_ClipSeriesDesc;
				return result;
			}
			
			public override object CreateTool(System.ComponentModel.Component AOwner)
			{
				
				object result = new TClipSeriesTool(AOwner);
				return result;
			}
			
		}
		
		protected internal override void SeriesEvent(TeEngine.TChartToolEvent AEvent)
		{
			// Without a parent chart, or when the chart reports that it cannot clip, both events
			// are ignored, so no clip is set and none is removed.
			if ((this.ParentChart != null) && this.ParentChart.CanClip())
			{
				if (AEvent == TeEngine.TChartToolEvent.cteBeforeDrawSeries)
				{
					// The pixel bounds come from the series' own axes. For example, a horizontal
					// axis spanning 40..500 and a vertical one spanning 20..300 give Left 40,
					// Right 500, Top 20, Bottom 300.
					TRect r = default(Borland.Vcl.TRect);
					r.Left = this.Series.GetHorizAxis.IStartPos;
					r.Right = this.Series.GetHorizAxis.IEndPos;
					r.Top = this.Series.GetVertAxis.IStartPos;
					r.Bottom = this.Series.GetVertAxis.IEndPos;
					this.ParentChart.Canvas.ClipRectangle(r);
				}
				else if (AEvent == TeEngine.TChartToolEvent.cteAfterDrawSeries)
				{
					// This undoes the clip set before drawing; any other event falls through
					// untouched.
					this.ParentChart.Canvas.UnClipRectangle();
				}
			}
		}
		
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool Active
		{
			get
			{
				
				bool result = base.Active;
				return result;
			}
			
			set
			{
				 base.Active =  value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new TeEngine.TChartSeries Series
		{
			get
			{
				
				TeEngine.TChartSeries result = base.Series;
				return result;
			}
			
			set
			{
				 base.Series =  value;
			}
		}
		
		public TClipSeriesTool(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		static TClipSeriesTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
		}
		
	}
	
}
