/*
 * Two VCL forms edit image filters and background pictures. TFiltersEditor shows the filters of
 * FilterItems in a check list box, with each entry holding its filter object. Selecting an entry
 * rebuilds the Properties tab through Creator and loads the region up-downs. Every edit ends in
 * Preview, which filters a copy of Picture into a cached bitmap, shows it in Image and raises
 * Changed. IChanging stops the edit handlers from writing back while code fills the controls.
 * TBackImageEditor edits a TTeePicture's graphic, transparency, mode and position, and opens the
 * filters editor through ShowFiltersEditor.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;

using System.Security;
using System.Security.Permissions;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;
namespace TeeFiltersEditor {
public partial class TFormItem : Object {
      public string PropName;
      public TNotifyEvent OnChange;
  /// <summary>
  /// Each member below forwards to Borland.Delphi.TObjectHelper, passing either this instance or
  /// the class reference Self.
  /// </summary>
  public void  Free () {
    Borland.Delphi.TObjectHelper.Free (this);
  }
  public ClassReference ClassType () {
    return Borland.Delphi.TObjectHelper.ClassType (this);
  }
  public static string  ClassName (FormItemClassRef  Self) {
    return Borland.Delphi.TObjectHelper.ClassName(Self);
  }
  public static bool  ClassNameIs (FormItemClassRef  Self, [In] string Name) {
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }
  public static ClassReference ClassParent (FormItemClassRef  Self) {
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }
  public static Type ClassInfo (FormItemClassRef  Self) {
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }
  public static bool  InheritsFrom (FormItemClassRef  Self, ClassReference  AClass) {
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }
  public static System.Reflection.MemberInfo  MethodAddress (FormItemClassRef  Self, [In] string AName) {
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }
  public static string  MethodName (FormItemClassRef  Self, System.Reflection.MemberInfo ACode) {
    return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }
  public object FieldAddress ([In] string AName) {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }
  public void  Dispatch (ref object Message) {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }
}

/// <summary>
/// A TList whose Clear frees every entry before dropping it, so the list owns its TFormItem
/// objects.
/// </summary>
public class TFormItems : TList {
    internal  TFormItem Get (int Index) {
      TFormItem Result = default(TFormItem);
      // The "as" cast yields null for an element that is not a TFormItem.
      Result = this.List[Index] as TFormItem;
      return Result;
    }
    /// <summary>
    /// On an empty list _stop is -1, so the loop body never runs and only base.Clear executes.
    /// </summary>
    public override void  Clear () {
      int i = 0;
      {
        int _stop = (Count - 1);
        i = 0;
        while (i <= _stop) {
          this[i].Free();
          i++;
        }
      }
      base.Clear();
    }
    /// <summary>
    /// IndexerName publishes the indexer as Items, and Browsable(false) keeps it out of the
    /// property browser.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Items")]
    [System.ComponentModel.Browsable(false)]
    public TFormItem this[int Index] { get {
    TFormItem Result = default(TFormItem); 
    Result = Get(Index); 
    return Result; }  }
  }

public partial class TFiltersEditor : TForm {
    public TPageControl PageControl1;
    public TTabSheet TabSheet1;
    public TSplitter Splitter1;
    public TPanel Panel1;
    public TPanel Panel2;
    public TSpeedButton BAdd;
    public TSpeedButton BDelete;
    public TSpeedButton BMoveUp;
    public TSpeedButton BMoveDown;
    public TCheckListBox Filters;
    public TeeDraw3D.TDraw3D Image;
    public TPopupMenu MenuFilters;
    public TPopupMenu PopupMenu1;
    public TMenuItem Scaled1;
    public TPanel Panel3;
    public TPanel Panel4;
    public TButton BOK;
    public TCheckBox CBPreview;
    public TCheckBox CBScaled;
    public TPageControl PageProps;
    public TTabSheet Properties;
    public TTabSheet TabRegion;
    public TSplitter Splitter2;
    public TTimer Timer1;
    public TLabel Label1;
    public TEdit ELeft;
    public TUpDown UDLeft;
    public TLabel Label2;
    public TEdit ETop;
    public TUpDown UDTop;
    public TLabel Label3;
    public TEdit EWidth;
    public TUpDown UDWidth;
    public TLabel Label4;
    public TEdit EHeight;
    public TUpDown UDHeight;
    /// <summary>
    /// Cached bitmap that FilteredPicture reuses on every preview; FormDestroy frees it.
    /// </summary>
    internal  TBitmap IBitmap;
    /// <summary>
    /// True while code fills the editor controls, so ELeftChange and the other region handlers skip
    /// writing back to the filter.
    /// </summary>
    internal bool IChanging;
    /// <summary>
    /// Raised at the end of every Preview call, whether or not the preview is shown.
    /// </summary>
    public TNotifyEvent Changed;
    public TGraphic Picture;
    public TFiltersEditor (System.ComponentModel.Component AOwner) : base(AOwner) {
    }
    public TFiltersEditor (System.ComponentModel.Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions Options = 0) : base(AOwner, Dummy, Options) {
    }
    public void  FormCreate (object Sender) {
      // IChanging stays true until the first FiltersClick finishes, so region edits made before
      // then are ignored.
      IChanging = true;
      TeePenDlg.Units.TeePenDlg.TeeLoadArrowBitmaps(BMoveUp.Glyph, BMoveDown.Glyph);
      Creator = new TFormCreator(Properties);
      // Controls the Creator builds report their edits here, which refreshes the preview.
      Creator.OnChange = ChangedProperties;
    }
    /// <summary>
    /// Rebuilds the property and region tabs for the selected filter; it runs on selection, after
    /// add or delete, and from the timer.
    /// </summary>
    public void  FiltersClick (object Sender) {
      IChanging = true;
      try {
        EnableButtons();
        ClearProperties();
        if (Filters.ItemIndex != -1)
          {
            // The active page is saved here and restored in the finally block, unless a branch
            // below replaces it with a tab that is still visible.
            TTabSheet ActivePage = PageProps.ActivePage;
            try {
              Creator.Items.Clear();
              Creator.IPosY = 8;
              Creator.Instance = CurrentFilter();
              // Creator.IChanging is raised only while the filter builds its controls, then always
              // cleared by the finally block.
              Creator.IChanging = true;
              try {
                CurrentFilter().CreateEditor(Creator, ChangedProperties);
              }
              finally {
                Creator.IChanging = false;
              }
              // The Properties tab is shown only when the filter added at least one control.
              Properties.TabVisible = (Properties.ControlCount > 0);
              TabRegion.TabVisible = (Creator.Instance as TeCanvas.TTeeFilter).AllowRegion;
              if (( !Properties.TabVisible ) && ( !TabRegion.TabVisible ))
                PageProps.Hide();
              else {
                TeeProcs.Units.TeeProcs.TeeTranslateControl(Properties);
                PageProps.Show();
                // If only the region tab is visible, it becomes the page restored in the finally
                // block.
                if ( !Properties.TabVisible ) ActivePage = TabRegion;
                if (TabRegion.TabVisible)
                  {
                    TeCanvas.TFilterRegion Reg = CurrentFilter().Region;
                    // These assignments happen while IChanging is true, so the Change handlers do
                    // not write the values back.
                    UDLeft.Position = (short)Reg.Left;
                    UDTop.Position = (short)Reg.Top;
                    UDWidth.Position = (short)Reg.Width;
                    UDHeight.Position = (short)Reg.Height;
                  }
                else
                  ActivePage = Properties;
              }
            }
            finally
              {
                PageProps.ActivePage = ActivePage;
              }
          }
        // With no selection the whole property page control is hidden.
        PageProps.Visible = ( Filters.ItemIndex != -1);
      }
      finally {
        // Clearing IChanging here enables the region Change handlers from now on.
        IChanging = false;
      }
    }
    public void  BAddClick (object Sender) {
      TPoint P = default(TPoint);
      // Bottom-right corner of the button, e.g. Left 10 and Width 24 give X 33, which
      // ClientToScreen then turns into a screen point for the popup.
      P.X = BAdd.Left + BAdd.Width - 1;
      P.Y = BAdd.Top + BAdd.Height - 1;
      P = BAdd.ClientToScreen(P);
      MenuFilters.Popup(P.X, P.Y);
    }
    public void  FiltersClickCheck (object Sender) {
      // The check state of the selected row becomes the filter's Enabled flag, and the preview is
      // redrawn.
      CurrentFilter().Enabled =  Filters.get_Checked(Filters.ItemIndex) ;
      Preview(false);
    }
    /// <summary>
    /// Frees the selected filter, removes its row and keeps a valid selection: deleting index 2 of
    /// 3 rows leaves Count 2, so Old is clamped to 1.
    /// </summary>
    public void  BDeleteClick (object Sender) {
      int Old = 0;
      Old = Filters.ItemIndex;
      CurrentFilter().Free();
      Filters.Items.Delete(Filters.ItemIndex);
      if (Old >= Filters.Items.Count)
        Old = (Filters.Items.Count-1);
      // Old is -1 only when the last row was deleted; then the property controls are just cleared.
      if (Old >= 0)
        {
          Filters.ItemIndex = Old;
          FiltersClick(this);
        }
      else
        ClearProperties();
      EnableButtons();
      PageProps.Visible = ( Filters.ItemIndex != -1) ;
      Preview(false);
    }
    public void  BMoveUpClick (object Sender) {
      {
  TCheckListBox With1 = this.Filters;
        // Swap is called only when the row can move, which keeps both indexes inside the list.
        if (With1.ItemIndex > 0)
          Swap(With1.ItemIndex, (With1.ItemIndex-1));
      }
    }
    public void  BMoveDownClick (object Sender) {
      {
  TCheckListBox With1 = this.Filters;
        if (( With1.ItemIndex != -1) && ( With1.ItemIndex < (With1.Items.Count-1)))
          Swap(With1.ItemIndex, (With1.ItemIndex+1));
      }
    }
    public void  FormShow (object Sender) {
      int I = 0;
      // Backup receives a copy of FilterItems before any edit; FormDestroy frees it.
      Backup = new TeCanvas.TFilterItems(this, TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter);
      if (FilterItems != null)
        {
          Backup.Assign(FilterItems);
          int _stop = (FilterItems.Count - 1);
          I = 0;
          while (I <= _stop) {
            Filters.Items.AddObject((FilterItems[I].ClassType() as TeCanvas.TTeeFilter.TeeFilterFactory).Description(), FilterItems[I]);
            Filters.set_Checked(I, FilterItems[I].Enabled);
            I++;
          }
        }
      PageProps.ActivePage = Properties;
      if (Filters.Items.Count > 0)
        {
          Filters.ItemIndex = 0;
          FiltersClick(this);
          Preview(false);
        }
      PageProps.Visible = (Filters.Items.Count > 0);
      {
        // One menu item is made per FilterClasses entry, with Tag holding its index so that
        // FilterSelected can find the class after sorting.
        int _stop = (TeeFilters.Units.TeeFilters.FilterClasses.Count - 1);
        I = 0;
        while (I <= _stop) {
          TMenuItem MenuItem = new TMenuItem(this);
          MenuItem.Caption = (TeeFilters.Units.TeeFilters.FilterClasses[I] as TeCanvas.TTeeFilter.TeeFilterFactory).Description();
          // A class with an empty description falls back to its class name as the caption.
          if (MenuItem.Caption  ==  "")
            MenuItem.Caption = Borland.Vcl.TCollectionItem.ClassName ((Borland.Vcl.TCollectionItem.CollectionItemClass)(TeeFilters.Units.TeeFilters.FilterClasses[I] as TeCanvas.TTeeFilter.TeeFilterFactory));
          MenuItem.OnClick = FilterSelected;
          MenuItem.Tag = I;
          MenuFilters.Items.Add(MenuItem);
          I++;
        }
      }
      TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
      // Sorts menu positions 0..Count-1 by caption through CompareMenus and SwapMenus; Tags are
      // not changed, so the mapping to classes survives.
      TeeProcs.Units.TeeProcs.TeeSort(0, (TeeFilters.Units.TeeFilters.FilterClasses.Count-1), CompareMenus, SwapMenus);
    }
    public void  ImageResize (object Sender) {
      Preview(true);
    }
    /// <summary>
    /// Scaled1 and CBScaled mirror each other; either one refreshes the preview.
    /// </summary>
    public void  Scaled1Click (object Sender) {
      Scaled1.Checked = ( !Scaled1.Checked );
      CBScaled.Checked = Scaled1.Checked;
      Preview(false);
    }
    public void  FormDestroy (object Sender) {
      Backup.Free();
      IBitmap.Free();
    }
    public void  CBPreviewClick (object Sender) {
      // The scaled option can be used only while the preview is on; turning the preview off clears
      // the image.
      CBScaled.Enabled = CBPreview.Checked;
      if (CBPreview.Checked)
        Preview(false);
      else
        Image.BackImage = null;
    }
    public void  CBScaledClick (object Sender) {
      Scaled1.Checked = CBScaled.Checked;
      Preview(false);
    }
    public void  Timer1Timer (object Sender) {
      // The timer disables itself before calling FiltersClick, so each enable gives one rebuild.
      Timer1.Enabled = false;
      FiltersClick(this);
    }
    public void  ELeftChange (object Sender) {
      // The region Change handlers copy the up-down value into the current filter's Region and
      // refresh the preview, but only when IChanging is false.
      if ( !IChanging )
        {
          CurrentFilter().Region.Left = UDLeft.Position;
          ChangedProperties(this);
        }
    }
    public void  ETopChange (object Sender) {
      if ( !IChanging )
        {
          CurrentFilter().Region.Top = UDTop.Position;
          ChangedProperties(this);
        }
    }
    public void  EWidthChange (object Sender) {
      if ( !IChanging )
        {
          CurrentFilter().Region.Width = UDWidth.Position;
          ChangedProperties(this);
        }
    }
    public void  EHeightChange (object Sender) {
      if ( !IChanging )
        {
          CurrentFilter().Region.Height = UDHeight.Position;
          ChangedProperties(this);
        }
    }
    /// <summary>
    /// Frees control 0 until none remain; this ends because a freed VCL control is removed from its
    /// parent's Controls.
    /// </summary>
    internal void  ClearProperties () {
      {
  TTabSheet With1 = this.Properties;
        while (With1.ControlCount > 0)
          With1.get_Controls(0).Free();
      }
    }
    internal void  ChangedProperties (object Sender) {
      Preview(false);
    }
    /// <summary>
    /// Copies Picture into IBitmap on each call, so the filters always start from the unfiltered
    /// source, then applies FilterItems in collection order.
    /// </summary>
    internal  TGraphic FilteredPicture () {
      TGraphic Result = default(TGraphic);
      if (IBitmap == null )
        IBitmap =  new TBitmap() ;
      IBitmap.Assign(Picture);
      if (FilterItems != null )
        FilterItems.ApplyTo(IBitmap);
      // The returned bitmap is the shared IBitmap, owned by the form, and callers must not free
      // it.
      Result = IBitmap;
      return Result;
    }
    /// <summary>
    /// Ordinal compare of captions, returning -1, 0 or 1: "Blur" sorts before "Brightness" because
    /// 'l' (108) is below 'r' (114).
    /// </summary>
    internal int CompareMenus (int A, int B) {
      int Result = 0;
      {
  TMenuItem AMenuItem = MenuFilters.Items[A];
  TMenuItem BMenuItem = MenuFilters.Items[B];
        if (string.CompareOrdinal(AMenuItem.Caption, BMenuItem.Caption) == 0)
          Result = 0;
        else
          if (string.CompareOrdinal(AMenuItem.Caption, BMenuItem.Caption) < 0)
            Result = -1;
        else
          Result = 1;
      }
      return Result;
    }
    /// <summary>
    /// Returns the object stored with the selected row; callers use it while a row is selected.
    /// </summary>
    internal TeCanvas.TTeeFilter CurrentFilter () {
      TeCanvas.TTeeFilter Result = default(TeCanvas.TTeeFilter);
      Result = Filters.Items.get_Objects(Filters.ItemIndex) as TeCanvas.TTeeFilter;
      return Result;
    }
    /// <summary>
    /// With 3 rows and index 2 selected, Delete and Up are enabled and Down is disabled.
    /// </summary>
    internal void  EnableButtons () {
      BDelete.Enabled = ( Filters.ItemIndex != -1) ;
      BMoveUp.Enabled =  Filters.ItemIndex > 0 ;
      BMoveDown.Enabled = (( BDelete.Enabled ) && ( Filters.ItemIndex < (Filters.Items.Count-1) ));
    }
    internal void  FilterSelected (object Sender) {
      int I = 0;
      TeCanvas.TTeeFilter.TeeFilterFactory Cla = null;
      TeCanvas.TTeeFilter NewOne = null;
      {
  TMenuItem With1 = Sender as TMenuItem;
        // Tag holds the FilterClasses index set in FormShow, so it still finds the right class
        // after the menu is sorted.
        Cla = TeeFilters.Units.TeeFilters.FilterClasses[Convert.ToInt32(With1.Tag)] as TeCanvas.TTeeFilter.TeeFilterFactory;
      }
      // The new filter is created through the class's factory with FilterItems passed in, then
      // added as a checked row and selected.
      NewOne =  Cla.CreateInstance(FilterItems) as TeCanvas.TTeeFilter ;
      I =  Filters.Items.AddObject(Cla.Description(), NewOne) ;
      Filters.set_Checked(I, true);
      Filters.ItemIndex = I;
      FiltersClick(this);
      Preview(false);
      // The controls that FiltersClick just built are translated as well.
      TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
    }
    internal void  Preview (bool ReuseBitmap = false) {
      if (CBPreview.Checked)
        {
          // A scaled preview stretches the filtered bitmap to Image's size; otherwise it is
          // assigned at its own size.
          Image.BackImageMode = TeeProcs.TTeeBackImageMode.pbmCustom;
          if (Scaled1.Checked)
            TeeFiltersEditor.Units.TeeFiltersEditor.StretchTo(FilteredPicture(), Image.BackImage, Image.Width, Image.Height);
          else
            Image.BackImage.Assign( FilteredPicture() );
        }
      if (Changed != null)
        Changed(this);
    }
    /// <summary>
    /// Keeps the row order and the FilterItems order in step, then refreshes the buttons and the
    /// preview.
    /// </summary>
    internal void  Swap (int A, int B) {
      Filters.Items.Exchange(A, B);
      // FilterItems[B] is captured first because setting FilterItems[A].Index to B moves that
      // item, and FilterItems[B] then no longer holds the old item.
      TeCanvas.TTeeFilter Temp = FilterItems[B];
      FilterItems[A].Index = B;
      Temp.Index = A;
      EnableButtons();
      Preview(false);
    }
    /// <summary>
    /// Swaps the two menu items by reassigning their MenuIndex values; TeeSort uses it as its
    /// exchange step.
    /// </summary>
    internal void  SwapMenus (int A, int B) {
      TMenuItem AMenuItem = MenuFilters.Items[A];
      TMenuItem BMenuItem = MenuFilters.Items[B];
      AMenuItem.MenuIndex = B;
      BMenuItem.MenuIndex = A;
    }
  }

}
namespace TeeBackImage {

public class TBackImageEditor : TForm {
    public TRadioGroup RGBitmap;
    public TButton BBrowse;
    public TCheckBox CBTransp;
    public TButton Button1;
    public TBevel Bevel1;
    public TImage Image1;
    public TGroupBox GBPosition;
    public TLabel Label4;
    public TLabel Label5;
    public TEdit ELeft;
    public TUpDown UDLeft;
    public TEdit ETop;
    public TUpDown UDTop;
    public TLabel LabelSize;
    public TLabel LabelExt;
    public TPanel PanelButtons;
    public TButton Button2;
    public TButton Button3;
    /// <summary>
    /// Picture under edit, set by RefreshControls; the handlers below read and change it in place.
    /// </summary>
    internal TeCanvas.TTeePicture Image;
    public TBackImageEditor (System.ComponentModel.Component AOwner) : base(AOwner) {
    }
    public TBackImageEditor (System.ComponentModel.Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions Options = 0) : base(AOwner, Dummy, Options) {
    }
    /// <summary>
    /// Radio index is cast straight to the back-image mode; EnableImageControls hides the radio
    /// group when Image is not a TBackImage.
    /// </summary>
    public void  RGBitmapClick (object Sender) {
      ((TeeProcs.TBackImage)Image).Mode = (TeeProcs.TTeeBackImageMode)(RGBitmap.ItemIndex);
      EnableImageControls();
    }
    /// <summary>
    /// One button does two things: it clears an existing graphic or loads a new one, then updates
    /// its caption.
    /// </summary>
    public void  BBrowseClick (object Sender) {
      if (Image.Graphic != null)
        Image.Graphic = null;
      else
        TeeBrushDlg.Units.TeeBrushDlg.TeeLoadClearImage(this, Image);
      SetBrowseCaption();
      EnableImageControls();
    }
    public void  CBTranspClick (object Sender) {
      // The check box is enabled only while a graphic exists, so Image.Graphic is set here.
      if (CBTransp.Enabled)
        Image.Graphic.Transparent = CBTransp.Checked;
    }
    public void  Button1Click (object Sender) {
      // The thumbnail and caption are refreshed only when ShowFiltersEditor returns true.
      if ((TeeFiltersEditor.Units.TeeFiltersEditor.ShowFiltersEditor(this, Image)))
        {
          Image.Repaint();
          SetBrowseCaption();
        }
    }
    public void  ELeftChange (object Sender) {
      // Position edits are ignored while the form is not showing, e.g. when RefreshControls sets
      // the up-downs before the form appears.
      if (base.Showing)
        ((TeeProcs.TBackImage)Image).Left = UDLeft.Position;
    }
    public void  ETopChange (object Sender) {
      if (base.Showing)
        ((TeeProcs.TBackImage)Image).Top = UDTop.Position;
    }
    public void  FormShow (object Sender) {
      if (Image != null)
        RefreshControls(Image);
      TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
    }
    /// <summary>
    /// Syncs the controls to the picture: transparency needs a graphic, and position is editable
    /// only in pbmCustom mode of a TBackImage.
    /// </summary>
    internal void  EnableImageControls () {
      RGBitmap.Enabled = (Image.Graphic != null);
      if (CBTransp.Visible)
        {
          CBTransp.Enabled = RGBitmap.Enabled;
          CBTransp.Checked = ( CBTransp.Enabled && Image.Graphic.Transparent );
        }
      if ( !(Image is TeeProcs.TBackImage) )
        {
          RGBitmap.Visible = false;
          GBPosition.Visible = false;
        }
      else
        TeeProcs.Units.TeeProcs.EnableControls(((TeeProcs.TBackImage)Image).Mode  ==  TeeProcs.TTeeBackImageMode.pbmCustom , new TControl[] { ELeft, ETop, UDLeft, UDTop });
      LabelExt.Visible = Image.Graphic != null;
      LabelSize.Visible = Image.Graphic != null;
      if (LabelSize.Visible)
        {
          // Size caption reads like "640x480", taken from Image's width and height; the extension
          // comes from the graphic's class.
          LabelSize.Caption = Borland.Vcl.Units.SysUtils.IntToStr(Image.Width) + "x" +  Borland.Vcl.Units.SysUtils.IntToStr(Image.Height);
          LabelExt.Caption =  Borland.Vcl.Units.Graphics.GraphicExtension(Image.Graphic.ClassType() as TGraphic.GraphicClassRef) ;
        }
      SetBrowseCaption();
    }
    internal void  SetBrowseCaption () {
      // The thumbnail shows the filtered result, not the raw graphic.
      Image1.Picture.Assign(Image.Filtered());
      if (Image.Graphic != null)
        BBrowse.Caption =  TeeConst.Units.TeeConst.TeeMsg_ClearImage ;
      else
        BBrowse.Caption =  TeeConst.Units.TeeConst.TeeMsg_BrowseImage ;
    }
    public void  RefreshControls (TeCanvas.TTeePicture AImage) {
      // Image must be assigned before the controls are read, because EnableImageControls and the
      // later lines use it.
      Image = AImage;
      if (Image is TeeProcs.TBackImage)
        {
          RGBitmap.ItemIndex =  (int) (((TeeProcs.TBackImage)Image).Mode);
          UDLeft.Position = (short)(((TeeProcs.TBackImage)Image).Left);
          UDTop.Position = (short)(((TeeProcs.TBackImage)Image).Top);
        }
      EnableImageControls();
      CBTransp.Enabled = Image.Graphic != null;
      CBTransp.Checked = ( CBTransp.Enabled && Image.Graphic.Transparent );
    }
  }

}
