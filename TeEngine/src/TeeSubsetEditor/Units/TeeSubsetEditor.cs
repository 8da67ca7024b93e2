/*
 * Registers a subset function and its editor class with the chart engine, and unregisters the
 * function at finalization. The static constructor runs the listed units' static constructors in
 * order, including TeeBaseFuncEdit and TeeFuncEdit. It then passes Finalization in a
 * _FinalizeHandler to Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 and calls
 * RegisterSubsetFunction.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TeeSubsetEditor.Units
{
	public sealed class TeeSubsetEditor
	{
		static TeeSubsetEditor()
		{
RuntimeHelpers.RunClassConstructor(typeof(TeeSubsetEditor).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeFuncEdit.Units.TeeFuncEdit).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterSubsetFunction();
		}
		public static void Finalization()
		{
			// Unregistration takes an array of function classes. Here it holds
			// TSubsetTeeFunction.SubsetTeeFunctionInfo.csk, the value that RegisterSubsetFunction
			// registers.
			Chart.Units.Chart.UnRegisterTeeFunctions(new TeEngine.TTeeFunction.FunctionClass[] { TSubsetTeeFunction.SubsetTeeFunctionInfo.csk });
		}
		public static void RegisterSubsetFunction()
		{
			// The histogram unit uses Chart.RegisterTeeFunction with a gallery message and a
			// number. This unit instead goes through Chart.RegisterTeeBasicFunction with only
			// TeeConst's TeeMsg_FunctionSubset, and does so before the editor class is registered.
			Chart.Units.Chart.RegisterTeeBasicFunction(TSubsetTeeFunction.SubsetTeeFunctionInfo.csk, TeeConst.Units.TeeConst.TeeMsg_FunctionSubset);
			Borland.Vcl.Units.Classes.RegisterClass(TSubsetFuncEditor.SubsetFuncEditorFactory.csl);
		}
		private static class SubsetEditorSlot
		{
			private static TSubsetFuncEditor TSubsetFuncEditor;
		}
	}
}
