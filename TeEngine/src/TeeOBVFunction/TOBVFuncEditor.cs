/*
 * Lets the user pick the volume series of a TOBVFunction. SetFunction builds the combo list and
 * selects the current Volume, CBVolumeChange calls EnableApply, and ApplyFormChanges stores the
 * selected series.
 */
using Borland.Delphi;
using Borland.Vcl;
using TeCanvas;
using TeeBaseFuncEdit;
using TeeEdiPane;
using TeeConst;
using TeEngine;
namespace TeeOBVFunction
{
	[Borland.Delphi.TUnitNameAttribute("TeeOBVFunction")]
	public class TOBVFuncEditor : TBaseFunctionEditor
	{
		public Borland.Vcl.TLabel Label1;
		public TComboFlat CBVolume;
		public void CBVolumeChange(object Sender)
		{
			this.EnableApply();
		}
		protected internal override void ApplyFormChanges()
		{
			base.ApplyFormChanges();
			(this.IFunction as TOBVFunction).Volume = this.CBVolume.SelectedObject() as TChartSeries;
		}
		protected internal override void SetFunction()
		{
			base.SetFunction();
			base.FillSeries(this.CBVolume.Items);
			TComboFlat a = this.CBVolume;
			// The None entry is inserted first with a null object, so a null Volume selects it,
			// and choosing it clears Volume.
			a.Items.InsertObject(0, TeeConst.Units.TeeConst.TeeMsg_None, null);
			// The function's own parent series is removed from the choices.
			a.Items.Delete(a.Items.IndexOfObject(this.IFunction.ParentSeries));
			a.ItemIndex = a.Items.IndexOfObject((this.IFunction as TOBVFunction).Volume);
		}
		static TOBVFuncEditor()
		{
			// Forces the unit's static initialization before the editor is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeOBVFunction.Units.TeeOBVFunction).TypeHandle);
		}
		public TOBVFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TOBVFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}
