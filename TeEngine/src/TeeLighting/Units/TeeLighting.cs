/*
 * Registers three parts of the lighting feature: the editor class with the VCL registry, the light
 * tool with the chart, and the light filter factory with TeeFilters. The static constructor hands
 * Finalization to __na72c6c8fc57917a5275fac75 as a _FinalizeHandler first.
 */
namespace TeeLighting.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Delphi.Arranger;


	/// <summary>
	/// Summary description for TeeLighting.
	/// </summary>
	public sealed class TeeLighting
	{
		static TeeLighting()
		{
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(TeeLighting.Finalization));
			TeeLighting.RegisterLightTools();
		}

		public static void Finalization()
		{
			  // Undoes the registrations in reverse order: the filter, added last, comes out
			  // first, then the tool. The editor class stays registered.
			  TeeFilters.Units.TeeFilters.TeeUnRegisterFilters(new TeCanvas.TTeeFilter.TeeFilterFactory[] {TLightFilter.LightFilterFactory.crs});
			  Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TLightTool.LightToolHolder.crt});
		}

		public static void RegisterLightTools()
		{
			Borland.Vcl.Units.Classes.RegisterClass( TLightToolEditor.LightToolEditorFactory.cru); //rtti
			  Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TLightTool.LightToolHolder.crt}); //rtti
			  // The filter registration comes after the tool, so a change here should keep
			  // Finalization's reverse order in step.
			  TeeFilters.Units.TeeFilters.TeeRegisterFilters(new TeCanvas.TTeeFilter.TeeFilterFactory[] {TLightFilter.LightFilterFactory.crs});
		}

		#region End of Class Definition
		private static class LightRefs
		{
			private static TLightStyle TLightStyle;
			private static TLightFilter TLightFilter;
			private static TLightToolEditor TLightToolEditor;
		}

		#endregion

	}
}
