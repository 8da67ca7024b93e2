/*
 * Registers the PVO chart function in the financial gallery group, together with its editor class,
 * when this class is first touched, and queues Finalization as an exit procedure that unregisters
 * the function.
 */
namespace TeePVOFunction.Units
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TeeBaseFuncEdit.Units;
	using StatChar.Units;
	using TeCanvas.Units;

	public sealed class TeePVOFunction
	{
		static TeePVOFunction()
		{
			Borland.Delphi.Units.System.AddExitProc(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterPVOFunction();
		}
		public static void Finalization()
		{
			Chart.Units.Chart.UnRegisterTeeFunctions(new TeEngine.TTeeFunction.FunctionClass[] { TPVOFunction.PVOFunctionFactory.Instance });
		}
		public static void RegisterPVOFunction()
		{
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TPVOFuncEditor.PVOFuncEditorFactory.Instance);
			Chart.Units.Chart.RegisterTeeFunction(TPVOFunction.PVOFunctionFactory.Instance, TeeProCo.Units.TeeProCo.TeeMsg_FunctionPVO, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial,
				1);
		}
	}
}
