/*
 * Edits a TTowerSeries live. FormShow takes the series from Tag and copies its pen, shading,
 * origin, style, depth, width and transparency into the controls, and each handler then writes one
 * control straight back to the series. A 3D grid editor form is inserted into the parent on the
 * first show, kept in Grid3DForm, and freed by FormDestroy. Only the three up-down edits check
 * Showing; the checkbox, origin and style handlers apply their change whenever they fire.
 */
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeePenDlg;
using TeeBrushDlg;
using TeeSurfa;
using TeeGriEd;
using TeCanvas;
using TeeConst;
using TeEngine;
namespace TeeTowerEdit
{
	[Borland.Delphi.TUnitNameAttribute("TeeTowerEdit")]
	public partial class TTowerSeriesEditor : TForm
	{
		public TeePenDlg.TButtonPen ButtonPen1;
		public Borland.Vcl.TButton Button1;
		public Borland.Vcl.TCheckBox CBDark3D;
		public Borland.Vcl.TGroupBox GroupBox1;
		public Borland.Vcl.TCheckBox CBOrigin;
		public Borland.Vcl.TEdit EOrigin;
		public Borland.Vcl.TLabel Label1;
		public TComboFlat CBStyle;
		public Borland.Vcl.TGroupBox GroupBox2;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TEdit Edit1;
		public Borland.Vcl.TUpDown UDDepth;
		public Borland.Vcl.TLabel Label3;
		public Borland.Vcl.TEdit Edit2;
		public Borland.Vcl.TUpDown UDWidth;
		public Borland.Vcl.TLabel Label4;
		public Borland.Vcl.TEdit Edit3;
		public Borland.Vcl.TUpDown UDTransp;
		internal Borland.Vcl.TCustomForm Grid3DForm;
		public void FormShow(object Sender)
		{
			this.Tower = this.Tag as TTowerSeries;
			if (this.Tower != null)
			{
				TTowerSeries a = this.Tower;
				this.ButtonPen1.LinkPen(a.Pen);
				this.CBDark3D.Checked = a.Dark3D;
				this.CBOrigin.Checked = a.UseOrigin;
				this.EOrigin.Text = SysUtils.FloatToStr(a.Origin);
				// The combo items must follow the order of TTowerStyle, since the enum value is
				// used directly as the item index and CBStyleChange casts the index back.
				this.CBStyle.ItemIndex = (sbyte) a.TowerStyle;
				this.UDDepth.Position = (short) a.PercentDepth;
				this.UDWidth.Position = (short) a.PercentWidth;
				this.UDTransp.Position = (short) a.Transparency;
				// Created only once, so later shows reuse the same grid form.
				if (this.Grid3DForm == null)
				{
					this.Grid3DForm = TeeGriEd.Units.TeeGriEd.TeeInsertGrid3DForm(this.Parent, a);
				}
			}
		}
		public void FormCreate(object Sender)
		{
			// Gives the form a fixed dialog border when it is created.
			this.BorderStyle = TFormBorderStyle.bsDialog;
		}
		public void Button1Click(object Sender)
		{
			TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, (this.Tower as TeeSurfa.TTowerSeries).Brush);
		}
		public void CBDark3DClick(object Sender)
		{
			(this.Tower as TTowerSeries).Dark3D = this.CBDark3D.Checked;
		}
		public void CBOriginClick(object Sender)
		{
			(this.Tower as TTowerSeries).UseOrigin = this.CBOrigin.Checked;
		}
		public void EOriginChange(object Sender)
		{
			(this.Tower as TTowerSeries).Origin = SysUtils.StrToFloatDef(this.EOrigin.Text, (this.Tower as TTowerSeries).Origin);
		}
		public void CBStyleChange(object Sender)
		{
			(this.Tower as TTowerSeries).TowerStyle = (TTowerStyle) this.CBStyle.ItemIndex;
		}
		public void Edit1Change(object Sender)
		{
			if (this.Showing)
			{
				(this.Tower as TTowerSeries).PercentDepth = this.UDDepth.Position;
			}
		}
		public void Edit2Change(object Sender)
		{
			if (this.Showing)
			{
				(this.Tower as TTowerSeries).PercentWidth = this.UDWidth.Position;
			}
		}
		public void Edit3Change(object Sender)
		{
			if (this.Showing)
			{
				(this.Tower as TTowerSeries).Transparency = (TTeeTransparency) this.UDTransp.Position;
			}
		}
		public void FormDestroy(object Sender)
		{
			object a;
			a = Grid3DForm;
			// FreeAndNil needs an object variable by reference, so the field goes through a local
			// and the null result is copied back.
			SysUtils.FreeAndNil(ref a);
			this.Grid3DForm = a as Borland.Vcl.TCustomForm;
		}
		static TTowerSeriesEditor()
		{
			// Forces the unit's static initialization before the editor is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeTowerEdit.Units.TeeTowerEdit).TypeHandle);
		}
		public TTowerSeriesEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TTowerSeriesEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}
