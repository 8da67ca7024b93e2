/*
 * Edits a TCCIFunction. SetFunction loads its Constant and Period into the controls, the change
 * handlers call EnableApply, and ApplyFormChanges writes the controls back. Both overrides run the
 * base version first and cast IFunction to TCCIFunction. The period is taken from the up-down
 * position, not parsed from the edit text.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeCanvas;
using TeeBaseFuncEdit;
using TeeEdiPane;
using TeeConst;
using TeEngine;
namespace TeeCCIFunction
{
	[Borland.Delphi.TUnitNameAttribute("TeeCCIFunction")]
	public class TCCIFuncEditor : TBaseFunctionEditor
	{
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TEdit EConst;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TEdit EPeriod;
		public Borland.Vcl.TUpDown UDPeriod;
		public void EConstChange(object Sender)
		{
			this.EnableApply();
		}
		public void EPeriodChange(object Sender)
		{
			this.EnableApply();
		}
		public void FormCreate(object Sender)
		{
			// Seeds the constant box with 0.015, formatted with the current decimal separator.
			this.EConst.Text = SysUtils.FloatToStr(0.015);
		}
		protected internal override void ApplyFormChanges()
		{
			base.ApplyFormChanges();
			TCCIFunction a = this.IFunction as TCCIFunction;
			// If the text does not parse as a number, the current Constant is kept, because
			// StrToFloatDef returns it as the default.
			a.Constant = SysUtils.StrToFloatDef(this.EConst.Text, a.Constant);
			a.Period = this.UDPeriod.Position;
		}
		protected internal override void SetFunction()
		{
			base.SetFunction();
			TCCIFunction a = this.IFunction as TCCIFunction;
			this.EConst.Text = SysUtils.FloatToStr(a.Constant);
			// Math.Round rounds halves to even, so a Period of 14.5 shows as 14.
			this.UDPeriod.Position = (short) System.Math.Round(a.Period);
		}
		static TCCIFuncEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeCCIFunction.Units.TeeCCIFunction).TypeHandle);
		}
		public TCCIFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TCCIFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}
