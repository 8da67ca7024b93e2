/*
 * Lets the user choose a 3D grid series for a transpose tool and then run the transpose. FormShow
 * lists every TCustom3DGridSeries in the tool's chart by title or name and selects the tool's
 * current series. Choosing an item sets Tool.Series at once, and the button calls Tool.Transpose.
 */
namespace TeeTransposeTool
{
    using System;
	using Borland.Delphi;
	using Borland.Delphi.System;
    using Borland.Vcl;
    using TeCanvas;
    using TeeSurfa;
    using TeEngine;

    [TUnitName("TeeTransposeTool")]
    public partial class TGridTransposeToolEdit : TForm
	{
		public TLabel Label1;
		public TComboFlat CBSeries;
		public TButton BTranspose;

        public void CBSeriesChange(System.Object Sender)
		{
			Tool.Series = CBSeries.SelectedObject() as TCustom3DGridSeries;
			// Any pick is a grid series, since FormShow only lists those, so the button is
			// enabled.
			BTranspose.Enabled = true;
		}

		public void BTransposeClick(System.Object Sender)
		{
			Tool.Transpose();
		}

		public void FormShow(System.Object Sender)
		{
			int t;
            // With no tool or no parent chart, the combo and the button are left as they were.
            if (Tool != null && Tool.ParentChart != null)
            {
                TChartSeriesList ll = Tool.ParentChart.SeriesList;
                TComboFlat cb = CBSeries;
                cb.Items.Clear();
                for (t = 0; t <= (ll.Count - 1); t++)
                    if (ll[t] is TCustom3DGridSeries) 
                        cb.Items.AddObject(TeEngine.Units.TeEngine.SeriesTitleOrName(ll[t]), ll[t]);
                cb.ItemIndex = cb.Items.IndexOfObject(Tool.Series);
                // IndexOfObject gives -1 when the tool has no series or its series is not in the
                // list, and that keeps the button disabled.
                BTranspose.Enabled = cb.ItemIndex != -1;
            }
		}

        static TGridTransposeToolEdit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeTransposeTool.Units.TeeTransposeTool).TypeHandle);
        }

        public TGridTransposeToolEdit(System.ComponentModel.Component AOwner) : base(AOwner)
        {			
		}

        [TIdentifier("CreateNew")]
        public TGridTransposeToolEdit(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int Dummy, [System.Runtime.InteropServices.Optional,System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.CreateOptions) (0)))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {			
		}
	}
}
