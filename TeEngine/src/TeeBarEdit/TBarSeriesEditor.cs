/*
 * Edits a bar series that arrives through Tag. FormCreate sets CreatingForm, and the end of
 * FormShow clears it. While it is set, most change handlers do nothing, so filling the controls in
 * FormShow does not write back to the series. FormShow also inserts a shadow editor into TabShadow
 * and, once, a stack editor page into Parent; FormDestroy frees that stack page. CheckControls and
 * RefreshShape enable controls to match the current bar style and the ColorEachPoint setting.
 */
namespace TeeBarEdit
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Delphi.Classes;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeePenDlg;
	using Series;
	using TeeShadowEditor;
	using TeeShadowEditor.Units;
	using TeeBrushDlg;
	using TeeBrushDlg.Units;
	using TeeEdiGrad;
	using TeeEdiGrad.Units;
	using TeeConst;
	using TeeConst.Units;
	using TeeEdiSeri;
	using TeeStackBarEdit;
	using Borland.Vcl.Units;
	using TeeProcs;
	using TeeProcs.Units;

	[TUnitName("TeeBarEdit")]
	public partial class TBarSeriesEditor : TForm
	{
		public TPageControl PageControl1;
		public TTabSheet TabSheet1;
		public TTabSheet TabSheet2;
		public TLabel LStyle;
		public TComboFlat CBBarStyle;
		public TButton BBarBrush;
		public TGroupBox GroupBox2;
		public TCheckBox CBColorEach;
		public TButtonColor BBarColor;
		public TButton BGradient;
		public TButtonPen BTickLines;
		public TCheckBox CBDarkBar;
		public TLabel Label1;
		public TLabel Label3;
		public TEdit SEBarwidth;
		public TEdit SEBarOffset;
		public TUpDown UDBarWidth;
		public TUpDown UDBarOffset;
		public TLabel Label2;
		public TEdit Edit1;
		public TUpDown UDDepth;
		public TCheckBox CBBarSideMargins;
		public TCheckBox CBMarksAutoPosition;
		public TTabSheet TabShadow;
		public TTabSheet TabSheet3;
		public TButtonPen BBarPen;
		public TLabel LBevel;
		public TEdit EBevel;
		public TUpDown UDBevel;
		public TLabel Label4;
		public TEdit Edit2;
		public TUpDown UDDarkPen;
		public TLabel LTransp;
		public TTrackBar TBTransp;
		/// <summary>
		/// True from FormCreate until FormShow finishes; guards the handlers against control
		/// changes made while the form is being filled.
		/// </summary>
		internal bool CreatingForm=false;
		/// <summary>
		/// The stack settings page, created once by AddStackBarEditor and freed in FormDestroy.
		/// </summary>
		internal TCustomForm FStackEditor=null;
		public void FormShow(object Sender)
		{
			// A Tag that is not a bar series leaves Bar null and skips filling the controls.
			Bar=Tag as TCustomBarSeries;
			if(Bar!=null)
			{
				CBBarStyle.ItemIndex=(sbyte)((byte)(Bar.BarStyle));
				UDBarWidth.Position=(short)Bar.BarWidthPercent;
				UDBarOffset.Position=(short)Bar.OffsetPercent;
				UDDepth.Position=(short)Bar.DepthPercent;
				CBColorEach.Checked=Bar.ColorEachPoint;
				CBMarksAutoPosition.Checked=Bar.AutoMarkPosition;
				CBDarkBar.Checked=Bar.Dark3D;
				CBBarSideMargins.Checked=Bar.SideMargins;
				BBarPen.LinkPen(Bar.BarPen);
				BTickLines.LinkPen(Bar.TickLines);
				UDBevel.Position=(short)Bar.BevelSize;
				UDDarkPen.Position=(short)Bar.DarkPen;
				// The trackbar takes the transparency as its byte value widened to int.
				TBTransp.Position=(int)(byte)(Bar.Transparency);
				// Inserts the shadow editor into TabShadow and loads Bar.Shadow into it.
				TeeShadowEditor.InsertTeeShadowEditor(TabShadow).RefreshControls(Bar.Shadow);
				// Runs after BarStyle is in the combo so the gradient and bevel controls match the
				// loaded style.
				CheckControls();
				BBarColor.LinkProperty(Bar,"SeriesColor");
				RefreshShape();
				AddStackBarEditor();
			}
			// Cleared even when Tag is not a bar series, so later edits reach the handlers.
			CreatingForm=false;
		}
		public void SEBarwidthChange(object Sender)
		{
			if(!CreatingForm && Bar!=null)
			{
				Bar.BarWidthPercent=UDBarWidth.Position;
			}
		}
		public void CBBarStyleChange(object Sender)
		{
			if(!CreatingForm)
			{
				Bar.BarStyle=(TBarStyle)((byte)(CBBarStyle.ItemIndex));
				CheckControls();
			}
		}
		public void BBarBrushClick(object Sender)
		{
			TeeBrushDlg.EditChartBrush(this,Bar.BarBrush);
		}
		public void CBColorEachClick(object Sender)
		{
			if(!CreatingForm)
			{
				Bar.ColorEachPoint=CBColorEach.Checked;
				RefreshShape();
			}
		}
		internal void CheckControls()
		{
			// The gradient button is usable only for the bsRectGradient and bsRectangle styles.
			BGradient.Enabled=((Bar.BarStyle==TBarStyle.bsRectGradient) || ((byte)(Bar.BarStyle)==(byte)(TBarStyle.bsRectangle)));
			// Bevel size applies only to bsBevel, so its label, edit and up-down are enabled just
			// for that style.
			TeeProcs.EnableControls((Bar.BarStyle==TBarStyle.bsBevel),new TControl[]{LBevel,EBevel,UDBevel});
		}
		internal void RefreshShape()
		{
			// The single color button is disabled when each point has its own color, and repainted
			// only when enabled so it shows the current color.
			BBarColor.Enabled=!Bar.ColorEachPoint;
			if(BBarColor.Enabled)
			{
				BBarColor.Repaint();
			}
		}
		public void CBDarkBarClick(object Sender)
		{
			if(!CreatingForm)
			{
				Bar.Dark3D=CBDarkBar.Checked;
			}
		}
		public void CBBarSideMarginsClick(object Sender)
		{
			if(!CreatingForm)
			{
				Bar.SideMargins=CBBarSideMargins.Checked;
			}
		}
		public void SEBarOffsetChange(object Sender)
		{
			if(!CreatingForm && Bar!=null)
			{
				Bar.OffsetPercent=UDBarOffset.Position;
			}
		}
		public void CBMarksAutoPositionClick(object Sender)
		{
			Bar.AutoMarkPosition=CBMarksAutoPosition.Checked;
		}
		public void FormCreate(object Sender)
		{
			CreatingForm=true;
			// The editor always opens on the first tab.
			PageControl1.ActivePage=TabSheet1;
			Align=TAlign.alClient;
		}
		public void BGradientClick(object Sender)
		{
			// Picking a gradient switches the style to bsRectGradient, and item 6 is the combo
			// entry this code pairs with that style.
			Bar.BarStyle=TBarStyle.bsRectGradient;
			CBBarStyle.ItemIndex=6;
			TeeEdiGrad.EditTeeGradient(this,Bar.Gradient,true,true);
		}
		public void EBevelChange(object Sender)
		{
			if(!CreatingForm)
			{
				Bar.BevelSize=UDBevel.Position;
			}
		}
		public void Edit1Change(object Sender)
		{
			if(!CreatingForm && Bar!=null)
			{
				Bar.DepthPercent=UDDepth.Position;
			}
		}
		public void FormDestroy(object Sender)
		{
			object TempFStackEditor=FStackEditor;
			SysUtils.FreeAndNil(ref TempFStackEditor);
			FStackEditor=TempFStackEditor as TCustomForm;
		}
		public void Edit2Change(object Sender)
		{
			if(!CreatingForm && Bar!=null)
			{
				Bar.DarkPen=UDDarkPen.Position;
			}
		}
		public void TBTranspChange(object Sender)
		{
			// The trackbar position is cast through byte into the transparency type.
			Bar.Transparency=(TTeeTransparency)((byte)(TBTransp.Position));
		}
		internal void AddStackBarEditor()
		{
			// Adds the stack page only once, as page 1 under the Stack caption, and hands it Bar.
			if(FStackEditor==null)
			{
				FStackEditor=TFormTeeSeries.InsertSeriesForm(TFormTeeSeries.TeeSeriesFormInfo.chk,Parent,TStackBarSeriesEditor.StackBarSeriesEditorFactory.ciq,1,TeeConst.TeeMsg_Stack,Bar);
			}
		}
		public TBarSeriesEditor(Component AOwner):base(AOwner)
		{
		}
		[TIdentifier("CreateNew")] public TBarSeriesEditor(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options):base(AOwner,Dummy,Options)
		{
		}
		static TBarSeriesEditor()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeBarEdit.Units.TeeBarEdit).TypeHandle);
		}
	}
}
