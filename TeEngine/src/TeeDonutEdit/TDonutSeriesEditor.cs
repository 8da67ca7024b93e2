/*
 * Edits a donut series handed in through Tag. On the first show it embeds the pie series editor
 * for the same series under Parent and keeps the returned form, so later shows do not add it
 * again. The hole size goes from DonutPercent into the up-down, and edits are written back while
 * the form is showing. FormDestroy frees the embedded pie form.
 */
using System;
using System.ComponentModel;

namespace TeeDonutEdit
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TeeDonut;
	using TeeEdiSeri;
	using TeePieEdit;
	using Borland.Delphi;
	
	[TUnitNameAttribute("TeeDonutEdit")]
	public partial class TDonutSeriesEditor : TForm
	{
		public Borland.Vcl.TEdit EDonut;
		public TUpDown UDDonut;
		public TLabel Label1;
		internal TCustomForm FPieForm;
		
		public void FormShow(System.Object Sender)
		{
			// When Tag holds no TDonutSeries, nothing is embedded or loaded.
			Donut = Tag as TDonutSeries;
			if (Donut!=null)
			{
				if ((FPieForm == null))
				{
					FPieForm = TFormTeeSeries.InsertSeriesForm(TFormTeeSeries.TeeSeriesFormInfo.chk, Parent, TPieSeriesEditor.PieSeriesEditorFactory.cit, 1, TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut, Donut);
				}

				UDDonut.Position = (short)Donut.DonutPercent;
			}
		}
		
		public void EDonutChange(System.Object Sender)
		{
			// The Showing test keeps the up-down's initial value from being written before the
			// form is on screen.
			if (Showing)
			{
				Donut.DonutPercent = UDDonut.Position;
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
			object tmpSysUtilsVarFPieForm = FPieForm;
			SysUtils.FreeAndNil(ref tmpSysUtilsVarFPieForm);
			FPieForm = tmpSysUtilsVarFPieForm as TCustomForm;
			}
			finally
			{
			}
		}

		static TDonutSeriesEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDonutEdit.Units.TeeDonutEdit).TypeHandle);
		}
		public TDonutSeriesEditor(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
		
		[TIdentifierAttribute("CreateNew")]
        public TDonutSeriesEditor(System.ComponentModel.Component AOwner, System.Int32 Dummy = 0, TCustomForm.CreateOptions a = 0)
            : base (AOwner, Dummy, a)
		{
		}
	}
}
