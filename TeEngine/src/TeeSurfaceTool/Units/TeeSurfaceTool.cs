/*
 * Registers the surface nearest tool: the SurfaceNearestFactory class csa goes to the VCL registry
 * and the tool holder crz to the chart. The static constructor first hands Finalization to
 * __na72c6c8fc57917a5275fac75 as a _FinalizeHandler.
 */
namespace TeeSurfaceTool.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Delphi.Arranger;


	/// <summary>
	/// Summary description for TeeSurfaceTool.
	/// </summary>
	public sealed class TeeSurfaceTool
	{
		static TeeSurfaceTool()
		{
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(TeeSurfaceTool.Finalization));
			TeeSurfaceTool.RegisterSurfaceNearestTool();
		}

		public static void Finalization()
		{
			  // Must pass crz, the same holder added in RegisterSurfaceNearestTool, because the
			  // editor class is never unregistered here.
			  Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TSurfaceNearestTool.SurfaceNearestToolHolder.crz});
		}

		public static void RegisterSurfaceNearestTool()
		{
			Borland.Vcl.Units.Classes.RegisterClass( TSurfaceNearest.SurfaceNearestFactory.csa); //rtti
			  Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TSurfaceNearestTool.SurfaceNearestToolHolder.crz}); //rtti
		}

		#region End of Class Definition
		private static class SurfaceNearestRefs
		{
			private static TSurfaceNearest TSurfaceNearest;
		}

		#endregion
	}
}
