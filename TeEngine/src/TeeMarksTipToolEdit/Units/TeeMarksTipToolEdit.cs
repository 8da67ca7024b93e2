/*
 * Makes the marks-tip tool editor class known to the VCL class registry by passing its info
 * instance to RegisterClass, once from the static constructor.
 */
using Borland.Delphi;
using Borland.Vcl;
using TeeToolSeriesEdit.Units;
using TeeTools.Units;
using TeEngine.Units;
using TeeEdiSeri.Units;
using TeCanvas.Units;
using TeeConst.Units;

namespace TeeMarksTipToolEdit.Units
{
	public sealed class TeeMarksTipToolEdit
	{
		/// <summary>
		/// C# runs this once, when the type is first used, so registration needs no explicit call.
		/// </summary>
		static TeeMarksTipToolEdit()
		{
			RegisterMarksTipToolEditor();
		}
		
		public static void RegisterMarksTipToolEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TMarksTipToolEdit.MarksTipToolEditInfo.Instance);
		}
		
		private static class MarksTipToolEditorHolder
		{
			private static TMarksTipToolEdit TMarksTipToolEdit;
		}
	}
}
