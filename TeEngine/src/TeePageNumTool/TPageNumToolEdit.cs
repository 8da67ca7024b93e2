/*
 * Extends the annotation tool editor with a paging tab for a page-number tool. FormShow runs the
 * base show, loads the tool's button settings and links the pen and gradient buttons. It then
 * starts Timer1, whose first tick opens the paging tab.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using TeCanvas;
using TeeEdiGrad;
using TeeAnnToolEdit;
using TeePenDlg;
using TeePageNumTool.Units;
using TeeProcs;

namespace TeePageNumTool
{
	[TUnitNameAttribute("TeePageNumTool")]
	public class TPageNumToolEdit : TAnnotationToolEdit
	{
		public TTabSheet TagPaging;
		public TCheckBox CBButtons;
		public TLabel Label16;
		public TEdit EWidth;
		public TUpDown UDButtonWidth;
		public TButtonGradient BEnabled;
		public TButtonGradient BDisabled;
		public TButtonPen BBorder;
		public TTimer Timer1;

		public void EWidthChange(object Sender)
		{
			// The handler writes only while the form is Showing, so position changes made while it
			// is hidden leave ButtonWidth unchanged.
			if (Showing)
				(Tool as TPageNumTool).ButtonWidth = UDButtonWidth.Position;
		}
		
		public void CBButtonsClick(object Sender)
		{
			(Tool as TPageNumTool).ShowButtons = CBButtons.Checked;
		}
		
		public void FormShow(object Sender)
		{
			base.FormShow(Sender);
			if (Tool != null)
			{
				TPageNumTool t = Tool as TPageNumTool;
				CBButtons.Checked = t.ShowButtons;
				UDButtonWidth.Position = (short)t.ButtonWidth;
				BBorder.LinkPen(t.ButtonPen);
				BEnabled.LinkGradient(t.EnabledButton);
				BDisabled.LinkGradient(t.DisabledButton);
			}
			Timer1.Enabled = true;
		}
		
		public void Timer1Timer(object Sender)
		{
			// Disabling the timer first makes the tab switch happen once per show, and doing it
			// from a tick defers it until after FormShow has finished.
			Timer1.Enabled = false;
			PageControl1.ActivePage = TagPaging;
		}
		
		public TPageNumToolEdit(Component AOwner) : base(AOwner)
		{
		}
		
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TPageNumToolEdit(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
		{
		}
		
		static TPageNumToolEdit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePageNumTool.Units.TeePageNumTool).TypeHandle);
		}
	}
}
