/*
 * Makes the funnel series editor class known to the VCL class registry by passing its info
 * instance to RegisterClass, once from the static constructor.
 */
using Borland.Delphi;
using Borland.Vcl;
using TeeFunnel.Units;
using TeCanvas.Units;
using TeePenDlg.Units;
using TeeProcs.Units;
using TeeBrushDlg.Units;

namespace TeeFunnelEditor.Units
{
	public sealed class TeeFunnelEditor
	{
		/// <summary>
		/// C# runs this once, when the type is first used.
		/// </summary>
		static TeeFunnelEditor()
		{
			RegisterFunnelSeriesEditor();
		}
		
		public static void RegisterFunnelSeriesEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TFunnelSeriesEditor.FunnelSeriesEditorInfo.Instance);
		}
		
		private static class FunnelSeriesEditorHolder
		{
			private static TFunnelSeriesEditor TFunnelSeriesEditor;
		}
	}
}
