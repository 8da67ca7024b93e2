/*
 * Edits an error-bar series handed in through Tag: error width, width unit, style, per-point
 * colouring and the error pen. FormShow loads these into the controls and each handler writes one
 * value back. The style group is only visible for TErrorSeries. For a TErrorBarSeries the bar
 * series editor is embedded once under Parent, and FormDestroy frees it.
 */
using System;
using System.ComponentModel;

namespace TeeErrBarEd
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using ErrorBar;
	using TeeBarEdit;
	using TeeEdiSeri;
	using Borland.Delphi;
	
	[TUnitNameAttribute("TeeErrBarEd")]
	public partial class TErrorSeriesEditor : TForm
	{
		public Borland.Vcl.TEdit SEBarwidth;
		public TLabel Label1;
		public TeePenDlg.TButtonPen BPen;
		public TRadioGroup RGWidthUnit;
		public TUpDown UDBarWidth;
		public TRadioGroup RGStyle;
		public TCheckBox CBColorEach;
		internal TCustomForm FBarForm;
		
		public void FormShow(System.Object Sender)
		{
			TCustomErrorSeries TempErrorSeries;
			try
			{
			ErrorSeries = Tag as TCustomErrorSeries;
			if (ErrorSeries!=null)
			{TempErrorSeries = ErrorSeries;
				UDBarWidth.Position = (short)TempErrorSeries.ErrorWidth;
				// ewuPercent maps to item 0 and any other unit to item 1. RGWidthUnitClick casts
				// the index straight back to TErrorWidthUnits, so the order of the radio items
				// must match the order of the enum.
				if ((TempErrorSeries.ErrorWidthUnits == TErrorWidthUnits.ewuPercent))
				{
					RGWidthUnit.ItemIndex = 0;
				}
				else
				{
					RGWidthUnit.ItemIndex = 1;
				}

				RGStyle.Visible = ErrorSeries is TErrorSeries;
				if (RGStyle.Visible)
				{
					// The item index is the style's enum ordinal, and RGStyleClick casts it back,
					// so the item order must follow TErrorSeriesStyle.
					RGStyle.ItemIndex = (int)TempErrorSeries.ErrorStyle;
				}

				CBColorEach.Checked = TempErrorSeries.ColorEachPoint;
				BPen.LinkPen(TempErrorSeries.ErrorPen);
			}

			// This test sits outside the null check, but `is` is false for null, so no bar form is
			// added when Tag holds no error series.
			if ((ErrorSeries is TErrorBarSeries) && (FBarForm == null))
			{
				FBarForm = TFormTeeSeries.InsertSeriesForm(TFormTeeSeries.TeeSeriesFormInfo.chk, this.Parent, TBarSeriesEditor.BarSeriesEditorFactory.cir, 1, TeeConst.Units.TeeConst.TeeMsg_GalleryBar, ErrorSeries);
			}
			}
			finally
			{
			}
		}
		
		public void SEBarwidthChange(System.Object Sender)
		{
			try
			{
			if (Showing)
			{
				ErrorSeries.ErrorWidth = UDBarWidth.Position;
			}
			}
			finally
			{
			}
		}
		
		public void BPenClick(System.Object Sender)
		{
			TCustomErrorSeries TempErrorSeries;
			try
			{
			TempErrorSeries = ErrorSeries;
			// For error series other than TErrorBarSeries, the series colour follows the error pen
			// colour after the pen has been edited.
			if (!(ErrorSeries is TErrorBarSeries))
			{
				TempErrorSeries.SeriesColor = TempErrorSeries.ErrorPen.Color;
			}
			}
			finally
			{
			}
		}
		
		public void RGWidthUnitClick(System.Object Sender)
		{
			try
			{
			ErrorSeries.ErrorWidthUnits = (TErrorWidthUnits) (RGWidthUnit.ItemIndex);
			}
			finally
			{
			}
		}
		
		public void RGStyleClick(System.Object Sender)
		{
			try
			{
			// The Showing test keeps the initial ItemIndex from being written back during setup.
			if (Showing)
			{
				ErrorSeries.ErrorStyle = (TErrorSeriesStyle) (RGStyle.ItemIndex);
			}
			}
			finally
			{
			}
		}
		
		public void CBColorEachClick(System.Object Sender)
		{
			try
			{
			ErrorSeries.ColorEachPoint = CBColorEach.Checked;
			}
			finally
			{
			}
		}
		
		public void FormCreate(System.Object Sender)
		{
			try
			{
			BorderStyle = TFormBorderStyle.bsDialog;
			}
			finally
			{
			}
		}
		
		public void FormDestroy(System.Object Sender)
		{
			try
			{
			object tmpSysUtilsVarFBarForm = FBarForm;
			SysUtils.FreeAndNil(ref tmpSysUtilsVarFBarForm);
			FBarForm = tmpSysUtilsVarFBarForm as TCustomForm;
			}
			finally
			{
			}
		}

		static TErrorSeriesEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeErrBarEd.Units.TeeErrBarEd).TypeHandle);
		}
		
		public TErrorSeriesEditor(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
		
		[TIdentifierAttribute("CreateNew")]
		public TErrorSeriesEditor(System.ComponentModel.Component AOwner, System.Int32 Dummy = 0, TCustomForm.CreateOptions a = 0)
            : base(AOwner, Dummy, a)
		{
		}
	}
}
