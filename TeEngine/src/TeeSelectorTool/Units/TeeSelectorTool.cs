/*
 * Registers the selector tool editor with the VCL class registry and the selector tool with the
 * chart. The static constructor first hands Finalization to __na72c6c8fc57917a5275fac75 as a
 * _FinalizeHandler, then registers.
 */
namespace TeeSelectorTool.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Delphi.Arranger;


	/// <summary>
	/// Summary description for TeeSelectorTool.
	/// </summary>
	public sealed class TeeSelectorTool
	{
		static TeeSelectorTool()
		{
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(TeeSelectorTool.Finalization));
			TeeSelectorTool.RegisterSelectorTools();
		}

		public static void Finalization()
		{
			  // Removes only the tool entry, crq; the editor class registered from crr is left in
			  // place.
			  Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TSelectorTool.SelectorToolRegistration.crq});
		}

		public static void RegisterSelectorTools()
		{
			// The editor factory, crr, and the tool registration, crq, are separate objects, and
			// each is registered on its own line.
			Borland.Vcl.Units.Classes.RegisterClass( TSelectorToolEditor.SelectorToolEditorFactory.crr); //rtti
			  Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TSelectorTool.SelectorToolRegistration.crq}); //rtti
		}

		#region End of Class Definition
		private static class SelectorToolRefs
		{
			private static TSelectorToolEditor TSelectorToolEditor;
		}

		#endregion

	}
}
