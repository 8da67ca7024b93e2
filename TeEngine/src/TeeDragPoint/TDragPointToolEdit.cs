/*
 * Editor panel for a point-dragging tool that sets which axes a point may be dragged along and
 * which mouse cursor its series shows. FormShow reads the tool into the controls, and the change
 * handlers write each control back to the tool. The cursor combo is only enabled while the tool
 * has a series, because the cursor is stored on that series. CBSeriesChange keeps this in step
 * when the user picks another series.
 */
namespace TeeDragPoint
{
  using Borland.Delphi;
  using Borland.Delphi.System;
  using Borland.Vcl;
  using TeeTools;
  using TeEngine;
  using TeePenDlg;
  using TeCanvas;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  [TUnitName("TeeDragPoint")]
  public class TDragPointToolEdit : TeeToolSeriesEdit.TSeriesToolEditor
  {
    public TRadioGroup RGStyle;
    public TLabel Label2;
    public TeCanvas.TComboFlat CBCursor;
    
    public void FormShow(object Sender) 
    {
      // Stays crDefault when there is no tool or series, so the cursor list is still filled but
      // shows the default.
      TCursor C = TCursor.crDefault;
      TDragPointTool DP;
      base.FormShow(Sender);
      this.CBCursor.Enabled = false;
      if (this.Tool != null) 
      {
        DP = this.Tool as TDragPointTool;
        // Radio index 0 is dsX, 1 is dsY and 2 covers every other style; RGStyleClick maps back
        // the same way, so both switches must change together.
        switch (DP.DragStyle) 
        {
          case TDragPointStyle.dsX:
            this.RGStyle.ItemIndex = 0;
            break;
          case TDragPointStyle.dsY:
            this.RGStyle.ItemIndex = 1;
            break;
          default:
            this.RGStyle.ItemIndex = 2;
            break;
        }
        if (this.Tool.Series != null) 
        {
          C = this.Tool.Series.Cursor;
          this.CBCursor.Enabled = true;
        }
      }
      // Runs even with no tool, so the combo always holds the cursor list.
      TeePenDlg.Units.TeePenDlg.TeeFillCursors(this.CBCursor, C);
    }
    
    public void RGStyleClick(object Sender) 
    {
      TDragPointTool TAQ = this.Tool as TDragPointTool;
      switch (this.RGStyle.ItemIndex) 
      {
        case 0:
          TAQ.DragStyle = TDragPointStyle.dsX;
          break;
        case 1:
          TAQ.DragStyle = TDragPointStyle.dsY;
          break;
        // Any index other than 0 or 1, for example 2, gives dsBoth.
        default:
          TAQ.DragStyle = TDragPointStyle.dsBoth;
          break;
      }
    }
    
    public void CBSeriesChange(object Sender) 
    {
      base.CBSeriesChange(Sender);
      this.CBCursor.Enabled = (this.Tool.Series != null);
    }
    
    public void CBCursorChange(object Sender) 
    {
      TChartSeries S;
      if (this.Tool != null) 
      {
        S = this.Tool.Series;
        if (S != null) 
        {
          // The new cursor comes from TeeSetCursor, which gets both the current cursor and the
          // chosen combo entry.
          S.Cursor = TeePenDlg.Units.TeePenDlg.TeeSetCursor(S.Cursor, this.CBCursor.CurrentItem());
        }
      }
    }
    
    static TDragPointToolEdit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDragPoint.Units.TeeDragPoint).TypeHandle);
    }
    
    public TDragPointToolEdit(Component AOwner) : 
            base(AOwner)
    {
    }
    
    [TIdentifier("CreateNew")]
    public TDragPointToolEdit(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : 
            base(AOwner, Dummy, Options)
    {
    }
  }
}
