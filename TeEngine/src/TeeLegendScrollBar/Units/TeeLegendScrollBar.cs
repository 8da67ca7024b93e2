/*
 * Registers the legend scroll bar: its editor class goes to the VCL class registry and its tool
 * goes to the chart's tool list. The static constructor hands Finalization to
 * __na72c6c8fc57917a5275fac75 as a _FinalizeHandler before registering. Finalization removes only
 * the tool; nothing shown unregisters the editor class.
 */
namespace TeeLegendScrollBar.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Delphi.Arranger;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Summary description for TeeLegendScrollBar.
	/// </summary>
	public sealed class TeeLegendScrollBar
	{
		/// <summary>
		/// Declared as a byte, so any replacement value must lie between 0 and 255.
		/// </summary>
		public const byte DefaultScrollBarSize = 18;

		static TeeLegendScrollBar()
		{
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(TeeLegendScrollBar.Finalization));
			TeeLegendScrollBar.RegisterLegendScrollBarTools();
		}

		/// <summary>
		/// Fills ABitmap in place through TeeLoadBitmap, passing ResName unchanged and an empty
		/// third argument; nothing is returned.
		/// </summary>
		internal static void LoadBitmapFromResourceName(TBitmap ABitmap, [In]string ResName)
		{
			TeeProcs.Units.TeeProcs.TeeLoadBitmap(ABitmap,ResName, "");
		}

		public static void Finalization()
		{
			  Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TLegendScrollBar.LegendScrollBarHolder.crv});
		}

		public static void RegisterLegendScrollBarTools()
		{
			Borland.Vcl.Units.Classes.RegisterClass( TScrollbarEditor.ScrollbarEditorFactory.cry); //rtti
			  // Must use the same holder entry, crv, that Finalization removes.
			  Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TLegendScrollBar.LegendScrollBarHolder.crv}); //rtti
		}

		#region End of Class Definition
		private static class LegendScrollBarRefs
		{
			private static TScrollThumbStyle TScrollThumbStyle;
			private static TTeeScrollBarDrawStyle TTeeScrollBarDrawStyle;
			private static TScrollbarEditor TScrollbarEditor;
		}

		#endregion

	}
}
