/*
 * Edits the two bands of a grid band tool, one per tab, and shows the selected band in the Draw3D1
 * preview. FormShow takes the tool from Tag, selects the first tab and calls TabControl1Change to
 * bind the color, transparency and gradient controls to that band; switching tabs rebinds them.
 * Band() picks the band for the current tab. The handlers change that band at once and repaint the
 * preview, which gets either the band's gradient or a plain fill.
 */
namespace TeeGridBandToolEdit
{
    using System;
    using System.Drawing;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using TeeAxisToolEdit;
    using TeeTools;
    using TeCanvas;
    using TeeDraw3D;
    using TeeEdiGrad;
    using TeeNumericEdit;
    using TeeBrushDlg;

    [TUnitName("TeeGridBandToolEdit")]
    public partial class TGridBandToolEdit : TAxisToolEditor
    {
        public TTabControl TabControl1;
        public TLabel Label2;
        public TButton BBand1;
        public TDraw3D Draw3D1;
        public TButtonColor ButtonColor1;
        public TEdit Edit1;
        public TUpDown UpDown1;
        public TButtonGradient ButtonGradient1;

        public void FormCreate(System.Object Sender)
        {
            base.FormCreate(Sender);
            TabControl1.Tabs.Add("Band 1");
            TabControl1.Tabs.Add("Band 2");
            // The inherited pen button is hidden, and the band button is moved up to sit level
            // with the preview.
            BPen.Visible = false;
            BBand1.Top = Draw3D1.Top;
        }

        public void BBand1Click(System.Object Sender)
        {
            TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, Band());
            Draw3D1.Invalidate();
        }

        public void FormShow(System.Object Sender)
        {
            base.FormShow(Sender);
            // GridBand is null when Tag is not a TGridBandTool. TabControl1Change and the preview
            // then do nothing, but Band() and the click handlers that call it would throw.
            GridBand = Tag as TGridBandTool;
            TabControl1.TabIndex = 0;
            TabControl1Change(this);
        }

        public void Draw3D1AfterDraw(System.Object Sender)
        {
            // Only fills when the band's gradient is hidden; the gradient itself is given to
            // Draw3D1 in TabControl1Change.
            if (GridBand != null && !Band().Gradient.Visible)
            {
                TDraw3D dr = Draw3D1;
                dr.Canvas.AssignBrush(Band(), Band().Color, GridBand.BandBackColor(Band()));
                TRect rect = dr.ChartBounds;
                // Shrinks the fill by one pixel on each side, so bounds (0,0,100,20) become
                // (1,1,99,19).
                Windows.InflateRect(ref rect, -1, -1);
                dr.Canvas.FillRect(rect);
            }
        }

        public void ButtonColor1Click(System.Object Sender)
        {
            Draw3D1.Invalidate();
        }

        public void Draw3D1Click(System.Object Sender)
        {
            TGridBandBrush band = Band();
            band.Color = TeCanvas.Units.TeCanvas.EditColor(this, band.Color);
            Draw3D1.Invalidate();
        }

        public void Edit1Change(System.Object Sender)
        {
            // Only writes while the form is showing; Convert.ToByte throws if the position is
            // below 0 or above 255.
            if (Showing)
                Band().Transparency = (TTeeTransparency)Convert.ToByte(UpDown1.Position);
        }

        public void TabControl1Change(System.Object Sender)
        {
            if (GridBand != null)
            {
                ButtonColor1.LinkProperty(Band(), "BackColor");
                UpDown1.Position = (short)Band().Transparency;
                ButtonGradient1.LinkGradient(Band().Gradient);
                Draw3D1.Gradient = Band().Gradient;
                Draw3D1.Invalidate();
            }
        }

        public void ButtonGradient1Click(System.Object Sender)
        {
            Draw3D1.Gradient = Band().Gradient;
            Draw3D1.Invalidate();
        }

        internal TGridBandBrush Band()
        { 
            // Tab 0 gives Band1, and any other index, including -1, gives Band2; GridBand must
            // already be set.
            switch (TabControl1.TabIndex) 
            {
                case 0: return GridBand.Band1;
                default:
                    return GridBand.Band2;
            }			
	    }

        static TGridBandToolEdit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeGridBandToolEdit.Units.TeeGridBandToolEdit).TypeHandle);
        }

        public TGridBandToolEdit(System.ComponentModel.Component AOwner) : base(AOwner)
        {			
		}

        [TIdentifier("CreateNew")]
        public TGridBandToolEdit(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int Dummy, [System.Runtime.InteropServices.Optional,System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.CreateOptions) (0)))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {			
		}
	}
}
