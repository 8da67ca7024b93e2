/*
 * Edits a TGaugeSeries live. FormShow takes the series from Tag, stores it in Gauge and copies its
 * values into the controls, and each handler then writes one control's value straight back to the
 * series, with no Apply step. Axis settings go through CanModifyAxis and the other up-down edits
 * check Showing, so change events that fire while the form is not showing leave the series alone.
 * A circled-series editor is created on the first show and kept in tmpCircled until FormDestroy
 * frees it.
 */
using System;
using System.Drawing;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeePenDlg;
using TeePoEdi;
using TeeBrushDlg;
using TeeCircledEdit;
using TeeEdiFont;
using TeeGauges;
using TeCanvas;
using TeeConst;
using TeEngine;
namespace TeeGaugeEditor
{
	[Borland.Delphi.TUnitNameAttribute("TeeGaugeEditor")]
	public partial class TGaugeSeriesEditor : TForm
	{
		public Borland.Vcl.TPageControl PageControl1;
		public Borland.Vcl.TTabSheet TabSheet1;
		public Borland.Vcl.TTabSheet TabSheet2;
		public Borland.Vcl.TLabel Label11;
		public Borland.Vcl.TCheckBox CheckBox1;
		public Borland.Vcl.TButton Button2;
		public Borland.Vcl.TEdit Edit1;
		public Borland.Vcl.TCheckBox CBInside;
		public Borland.Vcl.TTabSheet TabSheet3;
		public TeePenDlg.TButtonPen BTicks;
		public TeePenDlg.TButtonPen BMinor;
		public Borland.Vcl.TEdit Edit2;
		public Borland.Vcl.TUpDown UpDown1;
		public Borland.Vcl.TEdit Edit4;
		public Borland.Vcl.TUpDown UpDown3;
		public TeePenDlg.TButtonPen BLine;
		public TeePenDlg.TButtonPen BAxis;
		public Borland.Vcl.TCheckBox CheckBox4;
		public Borland.Vcl.TButton Button1;
		public Borland.Vcl.TButton Button3;
		public TComboFlat ComboBox1;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TLabel Label12;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TEdit Edit6;
		public Borland.Vcl.TUpDown UDAngle;
		public Borland.Vcl.TEdit Edit7;
		public Borland.Vcl.TUpDown UDDist;
		public Borland.Vcl.TEdit Edit8;
		public Borland.Vcl.TUpDown UDValue;
		public Borland.Vcl.TLabel Label3;
		public Borland.Vcl.TEdit Edit9;
		public Borland.Vcl.TUpDown UDMin;
		public Borland.Vcl.TLabel Label4;
		public Borland.Vcl.TEdit Edit10;
		public Borland.Vcl.TUpDown UDMax;
		public Borland.Vcl.TEdit Edit3;
		public Borland.Vcl.TUpDown UpDown2;
		public Borland.Vcl.TEdit Edit5;
		public Borland.Vcl.TUpDown UpDown4;
		public Borland.Vcl.TLabel Label5;
		public Borland.Vcl.TEdit Edit11;
		public Borland.Vcl.TUpDown UDIncrement;
		/// <summary>
		/// FormShow creates this once and reuses it on later shows; FormDestroy frees it and resets
		/// it to null.
		/// </summary>
		internal TCircledSeriesEditor tmpCircled;
		public void Button1Click(object Sender)
		{
			// Opens the pointer editor on the gauge's Center pointer; Button3Click does the same
			// for EndPoint.
			TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, (this.Gauge as TGaugeSeries).Center);
		}
		public void Button2Click(object Sender)
		{
			// The font editor is freed in the finally block, so it is released even if showing it
			// raises an exception.
			TTeeFontEditor a = new TTeeFontEditor(this);
			try
			{
				a.BorderStyle = TFormBorderStyle.bsDialog;
				a.RefreshControls((this.Gauge as TGaugeSeries).Axis().Items.Format.Font);
				a.ShowModal();
			}
			finally
			{
				a.Free();
			}
		}
		public void CheckBox1Click(object Sender)
		{
			if (this.CanModifyAxis())
			{
				(this.Gauge as TGaugeSeries).Axis().Labels = this.CheckBox1.Checked;
			}
		}
		public void Edit1Change(object Sender)
		{
			(this.Gauge as TGaugeSeries).ValueFormat = this.Edit1.Text;
		}
		public void ComboBox1Change(object Sender)
		{
			// Index 0 selects a line hand; any other index, including -1 when nothing is selected,
			// selects a triangle.
			if (this.ComboBox1.ItemIndex == 0)
			{
				(this.Gauge as TGaugeSeries).HandStyle = THandStyle.hsLine;
			}
			else
			{
				(this.Gauge as TGaugeSeries).HandStyle = THandStyle.hsTriangle;
			}
		}
		public void CheckBox4Click(object Sender)
		{
			(this.Gauge as TGaugeSeries).FullRepaint = CheckBox4.Checked;
		}
		public void Button3Click(object Sender)
		{
			TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, (this.Gauge as TGaugeSeries).EndPoint);
		}
		public void Edit2Change(object Sender)
		{
			if (this.CanModifyAxis())
			{
				(this.Gauge as TGaugeSeries).Axis().MinorTickCount = this.UpDown1.Position;
			}
		}
		public void Edit3Change(object Sender)
		{
			// Unlike the tick settings, the minor tick distance is set on the gauge itself, so
			// only Showing is checked.
			if (this.Showing)
			{
				(this.Gauge as TGaugeSeries).MinorTickDistance = this.UpDown2.Position;
			}
		}
		public void Edit4Change(object Sender)
		{
			if (this.CanModifyAxis())
			{
				(this.Gauge as TGaugeSeries).Axis().TickLength = this.UpDown3.Position;
			}
		}
		public void Edit5Change(object Sender)
		{
			if (this.CanModifyAxis())
			{
				(this.Gauge as TGaugeSeries).Axis().MinorTickLength = this.UpDown4.Position;
			}
		}
		public void Edit6Change(object Sender)
		{
			if (this.Showing)
			{
				(this.Gauge as TGaugeSeries).TotalAngle = this.UDAngle.Position;
			}
		}
		public void Edit7Change(object Sender)
		{
			if (this.Showing)
			{
				(this.Gauge as TGaugeSeries).HandDistance = this.UDDist.Position;
			}
		}
		public void Edit8Change(object Sender)
		{
			if (this.Showing)
			{
				(this.Gauge as TGaugeSeries).Value = this.UDValue.Position;
			}
		}
		public void Edit9Change(object Sender)
		{
			if (this.Showing)
			{
				(this.Gauge as TGaugeSeries).Minimum = this.UDMin.Position;
				// Raising the minimum also raises the lower limit of the maximum up-down, so the
				// maximum cannot be stepped below it; with a minimum of 10, UDMax will not go
				// under 10. Edit10Change does the same for the upper limit of UDMin.
				this.UDMax.Min = (short) System.Math.Round((this.Gauge as TGaugeSeries).Minimum);
			}
		}
		public void Edit10Change(object Sender)
		{
			if (this.Showing)
			{
				(this.Gauge as TGaugeSeries).Maximum = this.UDMax.Position;
				this.UDMin.Max = (short) System.Math.Round((this.Gauge as TGaugeSeries).Maximum);
			}
		}
		public void FormShow(object Sender)
		{
			// If Tag does not hold a TGaugeSeries, Gauge becomes null and no control is filled.
			this.Gauge = this.Tag as TGaugeSeries;
			if (this.Gauge != null)
			{
				TGaugeSeries a = this.Gauge;
				// Hand style is read back from the gauge: item 0 for line, item 1 for triangle.
				this.ComboBox1.ItemIndex = (a.HandStyle == THandStyle.hsLine) ? 0 : 1;
				// Angles and limits are rounded to whole numbers for the up-downs; halves round to
				// even, so 2.5 becomes 2.
				this.UDAngle.Position = (short) System.Math.Round(a.TotalAngle);
				this.UDMin.Position = (short) System.Math.Round(a.Minimum);
				this.UDMax.Position = (short) System.Math.Round(a.Maximum);
				this.UDValue.Position = (short) System.Math.Round(a.Value);
				this.CBInside.Checked = a.LabelsInside;
				this.BLine.LinkPen(a.Pen);
				this.UDDist.Position = (short) a.HandDistance;
				this.Edit1.Text = a.ValueFormat;
				// For a gauge without an axis, the axis controls keep their previous values.
				if (a.Axis() != null)
				{
					TChartAxis c = a.Axis();
					this.UDIncrement.Position = (short) System.Math.Round(c.Increment);
					this.UpDown1.Position = (short) c.MinorTickCount;
					this.UpDown3.Position = (short) c.TickLength;
					this.UpDown4.Position = (short) c.MinorTickLength;
					this.CheckBox1.Checked = c.Labels;
					this.BAxis.LinkPen(c.Axis);
					this.BTicks.LinkPen(c.Ticks);
					this.BMinor.LinkPen(c.MinorTicks);
				}
				if (this.tmpCircled == null)
				{
					// Created only once, so showing the form again does not add a second circled
					// editor.
					this.tmpCircled = TCircledSeriesEditor.CreateForm(TCircledSeriesEditor.CircledSeriesEditorFactory.cis, this, a);
				}
				// These two controls are hidden on every show, including the first.
				this.tmpCircled.BBack.Visible = false;
				this.tmpCircled.CBTransp.Visible = false;
			}
		}
		public void CBInsideClick(object Sender)
		{
			(this.Gauge as TGaugeSeries).LabelsInside = this.CBInside.Checked;
		}
		public void FormCreate(object Sender)
		{
			this.PageControl1.ActivePage = this.TabSheet1;
		}
		public void Edit11Change(object Sender)
		{
			if (this.CanModifyAxis())
			{
				(this.Gauge as TGaugeSeries).Axis().Increment = UDIncrement.Position;
			}
		}
		public void FormDestroy(object Sender)
		{
			object a;
			a = tmpCircled;
			// FreeAndNil takes an object by reference, so the field is passed through a local and
			// the resulting null is copied back.
			SysUtils.FreeAndNil(ref a);
			this.tmpCircled = a as TCircledSeriesEditor;
		}
		internal System.Boolean CanModifyAxis()
		{
			System.Boolean result;
			// True only while the form is showing and the gauge has an axis; the axis handlers
			// skip their update otherwise.
			if (this.Showing && (this.Gauge as TGaugeSeries).Axis() != null)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		static TGaugeSeriesEditor()
		{
			// Forces the static initialization of the unit type before this editor is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeGaugeEditor.Units.TeeGaugeEditor).TypeHandle);
		}
		public TGaugeSeriesEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TGaugeSeriesEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}
