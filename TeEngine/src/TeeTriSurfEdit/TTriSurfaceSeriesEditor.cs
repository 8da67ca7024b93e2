/*
 * Edits a tri-surface series. Two pen buttons are linked to its Pen and Border, checkboxes set
 * FastBrush and HideTriangles, an up-down sets Transparency, and a button opens the brush dialog.
 * On the first show it inserts a 3D grid editor into the parent and keeps it in Grid3DForm until
 * FormDestroy frees it.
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
using TeeBrushDlg;
using TeeGriEd;
using TeeGriEd.Units;
using TeCanvas;
using TeeProcs;
using TeePenDlg;
using TeeTriSurface;

namespace TeeTriSurfEdit
{
    [TUnitNameAttribute("TeeTriSurfEdit")]
    public partial class TTriSurfaceSeriesEditor : TForm
    {
        public TButtonPen Button2;
        public TButton Button3;
        public TButtonPen Button1;
        public TCheckBox CBFastBrush;
        public TCheckBox CBHide;
        public TEdit ETransp;
        public TUpDown UDTransp;
        public TLabel LHeight;
        /// <summary>
        /// 3D grid editor embedded in Parent; created once by FormShow and freed by FormDestroy.
        /// </summary>
        internal TCustomForm Grid3DForm;

        public void FormShow(object Sender)
        {
            Surface = base.Tag as TTriSurfaceSeries;
            if (Surface != null)
            {
                TTriSurfaceSeries tmpWith1 = Surface;
                Button2.LinkPen(tmpWith1.Pen);
                Button1.LinkPen(tmpWith1.Border);
                CBFastBrush.Checked = tmpWith1.FastBrush;
                CBHide.Checked = tmpWith1.HideTriangles;
                UDTransp.Position = (short)tmpWith1.Transparency;
                // Created only on the first show, so repeated shows do not insert a second grid
                // editor.
                if (Grid3DForm == null)
                {
					Grid3DForm = TeeGriEd.Units.TeeGriEd.TeeInsertGrid3DForm(Parent, Surface);
                }
            }
        }
        
        public void Button3Click(object Sender)
        {
            TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, Surface.Brush);
        }
        
        public void FormCreate(object Sender)
        {
            BorderStyle = TFormBorderStyle.bsDialog;
        }
        
        public void CBFastBrushClick(object Sender)
        {
            Surface.FastBrush = CBFastBrush.Checked;
        }
        
        public void CBHideClick(object Sender)
        {
            Surface.HideTriangles = CBHide.Checked;
        }
        
        public void ETranspChange(object Sender)
        {
            // Changes that happen while the form is not showing are ignored, so no write reaches
            // Surface before the form is displayed.
            if (Showing)
            {
                // The up-down position is cast straight to the transparency type.
                Surface.Transparency = (TTeeTransparency)UDTransp.Position;
            }
        }
        
        public void FormDestroy(object Sender)
        {
            object gr = Grid3DForm;
            // FreeAndNil works on a local copy, so the result is assigned back to leave the field
            // null.
            SysUtils.FreeAndNil(ref gr); Grid3DForm = gr as TCustomForm;
        }
        
        public TTriSurfaceSeriesEditor(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
				
        [TIdentifier("CreateNew")]
        public TTriSurfaceSeriesEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [In] [DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
        {
        }
    }
}
