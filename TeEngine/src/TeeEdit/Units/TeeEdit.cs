/*
 * Holds the default option set for the chart preview. The static constructor calls
 * InitializeChartEditing, which performs no steps.
 */
namespace TeeEdit.Units
{
	public sealed class TeeEdit
	{
		/// <summary>
		/// Combines eight flags: change printer, setup printer, resize chart, move chart, change
		/// detail, paper orientation, margins and proportional.
		/// </summary>
		public const ChartPreviewFlags DefaultChartPreviewOptions = ChartPreviewFlags.cpoChangePrinter | ChartPreviewFlags.cpoSetupPrinter | ChartPreviewFlags.cpoResizeChart | ChartPreviewFlags.cpoMoveChart | ChartPreviewFlags.cpoChangeDetail | ChartPreviewFlags.cpoChangePaperOrientation | ChartPreviewFlags.cpoChangeMargins | ChartPreviewFlags.cpoProportional;
		
		static TeeEdit()
		{
			TeeEdit.InitializeChartEditing();
		}
		
		public static void InitializeChartEditing()
		{
		}
	}
}
