/*
 * Lists a chart's tools and hosts, in an embedded panel, the editor form that belongs to the
 * selected tool. The list box keeps each tool as its item object, and CurrentTool reads it back
 * from the selection. Selecting a tool runs LBToolsClick, which frees the previous editor through
 * DeleteForm and builds the new one. Add, delete, clone and move actions change the Tools
 * collection, then rebuild or adjust the list and call EnableButtons. FormShow needs Tools set, or
 * a TChartTools in Tag, before it fills the list.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl;
using Borland.Vcl.Units;

using TeeEditTools.Units;

using TeEngine;

using TeeProcs;
using TeeProcs.Units;

using TeePenDlg.Units;

using TeeToolsGallery;
using TeeToolsGallery.Units;

using Chart.Units;

namespace TeeEditTools{
 [TUnitName(@"TeeEditTools")]
public class TFormTeeTools : TForm
{
  /// <summary>
  /// Bit tested against ComponentState to tell whether a component is being designed.
  /// </summary>
  private const int csDesigning = 16;
  private const int ModalResultOk = 1;

  public TListBox LBTools  ;
  public TPanel PanelToolEditor  ;
  public TPanel PTop  ;
  public TButton BAdd  ;
  public TButton BDelete  ;
  public TCheckBox CBActive  ;
  public TPanel PBottom  ;
  public TSplitter Splitter1  ;
  public TPanel Panel2  ;
  public TSpeedButton BMoveUp  ;
  public TSpeedButton BMoveDown  ;
  public TCheckBox CBShowInEditor  ;
  public TSpeedButton BClone  ;
  public TPopupMenu PopupMenu1  ;
  protected internal TNotifyEvent OnAdded  ;
  protected internal TNotifyEvent OnDeleted  ;
  public TChartTools Tools  ;
  public void LBToolsClick( object Sender ) {
  if ( CurrentTool() != null ) {
    // If the embedded editor refuses to close, the list selection is put back on the tool that
    // editor belongs to, found through the form's Tag. The rest of the handler is skipped, so the
    // editor is kept.
    if ( PanelToolEditor.ControlCount > 0 && !( PanelToolEditor.get_Controls(0) as TForm ).CloseQuery() ) {
      LBTools.ItemIndex = LBTools.Items.IndexOfObject( PanelToolEditor.get_Controls(0).Tag as TTeeCustomTool );
      return;
      }
    
    CBActive.Checked = CurrentTool().Active;
    DeleteForm();
    // The editor type comes from the tool's own class, so each tool kind opens its own editor; a
    // null class leaves the panel empty.
    ClassReference EditorClass = Classes.GetClass((Borland.Delphi.Units.System.GetMetaClass(CurrentTool()) as TTeeCustomTool.TeeTool).GetEditorClass ( ));
    if ( EditorClass != null ) {
      TForm f = (EditorClass as TForm.FormFactory).Create(this) as TForm;
      TeeProcs.Units.TeeProcs.TeeTranslateControl(f);
      f.Align = TAlign.alClient;
      TeePenDlg.Units.TeePenDlg.AddFormTo(f, PanelToolEditor, CurrentTool());
      }
    
    // The show-in-editor box appears only for tools being designed; when shown, CBActive is moved
    // up to the top to make room.
    CBShowInEditor.Visible = ( (int)TComponentHelper.get_ComponentState(CurrentTool()) & csDesigning ) != 0;
    if ( CBShowInEditor.Visible ) {
      CBShowInEditor.Checked = CurrentTool().ShowInEditor;
      CBActive.Top = 3;
      }
    
    EnableButtons();
    if ( PBottom.Visible && CurrentTool() != null ) {
      // Caption reads as the tool's name followed by its class name in brackets.
      PBottom.Caption = CurrentTool().Name + " (" + TCustomChartElement.ClassName(Borland.Delphi.Units.System.GetMetaClass(CurrentTool()) as TTeeCustomTool.TeeTool) + ")";
      }
    
    }
  
  }

public void BDeleteClick( object Sender ) {
  if ( CurrentTool() != null && TeePenDlg.Units.TeePenDlg.TeeYesNoDelete((Borland.Delphi.Units.System.GetMetaClass(CurrentTool()) as TTeeCustomTool.TeeTool).Description() , this) ) {
    // The index is kept before the tool is freed because FillTools clears and rebuilds the list.
    int ItemIdx = LBTools.ItemIndex;
    if ( OnDeleted != null ) 
    {
      OnDeleted(CurrentTool());
    }
    
    CurrentTool().Free();
    DeleteForm();
    FillTools();
    // Deleting the item at index 3 selects index 2; deleting index 0 or 1 selects the last
    // remaining item, if any.
    if ( ItemIdx > 1 ) {
      LBTools.ItemIndex = ItemIdx - 1;
      }
     else if ( LBTools.Items.Count > 0 ) {
      LBTools.ItemIndex = LBTools.Items.Count - 1;
      }
    
    BDelete.Enabled = !( LBTools.ItemIndex == -1 );
    BClone.Enabled = BDelete.Enabled;
    if ( BDelete.Enabled ) {
      // The editor is reopened only when something is still selected, so an empty list leaves the
      // panel empty.
      LBToolsClick(this);
      }
    
    }
  
  }

public void CBActiveClick( object Sender ) {
  if ( CurrentTool() != null ) {
    CurrentTool().Active = CBActive.Checked;
    }
  
  }

public void BAddClick( object Sender ) {
  TTeeCustomTool NewTool = GetNewTool();
  if ( NewTool != null ) {
    if ( OnAdded != null ) 
    {
      // Listeners are told before FillTools, so the new tool is seen while the list still shows
      // the old set.
      OnAdded(NewTool);
    }
    
    FillTools();
    // The new tool is expected at the end of the list, matching its position after the rebuild.
    LBTools.ItemIndex = LBTools.Items.Count - 1;
    LBTools.SetFocus();
    LBToolsClick(this);
    }
  
  }

public void FormShow( object Sender ) {
  if ( Tools == null ) {
    Tools = this.Tag as TChartTools;
    }
  
  // Outside design time, CBActive is centred on BAdd's height: with BAdd 25 high and CBActive 17,
  // it goes 4 below BAdd's top.
  if ( Tools == null || Tools.Owner == null || ( (int)TComponentHelper.get_ComponentState(Tools.Owner) & csDesigning ) == 0 ) {
    CBActive.Top = BAdd.Top + (BAdd.Height - CBActive.Height) / 2;
    }
   else {
    // At design time the box is shown but disabled until a tool is selected.
    CBShowInEditor.Visible = ( (int)TComponentHelper.get_ComponentState(Tools.Owner) & csDesigning ) != 0;
    CBShowInEditor.Enabled = false;
    }
  
  if ( Tools != null ) {
    if ( Tools.Owner != null ) {
      PBottom.Visible = ( (int)TComponentHelper.get_ComponentState(Tools.Owner) & csDesigning ) != 0;
      }
    
    FillAndSet();
    }
  
  TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
  }

public void FormCreate( object Sender ) {
  TeePenDlg.Units.TeePenDlg.TeeLoadArrowBitmaps(BMoveUp.Glyph, BMoveDown.Glyph);
  }

public void BMoveUpClick( object Sender ) {
  SwapTool(LBTools.ItemIndex, LBTools.ItemIndex - 1);
  }

public void BMoveDownClick( object Sender ) {
  SwapTool(LBTools.ItemIndex, LBTools.ItemIndex + 1);
  }

public void LBToolsDrawItem( TWinControl Control , int Index , TRect Rect , TOwnerDrawState State ) {
  TeeToolsGallery.Units.TeeToolsGallery.TeeDrawTool(LBTools, Index, Rect, State, LBTools.Items.get_Objects(Index) as TTeeCustomTool);
  }

public void CBShowInEditorClick( object Sender ) {
  if ( CurrentTool() != null ) {
    CurrentTool().ShowInEditor = CBShowInEditor.Checked;
    }
  
  }

public void BCloneClick( object Sender ) {
  TTeeCustomTool NT = CloneTool(CurrentTool());
  // The clone is appended to the list directly rather than by a full rebuild, and becomes the
  // selection.
  LBTools.ItemIndex = LBTools.Items.AddObject((Borland.Delphi.Units.System.GetMetaClass(NT) as TTeeCustomTool.TeeTool).Description(), NT);
  EnableButtons();
  }

internal TTeeCustomTool CurrentTool ( ) {
  TTeeCustomTool result;
  // Returns null when nothing is selected, which every handler checks before touching a tool.
  result = LBTools.ItemIndex == -1 ? null : LBTools.Items.get_Objects(LBTools.ItemIndex) as TTeeCustomTool;
  return result;
  }

internal void DeleteForm ( ) {
  if ( PanelToolEditor.ControlCount > 0 ) 
  {
    // Only the first child of the panel is treated as the editor form.
    PanelToolEditor.get_Controls(0).Free();
  }
  
  }

internal void EnableButtons ( ) {
  TListBox LB = LBTools;
  // Move buttons stay disabled at the ends of the list, which keeps the indexes given to SwapTool
  // in range.
  BMoveUp.Enabled = LB.ItemIndex > 0;
  BMoveDown.Enabled = LB.ItemIndex < LB.Items.Count - 1;
  BDelete.Enabled = !( LB.ItemIndex == -1 );
  BClone.Enabled = BDelete.Enabled;
  }

internal void FillAndSet ( ) {
  FillTools();
  TListBox LB = LBTools;
  if ( LB.Items.Count > 0 ) {
    LB.ItemIndex = 0;
    LBToolsClick(this);
    }
   else 
  {
    EnableButtons();
  }
  }

internal void FillTools ( ) {
  PBottom.Caption = "";
  TListBox LB = LBTools;
  LB.Clear();
  for ( int ITOOL = 0; ITOOL < Tools.Count; ITOOL++ )
  {
    // A tool is listed when it is being designed or when its ShowInEditor flag is set; others are
    // skipped.
    if ( ( (int)TComponentHelper.get_ComponentState(Tools[ITOOL]) & csDesigning ) != 0 || Tools[ITOOL].ShowInEditor ) {
      LB.Items.AddObject((Borland.Delphi.Units.System.GetMetaClass(Tools[ITOOL]) as TTeeCustomTool.TeeTool).Description(), Tools[ITOOL]);
      }
    
    }
  
  // Active, show-in-editor, delete and clone controls are enabled only when the list has items.
  CBActive.Enabled = LBTools.Items.Count > 0;
  if ( CBShowInEditor.Visible ) 
  {
    CBShowInEditor.Enabled = CBActive.Enabled;
  }
  
  BDelete.Enabled = CBActive.Enabled;
  BClone.Enabled = BDelete.Enabled;
  }

internal void SwapTool ( int A , int B ) {
  LBTools.Items.Exchange(A, B);
  LBTools.Invalidate();
  // List indexes are passed straight to the collection, so the list and Tools are swapped at the
  // same positions.
  Tools.Exchange(A, B);
  // Component indexes are exchanged as well, so the owner's component order follows the new tool
  // order.
  int Tmp = TComponentHelper.get_ComponentIndex(Tools[A]);
  TComponentHelper.set_ComponentIndex(Tools[A], TComponentHelper.get_ComponentIndex(Tools[B]));
  TComponentHelper.set_ComponentIndex(Tools[B], Tmp);
  // The chart is repainted because tool order affects drawing.
  Tools.Owner.Invalidate();
  EnableButtons();
  }

[MessageMethod(45081)]
public virtual void CMShowingChanged( ref TMessage Message ) {
  base.CMShowingChanged(ref Message);
  // After the base handling, the hosting parent refreshes its control state when the form is
  // embedded.
  if ( Parent != null ) {
    Parent.UpdateControlState();
    }
  
  }

protected internal virtual TTeeCustomTool CloneTool(TTeeCustomTool Tool)
{
  // The clone gets the same owner as the source and is attached to the same chart.
  TTeeCustomTool result = Chart.Units.Chart.CloneChartTool(Tool, TComponentHelper.get_Owner(Tool));
  result.ParentChart = Tool.ParentChart;
  return result;
}

protected internal virtual TTeeCustomTool GetNewTool()
{
  TTeeCustomTool result = null;
  TTeeToolsGallery Dialog = new TTeeToolsGallery(TComponentHelper.get_Owner(this));
  try {
    TeePenDlg.Units.TeePenDlg.PositionToCenter(Dialog);
    if (Dialog.ShowModal() == ModalResultOk) {
      System.ComponentModel.Component SameAsOwner;
      // The owner defaults to the chart's own owner, but if any existing tool is owned by the
      // chart itself, the chart is used instead.
      if (Tools.Owner != null) {
        SameAsOwner = TComponentHelper.get_Owner(Tools.Owner);
      } else {
        SameAsOwner = null;
      }
      for (int i = 0; i < Tools.Count; i++)
      {
        if (object.Equals(TComponentHelper.get_Owner(Tools[i]), Tools.Owner)) {
          SameAsOwner = Tools.Owner;
          break;
          }
        
        }
      
      result = Dialog.SelectedTool().Create(SameAsOwner) as TTeeCustomTool;
      result.ParentChart = Tools.Owner;
      // The name is made unique among the components of the chosen owner.
      result.Name = TeeProcs.Units.TeeProcs.TeeGetUniqueName(SameAsOwner, "ChartTool");
    }
  } finally 
  {
    // The gallery dialog is freed even when creating the tool fails.
    Dialog.Free();
  }
  return result;
}

public void Reload ()
{
  // The list is rebuilt only when the tool count differs from the item count; otherwise the
  // current selection is kept.
  if ((Tools != null) && (Tools.Owner != null) && (Tools.Count != LBTools.Items.Count)) FillAndSet();
  // Reopens the selected tool's editor so it shows the tool's current values.
  if (LBTools.ItemIndex != -1) LBToolsClick(this);
}

static TFormTeeTools()
{
  // Runs the unit's static setup before this form type is first used.
  RuntimeHelpers.RunClassConstructor(typeof(TeeEditTools.Units.TeeEditTools).TypeHandle);
}

public TFormTeeTools(System.ComponentModel.Component AOwner) : base(AOwner)
{
}

[TIdentifier("CreateNew")]
public TFormTeeTools(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.CreateOptions Options = 0) : base(AOwner, Dummy, Options)
{
}
}
}
