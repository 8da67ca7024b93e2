/*
 * Edits a TPVOFunction's two periods and its Percentage flag. SetFunction copies them into two
 * up-downs and a checkbox, and the change and click handlers call EnableApply. ApplyFormChanges
 * writes all three back after the base method runs.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeCanvas;
using TeeBaseFuncEdit;
using TeeEdiPane;
using TeeConst;
using TeEngine;
namespace TeePVOFunction
{
	[Borland.Delphi.TUnitNameAttribute("TeePVOFunction")]
	public class TPVOFuncEditor : TBaseFunctionEditor
	{
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TEdit EPeriod;
		public Borland.Vcl.TUpDown UDPeriod;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TEdit Edit1;
		public Borland.Vcl.TUpDown UDPeriod2;
		public Borland.Vcl.TCheckBox CBPercent;
		public void EPeriodChange(object Sender)
		{
			this.EnableApply();
		}
		public void CBPercentClick(object Sender)
		{
			this.EnableApply();
		}
		protected internal override void ApplyFormChanges()
		{
			base.ApplyFormChanges();
			TPVOFunction a = this.IFunction as TPVOFunction;
			// The periods come from the up-down positions, not from parsing the edit text.
			a.Period = this.UDPeriod.Position;
			a.Period2 = this.UDPeriod2.Position;
			a.Percentage = this.CBPercent.Checked;
		}
		protected internal override void SetFunction()
		{
			base.SetFunction();
			TPVOFunction a = this.IFunction as TPVOFunction;
			// Each period is rounded to a whole number to fit the up-down; halves round to even,
			// so 9.5 shows as 10 and 8.5 shows as 8.
			this.UDPeriod.Position = (short) System.Math.Round((double) a.Period);
			this.UDPeriod2.Position = (short) System.Math.Round((double) a.Period2);
			this.CBPercent.Checked = a.Percentage;
		}
		static TPVOFuncEditor()
		{
			// Forces the unit's static initialization before the editor is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePVOFunction.Units.TeePVOFunction).TypeHandle);
		}
		public TPVOFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TPVOFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}
