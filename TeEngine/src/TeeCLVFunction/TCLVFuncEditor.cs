/*
 * Edits a TCLVFunction's Volume series and its Accumulate flag. SetFunction fills the volume combo
 * and sets the checkbox, and CBAccumulateClick calls EnableApply. ApplyFormChanges copies both
 * choices back to the function.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using TeCanvas;
using TeeBaseFuncEdit;
using TeeProCo;
using TeeEdiPane;
using TeeConst;
using TeEngine;
namespace TeeCLVFunction
{
	[Borland.Delphi.TUnitNameAttribute("TeeCLVFunction")]
	public class TCLVFuncEditor : TBaseFunctionEditor
	{
		public Borland.Vcl.TLabel Label1;
		public TComboFlat CBVolume;
		public Borland.Vcl.TCheckBox CBAccumulate;
		public void CBAccumulateClick(object Sender)
		{
			this.EnableApply();
		}
		protected internal override void ApplyFormChanges()
		{
			base.ApplyFormChanges();
			TCLVFunction a = this.IFunction as TCLVFunction;
			// The None entry carries a null object, so choosing it clears Volume.
			a.Volume = this.CBVolume.SelectedObject() as TChartSeries;
			a.Accumulate = this.CBAccumulate.Checked;
		}
		protected internal override void SetFunction()
		{
			base.SetFunction();
			TCLVFunction a = this.IFunction as TCLVFunction;
			this.CBVolume.ItemIndex = this.CBVolume.Items.IndexOfObject(a.Volume);
			this.CBAccumulate.Checked = a.Accumulate;
			base.FillSeries(this.CBVolume.Items);
			TComboFlat b = this.CBVolume;
			// A None entry with a null object is placed first, so a null Volume selects index 0.
			b.Items.InsertObject(0, TeeConst.Units.TeeConst.TeeMsg_None, null);
			// The series that owns the function is removed from the list, so it cannot be picked
			// as its own volume source.
			b.Items.Delete(b.Items.IndexOfObject(this.IFunction.ParentSeries));
			// The selection is made after the list is rebuilt, so the index matches the final
			// order of the items.
			b.ItemIndex = b.Items.IndexOfObject((this.IFunction as TCLVFunction).Volume);
		}
		static TCLVFuncEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeCLVFunction.Units.TeeCLVFunction).TypeHandle);
		}
		public TCLVFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TCLVFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}
