/*
 * Edits a Gantt tool's settings: its series, the minimum pixel size, whether dragging and resizing
 * are allowed, and the cursor for each. Unlike the function editors, every handler writes straight
 * to Tool with no Apply step. FormCreate sets CreatingForm, FormShow loads the tool into the
 * controls and then clears it, and Edit1Change ignores edits until then.
 */
namespace TeeGanttTool
{
    using System;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using TeeComma;
    using TeeToolSeriesEdit;
    using TeeNumericEdit;
    using GanttCh;
    using TeCanvas;
    using TeeTools;
    using TeePenDlg;

    [TUnitName("TeeGanttTool")]
    public class TGanttToolEditor : TSeriesToolEditor
	{
		public TLabel Label2;
		public TEdit Edit1;
		public TUpDown UpDown1;
		public TCheckBox CBAllowDrag;
		public TCheckBox CBAllowResize;
		public TLabel Label3;
		public TComboFlat CBCursorDrag;
		public TLabel Label4;
		public TComboFlat CBCursorResize;

		/// <summary>
		/// True from FormCreate until the end of FormShow; it keeps Edit1Change from writing
		/// MinPixels while the form is still being filled.
		/// </summary>
		internal bool CreatingForm;

		public void Edit1Change(System.Object Sender)
		{
			if (!CreatingForm) 
				((TGanttTool)Tool).MinPixels = UpDown1.Position;
		}

        public void FormShow(System.Object Sender)
        {
            base.FormShow(Sender);
			if (Tool != null)
			{
				TGanttTool gt = Tool as TGanttTool;
				FillSeries(CBSeries, TGanttSeries.rv.cfn, gt.Series, true);
				// A MinPixels value above 32767 makes Convert.ToInt16 throw.
				UpDown1.Position = Convert.ToInt16(gt.MinPixels);
				CBAllowDrag.Checked = gt.AllowDrag;
				CBAllowResize.Checked = gt.AllowResize;
				TeePenDlg.Units.TeePenDlg.TeeFillCursors(CBCursorDrag, gt.CursorDrag);
				TeePenDlg.Units.TeePenDlg.TeeFillCursors(CBCursorResize, gt.CursorResize);
			}
			// Cleared even when Tool is null, so later edits are no longer ignored.
			CreatingForm = false;
		}

        public void FormCreate(System.Object Sender)
        {
            base.FormCreate(Sender);
			CreatingForm = true;
		}

        public void CBAllowDragClick(System.Object Sender)
		{
			((TGanttTool)Tool).AllowDrag = CBAllowDrag.Checked;
		}

        public void CBAllowResizeClick(System.Object Sender)
		{
			((TGanttTool)Tool).AllowResize = CBAllowResize.Checked;
		}

        public void CBCursorDragChange(System.Object Sender)
		{
            TGanttTool gt = Tool as TGanttTool;
			// TeeSetCursor works out the new cursor from the old one and the selected combo item.
			// If Tool is not a TGanttTool, the as cast gives null and this line throws.
			gt.CursorDrag = TeePenDlg.Units.TeePenDlg.TeeSetCursor(gt.CursorDrag, CBCursorDrag.CurrentItem());
		}

        public void CBCursorResizeChange(System.Object Sender)
		{
            TGanttTool gt = Tool as TGanttTool;
			gt.CursorResize = TeePenDlg.Units.TeePenDlg.TeeSetCursor(gt.CursorResize, CBCursorResize.CurrentItem());
		}

        static TGanttToolEditor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeGanttTool.Units.TeeGanttTool).TypeHandle);
        }

        public TGanttToolEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {			
		}

        [TIdentifier("CreateNew")]
        public TGanttToolEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int Dummy, [System.Runtime.InteropServices.Optional,System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.CreateOptions) (0)))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {			
		}
	}
}
