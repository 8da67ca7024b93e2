/*
 * Makes the ADX function editor class known to the VCL class registry by passing its info instance
 * to RegisterClass, once from the static constructor.
 */
using Borland.Delphi;
using Borland.Vcl;
using CandleCh.Units;
using TeCanvas.Units;
using TeePenDlg.Units;
using TeeBaseFuncEdit.Units;
using TeEngine.Units;
using TeeFuncEdit.Units;

namespace TeeADXFuncEditor.Units
{
	public sealed class TeeADXFuncEditor
	{
		/// <summary>
		/// C# runs this once, when the type is first used.
		/// </summary>
		static TeeADXFuncEditor()
		{
			RegisterADXFuncEditor();
		}
		
		public static void RegisterADXFuncEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TADXFuncEditor.ADXFuncEditorInfo.Instance);
		}
		
		private static class ADXFuncEditorHolder
		{
			private static TADXFuncEditor TADXFuncEditor;
		}
	}
}
