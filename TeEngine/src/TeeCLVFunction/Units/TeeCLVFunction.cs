/*
 * Registers the CLV chart function in the financial gallery group, along with its editor class,
 * when the class is first used, and arranges for Finalization to unregister the function on exit.
 */
namespace TeeCLVFunction.Units
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using OHLChart.Units;
	using TeeBaseFuncEdit.Units;
	using TeCanvas.Units;

	public sealed class TeeCLVFunction
	{
		/// <summary>
		/// Runs once on first access: the exit hook is queued before registration, and both steps
		/// happen together.
		/// </summary>
		static TeeCLVFunction()
		{
			Borland.Delphi.Units.System.AddExitProc(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterCLVFunction();
		}
		public static void Finalization()
		{
			Chart.Units.Chart.UnRegisterTeeFunctions(new TeEngine.TTeeFunction.FunctionClass[] { TCLVFunction.CLVFunctionFactory.Instance });
		}
		public static void RegisterCLVFunction()
		{
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TCLVFuncEditor.CLVFuncEditorFactory.Instance);
			Chart.Units.Chart.RegisterTeeFunction(TCLVFunction.CLVFunctionFactory.Instance, TeeProCo.Units.TeeProCo.TeeMsg_FunctionCLV, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial,
				1);
		}
	}
}
