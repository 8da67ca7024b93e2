/*
 * Registers the CCI chart function under the financial gallery group, and its editor class, the
 * first time this class is touched, and queues Finalization as an exit procedure so the function
 * is unregistered at shutdown.
 */
namespace TeeCCIFunction.Units
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using OHLChart.Units;
	using TeeBaseFuncEdit.Units;
	using StatChar.Units;
	using TeCanvas.Units;
	using TeeProcs.Units;

	public sealed class TeeCCIFunction
	{
		static TeeCCIFunction()
		{
			Borland.Delphi.Units.System.AddExitProc(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterCCIFunction();
		}
		public static void Finalization()
		{
			Chart.Units.Chart.UnRegisterTeeFunctions(new TeEngine.TTeeFunction.FunctionClass[] { TCCIFunction.CCIFunctionFactory.Instance });
		}
		public static void RegisterCCIFunction()
		{
			// The editor is registered as a class reference so the VCL can find it by class;
			// Finalization removes only the function, not this editor.
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TCCIFuncEditor.CCIFuncEditorFactory.Instance);
			Chart.Units.Chart.RegisterTeeFunction(TCCIFunction.CCIFunctionFactory.Instance, TeeProCo.Units.TeeProCo.TeeMsg_FunctionCCI, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial,
				1);
		}
	}
}
