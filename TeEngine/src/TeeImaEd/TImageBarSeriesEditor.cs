/*
 * Edits an image bar series: its picture, the tiled and transparent options, a browse-or-clear
 * button and a filters dialog. On the first show it also inserts a bar series editor into the
 * parent, keeps it in FBarForm and hides that editor's style label and combo. The inserted editor
 * is reused on later shows and freed in FormDestroy. EnableImageControls is called after any image
 * change; it refreshes the preview, the Tiled checkbox and the button caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using TeEngine;
using TeeProcs;
using TeeEdiSeri;
using TeeBarEdit;
using ImageBar;
using TeeEdiSeri.Units;
using TeeBarEdit.Units;
using TeeBrushDlg;

namespace TeeImaEd
{
    [TUnitNameAttribute("TeeImaEd")]
    public partial class TImageBarSeriesEditor : TForm
    {
        public TGroupBox GroupBox1;
        public TImage Image1;
        public TButton BBrowse;
        public TCheckBox CBTiled;
        public TBevel Bevel1;
        public TButton Button1;
        public TCheckBox CBTransp;
        /// <summary>
        /// Bar series editor embedded in Parent, created once by FormShow and freed by FormDestroy.
        /// </summary>
        internal TCustomForm FBarForm;
        
        public void FormShow(object Sender)
        {
            ImageBarSeries = base.Tag as TImageBarSeries;
            if (ImageBarSeries != null)
            {
                TImageBarSeries tmpWith1 = ImageBarSeries;
                CBTiled.Checked = tmpWith1.ImageTiled;
                CBTransp.Checked = tmpWith1.ImageTransparent;
                Image1.Picture.Assign(tmpWith1.Image);
                // Only the first show creates the embedded editor; repeated shows reuse it, so it
                // is never inserted twice.
                if (FBarForm == null)
                {
                    FBarForm = TFormTeeSeries.InsertSeriesForm(
                        TFormTeeSeries.TeeSeriesFormInfo.chk, Parent, TBarSeriesEditor.BarSeriesEditorFactory.cir, 1, 
                        TeeConst.Units.TeeConst.TeeMsg_GalleryBar, ImageBarSeries);
                }
                // The cast assumes InsertSeriesForm returned a TBarSeriesEditor.
                TBarSeriesEditor tmpWith2 = (TBarSeriesEditor)FBarForm;
                // The bar style cannot be edited from the embedded editor.
                tmpWith2.LStyle.Visible = false;
                tmpWith2.CBBarStyle.Visible = false;
                EnableImageControls();
            }
        }
        
        public void BBrowseClick(object Sender)
        {
            // The image may have changed, so the controls and the preview are refreshed
            // afterwards.
            TeeBrushDlg.Units.TeeBrushDlg.TeeLoadClearImage(this, ImageBarSeries.Image);
            EnableImageControls();
        }
        
        public void CBTiledClick(object Sender)
        {
            ImageBarSeries.ImageTiled = CBTiled.Checked;
        }
        
        public void FormCreate(object Sender)
        {
            BorderStyle = TFormBorderStyle.bsDialog;
            Image1.HelpContext = 1934;
        }
        
        public void FormDestroy(object Sender)
        {
            object formBar = FBarForm;
            // FreeAndNil works on a local copy, so the result is assigned back to leave the field
            // null.
            SysUtils.FreeAndNil(ref formBar); FBarForm = formBar as TCustomForm;
        }
        
        public void Button1Click(object Sender)
        {
            TeeFiltersEditor.Units.TeeFiltersEditor.ShowFiltersEditor(this,
                 ImageBarSeries.Image);
        }
        
        public void CBTranspClick(object Sender)
        {
            ImageBarSeries.ImageTransparent = CBTransp.Checked;
        }
        
        internal void EnableImageControls()
        {
            // Tiling is enabled only when the image holds a graphic.
            CBTiled.Enabled = ImageBarSeries.Image.Graphic != null;
            if (CBTiled.Enabled)
            {
                // With a graphic loaded the button reads as a clear action; without one it reads
                // as browse.
                BBrowse.Caption = TeeConst.Units.TeeConst.TeeMsg_ClearImage;
            }
            else
            {
                BBrowse.Caption = TeeConst.Units.TeeConst.TeeMsg_BrowseImage;
            }
            // Copies the series image into the preview after every change.
            Image1.Picture.Assign(ImageBarSeries.Image);
        }
        
        public TImageBarSeriesEditor(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
				
        [TIdentifier("CreateNew")]
        public TImageBarSeriesEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [In] [DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
        {
        }
    }
}
