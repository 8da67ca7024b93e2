/*
 * Registers the OBV chart function under the financial gallery group, together with its editor
 * class, on first use of the class, and queues Finalization so the function is unregistered when
 * the program exits.
 */
namespace TeeOBVFunction.Units
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using OHLChart.Units;
	using TeeBaseFuncEdit.Units;
	using TeCanvas.Units;

	public sealed class TeeOBVFunction
	{
		static TeeOBVFunction()
		{
			Borland.Delphi.Units.System.AddExitProc(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterOBVFunction();
		}
		public static void Finalization()
		{
			Chart.Units.Chart.UnRegisterTeeFunctions(new TeEngine.TTeeFunction.FunctionClass[] { TOBVFunction.OBVFunctionFactory.Instance });
		}
		public static void RegisterOBVFunction()
		{
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TOBVFuncEditor.OBVFuncEditorFactory.Instance);
			Chart.Units.Chart.RegisterTeeFunction(TOBVFunction.OBVFunctionFactory.Instance, TeeProCo.Units.TeeProCo.TeeMsg_FunctionOBV, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial,
				1);
		}
	}
}
