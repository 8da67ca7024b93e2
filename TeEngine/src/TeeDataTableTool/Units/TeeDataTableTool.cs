/*
 * Adds the data table tool to the chart's tool list and removes it again. The static constructor
 * first hands Finalization to __na72c6c8fc57917a5275fac75 as a _FinalizeHandler, then registers
 * the tool.
 */
namespace TeeDataTableTool.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Delphi.Arranger;


	/// <summary>
	/// Summary description for TeeDataTableTool.
	/// </summary>
	public sealed class TeeDataTableTool
	{
		static TeeDataTableTool()
		{
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(TeeDataTableTool.Finalization));
			TeeDataTableTool.RegisterDataTableTool();
		}

		public static void Finalization()
		{
			  // Must pass the same entry, TDataTableTool.DataTableToolHolder.csb, that
			  // RegisterDataTableTool adds, so that the removal matches the registration.
			  Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TDataTableTool.DataTableToolHolder.csb});
		}

		public static void RegisterDataTableTool()
		{
			  // Wraps the single tool in a one-element array, because RegisterTeeTools takes an
			  // array.
			  Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TDataTableTool.DataTableToolHolder.csb});
		}
	}
}
