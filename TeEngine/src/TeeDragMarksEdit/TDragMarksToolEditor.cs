/*
 * Editor panel for a marks-dragging tool, whose one extra button resets mark positions for the
 * tool's series or for every series in the chart. FormShow relies on the inherited series combo
 * being filled first, then relabels its first entry as the "All" choice. FormCreate makes the
 * panel fill its parent.
 */
namespace TeeDragMarksEdit
{
  using Borland.Delphi;
  using Borland.Delphi.System;
  using Borland.Vcl;
  using TeeConst.Units;
  using TeeTools;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  [TUnitName("TeeDragMarksEdit")]
  public class TDragMarksToolEditor : TeeToolSeriesEdit.TSeriesToolEditor
  {
    public TButton Button1;

    /// <summary>
    /// A null Series means "All" is selected, so every series in the parent chart has its marks
    /// reset, indexes 0 to SeriesCount()-1; with no series the loop does nothing.
    /// </summary>
    public void Button1Click(object Sender) 
    {
      if (this.Tool.Series != null) 
      {
        this.Tool.Series.Marks.ResetPositions();
      }
      else 
      {
        int tmpI1;
        for (tmpI1 = 0; tmpI1 <= this.Tool.ParentChart.SeriesCount() - 1; tmpI1++) 
        {
          this.Tool.ParentChart[tmpI1].Marks.ResetPositions();
        }
      }
    }
    
    public void FormShow(object Sender) 
    {
      base.FormShow(Sender);
      if (this.Tool != null) 
      {
        // Entry 0 of the series combo stands for all series, so its caption is replaced after the
        // base class has built the list.
        this.CBSeries.Items.set_Strings(0, TeeConst.TeeMsg_All);
        if (this.CBSeries.ItemIndex == -1) 
        {
          // With no series chosen the combo would show nothing, so it is set to entry 0, the "All"
          // entry.
          this.CBSeries.ItemIndex = 0;
        }
      }
    }
    
    public void FormCreate(object Sender) 
    {
      base.FormCreate(Sender);
      this.Align = TAlign.alClient;
    }

    static TDragMarksToolEditor()
    {
      // Runs the unit class's static constructor before this type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDragMarksEdit.Units.TeeDragMarksEdit).TypeHandle);
    }
    
    public TDragMarksToolEditor(Component AOwner) : 
            base(AOwner)
    {
    }
    
    [TIdentifier("CreateNew")]
    public TDragMarksToolEditor(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : 
            base(AOwner, Dummy, Options)
    {
    }
  }
}
