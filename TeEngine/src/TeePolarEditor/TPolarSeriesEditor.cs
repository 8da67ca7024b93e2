/*
 * Edits a polar-type series handed in through Tag. FormShow copies its circle, label, increment,
 * pen, margin, transparency, colour and null-handling settings into the controls, and each handler
 * writes one value back. The circled-series editor and the pointer editor are created on the first
 * show and freed in FormDestroy. The font editor is inserted into TabFont in FormCreate and
 * refreshed with the circle labels font on each show. FormShow starts Timer1, and its first tick
 * calls HideAngleInc once, which shows the angle increment controls only for TPolarSeries.
 */
using System;
using System.ComponentModel;

namespace TeePolarEditor
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TeePenDlg;
	using TeCanvas;
	using TeeEdiFont;
	using TeePolar;
	using TeeCircledEdit;
	using Borland.Delphi;
	
	[TUnitNameAttribute("TeePolarEditor")]
	public partial class TPolarSeriesEditor : TForm
	{
		public TPageControl PageControl1;
		public TTabSheet TabSheet1, TabSheet2;
		public TCheckBox CBAngleLabels, CBLabelsRot, CBClockWise, CBInside;
		public TLabel Label2;
		public TEdit EMargin;
		public TUpDown UDMargin;
		public TLabel LAngleInc, Label8, Label1;
		public TCheckBox CBClose;
		public TEdit SEAngleInc;
		public TEdit SERadiusInc;
		public TButtonPen BPen;
		public TButtonPen BPiePen;
		public TButton BBrush;
		public TEdit Edit1;
		public TUpDown UDTransp;
		public TButtonColor BColor;
		public TCheckBox CBColorEach;
		public TTabSheet TabFont;
		public TTimer Timer1;
		public TLabel Label3;
		public TComboFlat CBNulls;
		
		/// <summary>
		/// Pointer editor inserted under Parent on the first show and freed in FormDestroy.
		/// </summary>
		internal TCustomForm PointerForm;
		/// <summary>
		/// Font editor hosted on TabFont. It is created in FormCreate, so it exists before FormShow
		/// refreshes it.
		/// </summary>
		internal TTeeFontEditor IFontEditor;
		
		/// <summary>
		/// Circled-series editor created with this form as owner on the first show, and freed in
		/// FormDestroy.
		/// </summary>
		internal TCustomForm FCircledForm;
		
		public void FormShow(System.Object Sender)
		{
			try
			{
			Polar = Tag as TCustomPolarSeries;
			if (Polar!=null)
			{TCustomPolarSeries TempPolar;TempPolar = Polar;
				CBClose.Checked = TempPolar.CloseCircle;
				CBClockWise.Checked = TempPolar.ClockWiseLabels;
				SEAngleInc.Text = SysUtils.FloatToStr(TempPolar.AngleIncrement);
				SERadiusInc.Text = SysUtils.FloatToStr(TempPolar.RadiusIncrement);
				CBAngleLabels.Checked = TempPolar.CircleLabels;
				CBLabelsRot.Checked = TempPolar.CircleLabelsRotated;
				CBInside.Checked = TempPolar.CircleLabelsInside;
				BPiePen.LinkPen(TempPolar.CirclePen);
				BPen.LinkPen(TempPolar.Pen);
				UDMargin.Position = (short)TempPolar.LabelsMargin;
				UDTransp.Position = (short)TempPolar.Transparency;
				CBColorEach.Checked = TempPolar.ColorEachPoint;
				// The combo index is the TreatNulls enum ordinal, and CBNullsChange casts it back,
				// so the combo items must follow the order of TTreatNullsStyle.
				CBNulls.ItemIndex = (int)TempPolar.TreatNulls;
				IFontEditor.RefreshControls(TempPolar.CircleLabelsFont);
				BColor.LinkProperty(Polar, "SeriesColor");
				// Run after CBAngleLabels is loaded, because the enabling depends on that box.
				EnableLabels();
				if ((FCircledForm == null))
				{
					FCircledForm = TCircledSeriesEditor.CreateForm(TCircledSeriesEditor.CircledSeriesEditorFactory.cis, this, Polar);
				}

				if ((PointerForm == null))
				{
					PointerForm = TeePoEdi.Units.TeePoEdi.TeeInsertPointerForm(Parent, Polar.Pointer, TeeConst.Units.TeeConst.TeeMsg_GalleryPoint);
				}

				// Defers HideAngleInc to the first timer tick; Timer1Timer disables the timer
				// again.
				Timer1.Enabled = true;
			}
			}
			finally
			{
			}
		}
		
		public void BPenClick(System.Object Sender)
		{
			try
			{
			TCustomPolarSeries TempPolar;TempPolar = Polar;
			// After the pen has been edited, the series colour follows the pen colour.
			TempPolar.SeriesColor = TempPolar.Pen.Color;
			}
			finally
			{
			}
		}
		
		public void CBCloseClick(System.Object Sender)
		{
			try
			{
			Polar.CloseCircle = CBClose.Checked;
			}
			finally
			{
			}
		}
		
		public void SEAngleIncChange(System.Object Sender)
		{
			try
			{
			if (Showing)
			{
				// Text that does not parse keeps the current increment instead of raising;
				// SERadiusIncChange does the same.
				Polar.AngleIncrement = SysUtils.StrToFloatDef(SEAngleInc.Text, Polar.AngleIncrement);
			}
			}
			finally
			{
			}
		}
		
		public void SERadiusIncChange(System.Object Sender)
		{
			try
			{
			if (Showing)
			{
				Polar.RadiusIncrement = SysUtils.StrToFloatDef(SERadiusInc.Text, Polar.RadiusIncrement);
			}
			}
			finally
			{
			}
		}
		
		public void BBrushClick(System.Object Sender)
		{
			try
			{
			TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, Polar.Brush);
			}
			finally
			{
			}
		}
		
		public void CBAngleLabelsClick(System.Object Sender)
		{
			try
			{
			Polar.CircleLabels = CBAngleLabels.Checked;
			EnableLabels();
			}
			finally
			{
			}
		}
		
		public void CBLabelsRotClick(System.Object Sender)
		{
			try
			{
			Polar.CircleLabelsRotated = CBLabelsRot.Checked;
			}
			finally
			{
			}
		}
		
		public void CBClockWiseClick(System.Object Sender)
		{
			try
			{
			Polar.ClockWiseLabels = CBClockWise.Checked;
			}
			finally
			{
			}
		}
		
		public void CBInsideClick(System.Object Sender)
		{
			try
			{
			Polar.CircleLabelsInside = CBInside.Checked;
			}
			finally
			{
			}
		}
		
		public void Edit1Change(System.Object Sender)
		{
			try
			{
			if (Showing)
			{
				Polar.Transparency = (TTeeTransparency)UDTransp.Position;
			}
			}
			finally
			{
			}
		}
		
		public void FormCreate(System.Object Sender)
		{
			try
			{
			Align = TAlign.alClient;
			IFontEditor = TeeEdiFont.Units.TeeEdiFont.InsertTeeFontEditor(TabFont);
			}
			finally
			{
			}
		}
		
		public void CBColorEachClick(System.Object Sender)
		{
			try
			{
			Polar.ColorEachPoint = CBColorEach.Checked;
			}
			finally
			{
			}
		}
		
		public void EMarginChange(System.Object Sender)
		{
			try
			{
			// Besides Showing, Polar is tested for null, so a margin change before FormShow has
			// assigned the series writes nothing.
			if ((Showing) && (Polar!=null))
			{
				Polar.LabelsMargin = UDMargin.Position;
			}
			}
			finally
			{
			}
		}
		
		public void FormDestroy(System.Object Sender)
		{
			try
			{
			object tmpSysUtilsVarPointerForm = PointerForm;
			SysUtils.FreeAndNil(ref tmpSysUtilsVarPointerForm);
			PointerForm = tmpSysUtilsVarPointerForm as TCustomForm;
			object tmpSysUtilsVarFCircledForm = FCircledForm;
			SysUtils.FreeAndNil(ref tmpSysUtilsVarFCircledForm);
			FCircledForm = tmpSysUtilsVarFCircledForm as TCustomForm;
			}
			finally
			{
			}
		}
		
		public void Timer1Timer(System.Object Sender)
		{
			try
			{
			// The timer is turned off first, so this work happens only once for each show.
			Timer1.Enabled = false;
			HideAngleInc();
			}
			finally
			{
			}
		}
		
		public void CBNullsChange(System.Object Sender)
		{
			try
			{
			Polar.TreatNulls = (Series.TTreatNullsStyle) (CBNulls.ItemIndex);
			}
			finally
			{
			}
		}
		
		internal void EnableLabels()
		{
			// Rotated and clockwise label options can only be edited while circle labels are on.
			TeeProcs.Units.TeeProcs.EnableControls(CBAngleLabels.Checked, new TControl[] {CBLabelsRot, CBClockWise});
		}
		
		/// <summary>
		/// Virtual, so a derived editor can replace it. Here the angle increment label and edit are
		/// visible only when the series is a TPolarSeries.
		/// </summary>
		protected internal virtual void HideAngleInc()
		{
			TeePenDlg.Units.TeePenDlg.ShowControls((Polar is TPolarSeries), new TControl[] {LAngleInc, SEAngleInc});
		}
		
		/// <summary>
		/// Forces the TeePolarEditor unit's class constructor to run before this form type is first
		/// used.
		/// </summary>
		static TPolarSeriesEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePolarEditor.Units.TeePolarEditor).TypeHandle);
		}
		
		public TPolarSeriesEditor(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
		
		[TIdentifierAttribute("CreateNew")]
        public TPolarSeriesEditor(System.ComponentModel.Component AOwner, System.Int32 Dummy = 0, TCustomForm.CreateOptions a = 0)
            : base(AOwner,Dummy, a)
		{
		}
	}
}
