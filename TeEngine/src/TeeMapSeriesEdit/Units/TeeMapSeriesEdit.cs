/*
 * Makes the map series editor class known to the VCL class registry by passing its info instance
 * to RegisterClass, once from the static constructor.
 */
using Borland.Delphi;
using Borland.Vcl;
using TeeMapSeries.Units;
using TeePenDlg.Units;
using TeeEdiGrad.Units;
using TeeBrushDlg.Units;
using TeeGriEd.Units;
using TeeShadowEditor.Units;

namespace TeeMapSeriesEdit.Units
{
	public sealed class TeeMapSeriesEdit
	{
		/// <summary>
		/// C# runs this once, when the type is first used.
		/// </summary>
		static TeeMapSeriesEdit()
		{
			RegisterMapSeriesEditor();
		}
		
		public static void RegisterMapSeriesEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TMapSeriesEditor.MapSeriesEditorInfo.Instance);
		}
		
		private static class MapSeriesEditorHolder
		{
			private static TMapSeriesEditor TMapSeriesEditor;
		}
	}
}
