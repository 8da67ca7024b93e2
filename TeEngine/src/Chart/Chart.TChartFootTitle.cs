/*
 * Defines the footer title, a chart title with IOnTop cleared and a red italic font. With IOnTop
 * false, TChartTitle's drawing helpers stack its lines upward from the bottom of its bounds. The
 * nested factory builds foot titles with or without an owner panel and names the title factory
 * held in cdl as its parent.
 */
namespace Chart
{
	[Borland.Delphi.TUnitName("Chart")]
	public partial class TChartFootTitle : Chart.TChartTitle
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class ChartFootTitleFactory : TChartTitle.ChartTitleFactory
		{
			public ChartFootTitleFactory()
			{
				FInstanceTypeHandle = typeof(TChartFootTitle).TypeHandle;
				FClassParent = TChartTitle.ChartTitleFactory.cdl;
			}
			#region Static constructor
			static ChartFootTitleFactory() {
				cdn = new TChartFootTitle.ChartFootTitleFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartFootTitle).TypeHandle);
			}
			#endregion
			
			public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
			{
				object Result;
				Result = new TChartFootTitle(AOwner);
				return Result;
			}
			
			public virtual object CreateInstance()
			{
				object Result;
				Result = new TChartFootTitle();
				return Result;
			}
		}
		
		
		public TChartFootTitle(TeeProcs.TCustomTeePanel AOwner) : base(AOwner)
		{
			IOnTop = false;
			TeCanvas.TTeeFont FootFont;
			FootFont = Font;
			// The same colour and style are also written to IDefColor and IDefStyle below,
			// recording them as the font's defaults.
			FootFont.Color = Borland.Vcl.TColors.clRed;
			FootFont.Style = Borland.Vcl.TFontStyles.fsItalic;
			Font.IDefColor = Borland.Vcl.TColors.clRed;
			Font.IDefStyle = Borland.Vcl.TFontStyles.fsItalic;
		}
		
		static TChartFootTitle()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
		}

        public TChartFootTitle()
		{
		}
	}
}
