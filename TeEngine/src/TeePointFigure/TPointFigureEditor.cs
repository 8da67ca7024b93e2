/*
 * Edits a TPointFigureSeries live. FormShow takes the series from Tag, shows its reversal amount
 * and box size, and inserts pointer editor forms for the up and down symbols into the parent. The
 * edit handlers write parsed numbers straight back while the form is showing, and FormDestroy
 * frees both inserted forms.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeePoEdi;
using TeeProCo;
using TeeEdiPane;
using TeeEdiGrad;
using TeeConst;
using TeEngine;
namespace TeePointFigure
{
	[Borland.Delphi.TUnitNameAttribute("TeePointFigure")]
	public partial class TPointFigureEditor : TForm
	{
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TEdit EBoxSize;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TEdit EReversal;
		/// <summary>
		/// Pointer forms added to the parent by FormShow; each is created at most once and freed in
		/// FormDestroy.
		/// </summary>
		internal Borland.Vcl.TCustomForm UpForm;
		internal Borland.Vcl.TCustomForm DownForm;
		public void FormShow(object Sender)
		{
			this.PointFigure = this.Tag as TPointFigureSeries;
			if (this.PointFigure != null)
			{
				TPointFigureSeries a = this.PointFigure;
				this.EReversal.Text = SysUtils.FloatToStr(a.ReversalAmount);
				this.EBoxSize.Text = SysUtils.FloatToStr(a.BoxSize);
				// The symbol forms are inserted into Parent, so they are only created when this
				// form has one.
				if (this.Parent != null)
				{
					if (this.UpForm == null)
					{
						this.UpForm = TeePoEdi.Units.TeePoEdi.TeeInsertPointerForm(this.Parent, a.UpSymbol, TeeProCo.Units.TeeProCo.TeeMsg_Up);
					}
					if (this.DownForm == null)
					{
						this.DownForm = TeePoEdi.Units.TeePoEdi.TeeInsertPointerForm(this.Parent, a.DownSymbol, TeeProCo.Units.TeeProCo.TeeMsg_Down);
					}
				}
			}
		}
		public void EBoxSizeChange(object Sender)
		{
			if (this.Showing)
			{
				// Text that does not parse, such as an empty box, keeps the current BoxSize
				// because StrToFloatDef returns the default.
				this.PointFigure.BoxSize = SysUtils.StrToFloatDef(this.EBoxSize.Text, this.PointFigure.BoxSize);
			}
		}
		public void EReversalChange(object Sender)
		{
			if (this.Showing)
			{
				this.PointFigure.ReversalAmount = SysUtils.StrToFloatDef(this.EReversal.Text, this.PointFigure.ReversalAmount);
			}
		}
		public void FormDestroy(object Sender)
		{
			object a;
			a = DownForm;
			// Each field goes through a local because FreeAndNil takes an object by reference; the
			// null result is copied back.
			SysUtils.FreeAndNil(ref a);
			this.DownForm = a as Borland.Vcl.TCustomForm;
			object b;
			b = UpForm;
			SysUtils.FreeAndNil(ref b);
			this.UpForm = b as Borland.Vcl.TCustomForm;
		}
		static TPointFigureEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePointFigure.Units.TeePointFigure).TypeHandle);
		}
		public TPointFigureEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TPointFigureEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}
