/*
 * Registers the SAR function and its editor class under the financial gallery on first use, and
 * removes the function at finalization. Min and Max return the smallest and largest of three
 * doubles.
 */
namespace TeeSAR.Units
{
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using TeeProcs.Units;
	using TeEngine;
	using TeEngine.Units;
	using OHLChart.Units;
	using Chart.Units;
	using TeeBaseFuncEdit.Units;
	using TeeProCo.Units;
	
	sealed public class TeeSAR
	{
		internal static readonly string TeeMsg_SARFunction;

		/// <summary>
		/// Compares x with y, then compares the winner with z. For example, Min(4, 2, 3) keeps 2
		/// after the first test, and 3 does not replace it.
		/// </summary>
		internal static double Min([global::System.Runtime.InteropServices.In] double x, [global::System.Runtime.InteropServices.In] double y, [global::System.Runtime.InteropServices.In] double z)
		{
			double result;
			if (x < y)
				result = x;
			else
				result = y;
			if (z < result)
				result = z;
			return result;
		}

		/// <summary>
		/// Mirrors Min but uses greater-than tests. For example, Max(4, 2, 5) takes 4 and then
		/// replaces it with 5.
		/// </summary>
		internal static double Max([global::System.Runtime.InteropServices.In] double x, [global::System.Runtime.InteropServices.In] double y, [global::System.Runtime.InteropServices.In] double z)
		{
			double result;
			if (x > y)
				result = x;
			else
				result = y;
			if (z > result)
				result = z;
			return result;
		}

		static TeeSAR()
		{
			// The name is assigned before RegisterSarFunction runs, because that call passes this
			// name to the function registration.
			TeeMsg_SARFunction = "SAR";

			Borland.Delphi.Units.System.AddFinalizationHandler(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterSarFunction();
		}
		public static void Finalization()
		{
			TTeeFunction.FunctionClass[] Functions = { TSARFunction.SarFunctionClass.Instance };
			Chart.UnRegisterTeeFunctions(Functions);
		}
		public static void RegisterSarFunction()
		{
			Classes.RegisterClass((Borland.Delphi.ClassReference)(TSARFuncEditor.SarFuncEditorFactory.Instance));
			Chart.RegisterTeeFunction(TSARFunction.SarFunctionClass.Instance, TeeMsg_SARFunction, TeeProCo.TeeMsg_GalleryFinancial, 1);
		}
	}
}
