/*
 * Bubble series editor that reuses the pointer editor and differs only in hiding the draw-point
 * checkbox when shown.
 */
namespace TeeBubbleEdit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using TeePoEdi;

	[TUnitNameAttribute("TeeBubbleEdit")]
	public class TBubbleSeriesEditor : TeePoEdi.TSeriesPointerEditor
	{
		public void FormShow(System.Object Sender)
		{
			base.FormShow(Sender);
			// Runs after the base handler, so the shared setup happens first and this form then
			// only removes the checkbox.
			CBDrawPoint.Visible = false;
		}

		public TBubbleSeriesEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[TIdentifierAttribute("CreateNew")]
		public TBubbleSeriesEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))] Borland.Vcl.TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
		{
		}

		static TBubbleSeriesEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBubbleEdit.Units.TeeBubbleEdit).TypeHandle);
		}
	}
}
