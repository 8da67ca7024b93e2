/*
 * Edits the acceleration factor and max step of a SAR function. SetFunction copies both values
 * into the edits, and any edit change enables Apply. ApplyFormChanges parses the edits back into
 * the function after the base class applies its own changes.
 */
namespace TeeSAR {
	using System;
	using System.ComponentModel;
	using TeCanvas;
	using Borland.Delphi;
	using Borland.Vcl;
	using TeeBaseFuncEdit;
	using TeeSAR;
	using System.Runtime.InteropServices;
	[Borland.Delphi.TUnitNameAttribute("TeeSAR")]
	public class TSARFuncEditor : TBaseFunctionEditor {
		public TLabel Label1;
		public TLabel Label2;
		public TEdit EAccel;
		public TEdit EMaxStep;
		/// <summary>
		/// Typing only enables Apply; the function itself changes in ApplyFormChanges.
		/// </summary>
		public void EAccelChange(Object Sender) {
			EnableApply();
		}
		public void EMaxStepChange(Object Sender) {
			EnableApply();
		}
		protected internal override void ApplyFormChanges() {
			base.ApplyFormChanges();
			TSARFunction sar = (object)IFunction as TSARFunction;
			// StrToFloatDef falls back to the current value, so unparsable text such as "abc"
			// leaves the setting unchanged.
			sar.AccelerationFactor = Borland.Vcl.Units.SysUtils.StrToFloatDef(EAccel.Text, sar.AccelerationFactor);
			sar.MaxStep = Borland.Vcl.Units.SysUtils.StrToFloatDef(EMaxStep.Text, sar.MaxStep);
		}
		protected internal override void SetFunction() {
			base.SetFunction();
			TSARFunction sar = (object)IFunction as TSARFunction;
			EAccel.Text = Borland.Vcl.Units.SysUtils.FloatToStr(sar.AccelerationFactor);
			EMaxStep.Text = Borland.Vcl.Units.SysUtils.FloatToStr(sar.MaxStep);
		}
		static TSARFuncEditor() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSAR.Units.TeeSAR).TypeHandle);
		}
		public TSARFuncEditor(Component AOwner) : base(AOwner) {
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TSARFuncEditor(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a) {
		}
	}
} // TeeSAR
