/*
 * Function editor for averages that adds an include-nulls checkbox to the base period editor.
 * SetFunction loads the checkbox from the function, clicking it enables Apply, and
 * ApplyFormChanges writes it back after the base changes are applied.
 */
namespace TeeAvgFuncEditor
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using TeeFuncEdit;
	using TeeProcs;
	using TeeEdiPeri;
	using TeeFunci;

	[TUnitNameAttribute("TeeAvgFuncEditor")]
	public class TAverageFuncEditor : TeeEdiPeri.TTeeFunctionEditor
	{
		public Borland.Vcl.TCheckBox CBNulls;
		public void CBNullsClick(System.Object Sender)
		{
			// Only marks the form as changed; the value reaches the function when the changes are
			// applied.
			EnableApply();
		}

		protected internal override void ApplyFormChanges()
		{
			base.ApplyFormChanges();
			(IFunction as TAverageTeeFunction).IncludeNulls = CBNulls.Checked;
		}

		protected internal override void SetFunction()
		{
			base.SetFunction();
			CBNulls.Checked = (IFunction as TAverageTeeFunction).IncludeNulls;
		}

		public TAverageFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[TIdentifierAttribute("CreateNew")]
		public TAverageFuncEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))] Borland.Vcl.TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
		{
		}

		static TAverageFuncEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeAvgFuncEditor.Units.TeeAvgFuncEditor).TypeHandle);
		}
	}
}
