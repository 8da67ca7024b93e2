/*
 * Makes the volume-pipe series editor class known to the VCL class registry by passing its info
 * instance to RegisterClass, once from the static constructor.
 */
using Borland.Delphi;
using Borland.Vcl;
using TeeVolumePipe.Units;
using TeePenDlg.Units;
using TeeBrushDlg.Units;
using TeeEdiGrad.Units;

namespace TeeVolumePipeEditor.Units
{
	public sealed class TeeVolumePipeEditor
	{
		/// <summary>
		/// C# runs this once, when the type is first used.
		/// </summary>
		static TeeVolumePipeEditor()
		{
			RegisterVolumePipeSeriesEditor();
		}
		
		public static void RegisterVolumePipeSeriesEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TVolumePipeSeriesEditor.VolumePipeSeriesEditorInfo.Instance);
		}
		
		private static class VolumePipeSeriesEditorHolder
		{
			private static TVolumePipeSeriesEditor TVolumePipeSeriesEditor;
		}
	}
}
