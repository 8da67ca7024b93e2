/*
 * Edits a 3D point series handed in through Tag: point depth, per-point colouring, line pen, base
 * line pen and series colour. FormShow loads the values, embeds the pointer editor under Parent on
 * the first show, and keeps it so that FormDestroy can free it. The handlers write single values
 * back to the series.
 */
using System;
using System.ComponentModel;

namespace TeePo3DEdit
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TeCanvas;
	using TeePoin3;
	using Borland.Delphi;
	
	[TUnitNameAttribute("TeePo3DEdit")]
	public partial class TPoint3DSeriesEditor : TForm
	{
		public TGroupBox GPLine;
		public TButtonColor BColor;
		public TCheckBox CBColorEach;
		public TeePenDlg.TButtonPen Button1;
		public TLabel Label4;
		public TEdit SEPointDepth;
		public TUpDown UDPointDepth;
		public TeePenDlg.TButtonPen BBasePen;
		internal TCustomForm PointerForm;
		
		public void FormShow(System.Object Sender)
		{
			TPoint3DSeries TempPoint3DSeries;
			TheSeries = Tag as TPoint3DSeries;
			if (TheSeries!=null)
			{TempPoint3DSeries = TheSeries;
				// DepthSize is rounded to the nearest whole number because the up-down holds
				// integers.
				UDPointDepth.Position = (short)System.Math.Round(TempPoint3DSeries.DepthSize);
				CBColorEach.Checked = TempPoint3DSeries.ColorEachPoint;
				Button1.LinkPen(TempPoint3DSeries.LinePen);
				BBasePen.LinkPen(TempPoint3DSeries.BaseLine);
				BColor.LinkProperty(TheSeries, "SeriesColor");
				// The single series colour can only be edited while points are not coloured
				// individually; CBColorEachClick keeps the same rule.
				BColor.Enabled = !TheSeries.ColorEachPoint;
				if ((PointerForm == null))
				{
					PointerForm = TeePoEdi.Units.TeePoEdi.TeeInsertPointerForm(Parent, TheSeries.Pointer, TeeConst.Units.TeeConst.TeeMsg_GalleryPoint);
				}
			}
		}
		
		public void CBColorEachClick(System.Object Sender)
		{
			TheSeries.ColorEachPoint = CBColorEach.Checked;
			BColor.Enabled = !TheSeries.ColorEachPoint;
		}

		public void SEPointDepthChange(System.Object Sender)
		{
			// The Showing test keeps the up-down's initial value from being written before the
			// form is on screen.
			if (Showing)
			{
				TheSeries.DepthSize = UDPointDepth.Position;
			}
		}

		public void FormCreate(System.Object Sender)
		{
			try
			{
			// Fills whatever control hosts the form.
			Align = TAlign.alClient;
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
			}
			finally
			{
			}
		}

		static TPoint3DSeriesEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePo3DEdit.Units.TeePo3DEdit).TypeHandle);
		}

		public TPoint3DSeriesEditor(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
		
		[TIdentifierAttribute("CreateNew")]
        public TPoint3DSeriesEditor(System.ComponentModel.Component AOwner, System.Int32 Dummy = 0, TCustomForm.CreateOptions a = 0)
            : base(AOwner, Dummy, a)
		{
		}
	}
}
