/*
 * Edits a TVector3DSeries live. FormShow takes the series from Tag, links the start and end arrow
 * pens to their buttons, loads the arrow size and inserts a 3D grid editor form once. The start
 * and end checkboxes map to the arrow pen colors: checked means the color equals the fixed value
 * 536870912, and unchecking writes 0. FormDestroy frees the grid form.
 */
using System.Drawing;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeePenDlg;
using TeeSurfa;
using TeeGriEd;
using TeCanvas;
using TeeConst;
using TeEngine;
namespace TeeVectorEdit
{
	[Borland.Delphi.TUnitNameAttribute("TeeVectorEdit")]
	public partial class TVectorSeriesEditor : TForm
	{
		public TeePenDlg.TButtonPen BStart;
		public TeePenDlg.TButtonPen BEnd;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TEdit Edit1;
		public Borland.Vcl.TUpDown UDWidth;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TEdit Edit2;
		public Borland.Vcl.TUpDown UDHeight;
		public Borland.Vcl.TCheckBox CBStart;
		public Borland.Vcl.TCheckBox CBEnd;
		internal Borland.Vcl.TCustomForm Grid3DForm;
		public void FormShow(object Sender)
		{
			this.Vector = this.Tag as TVector3DSeries;
			if (this.Vector != null)
			{
				TVector3DSeries a = this.Vector;
				this.BStart.LinkPen(a.StartArrow);
				this.BEnd.LinkPen(a.EndArrow);
				this.UDHeight.Position = (short) a.ArrowHeight;
				this.UDWidth.Position = (short) a.ArrowWidth;
				// The box is ticked only when the color is exactly that value; any other color,
				// including 0, shows it unticked.
				this.CBStart.Checked = a.StartArrow.Color == (TColor) 536870912;
				this.CBEnd.Checked = a.EndArrow.Color == (TColor) 536870912;
				if (this.Grid3DForm == null)
				{
					this.Grid3DForm = TeeGriEd.Units.TeeGriEd.TeeInsertGrid3DForm(this.Parent, a);
				}
			}
		}
		public void Edit1Change(object Sender)
		{
			if (this.Showing)
			{
				// Ignored while the form is not showing.
				this.Vector.ArrowWidth = this.UDWidth.Position;
			}
		}
		public void Edit2Change(object Sender)
		{
			if (this.Showing)
			{
				this.Vector.ArrowHeight = this.UDHeight.Position;
			}
		}
		public void FormCreate(object Sender)
		{
			this.BorderStyle = TFormBorderStyle.bsDialog;
		}
		public void CBStartClick(object Sender)
		{
			if (this.CBStart.Checked)
			{
				this.Vector.StartArrow.Color = (TColor) 536870912;
			}
			else
			{
				// Unticking always writes 0, so an earlier color other than the fixed value is not
				// brought back by ticking and unticking again.
				this.Vector.StartArrow.Color = (TColor) 0;
			}
		}
		public void CBEndClick(object Sender)
		{
			if (this.CBEnd.Checked)
			{
				this.Vector.EndArrow.Color = (TColor) 536870912;
			}
			else
			{
				this.Vector.EndArrow.Color = (TColor) 0;
			}
		}
		public void FormDestroy(object Sender)
		{
			object a;
			a = Grid3DForm;
			// FreeAndNil takes an object by reference, so the field passes through a local and its
			// null result is stored back.
			SysUtils.FreeAndNil(ref a);
			this.Grid3DForm = a as Borland.Vcl.TCustomForm;
		}
		static TVectorSeriesEditor()
		{
			// Forces the unit's static initialization before the editor is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeVectorEdit.Units.TeeVectorEdit).TypeHandle);
		}
		public TVectorSeriesEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TVectorSeriesEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}
