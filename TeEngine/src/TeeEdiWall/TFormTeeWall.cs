/*
 * Edits the Left, Right, Bottom and Back walls of the chart that owns the current wall. The chart
 * is never stored, because TheChart() reads it from TheWall.ParentChart on each call, so a wall
 * must be set before most handlers run. The tab control or RefreshControls picks a wall, and
 * SetWallControls copies its properties into the controls. Each handler writes one control back to
 * TheWall or to the chart. The edit-box handlers act only while the form is showing, and
 * SettingAllSize keeps EAllSizeChange quiet while the controls are filled.
 */
namespace TeeEdiWall
{
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Chart;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using TeCanvas;
    using TeeBackImage;
    using TeeBrushDlg;
    using TeeEdiGrad;
    using TeeEdiPane;
    using TeePenDlg;
    using TeeShadowEditor;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;

    [TUnitName("TeeEdiWall")]
    public partial class TFormTeeWall : TForm
    {
        public TTabControl TabSubWalls;
        public TLabel L33;
        public TButtonColor BWallColor;
        public TButtonPen BWallPen;
        public TButton BWallBrush;
        public TEdit SEWallSize;
        public TCheckBox CBTransp;
        public TUpDown UDWallSize;
        public TCheckBox CBDark3D;
        public TButtonGradient BGradient;
        public TCheckBox CBVisible;
        public TLabel Label1;
        public TEdit Edit1;
        public TUpDown UDTransp;
        public TPanel Panel1;
        public TCheckBox CBView3dWalls;
        public TCheckBox CBAutoHide;
        public TLabel Label2;
        public TEdit EAllSize;
        public TUpDown UDAllSize;
        public TGroupBox GroupBox1;
        public TLabel Label3;
        public TEdit Edit2;
        public TUpDown UDStart;
        public TLabel Label4;
        public TEdit Edit3;
        public TUpDown UDEnd;
        public TButton BImage;
        public TButton BShadow;
        /// <summary>
        /// True only while SetWallControls sets UDAllSize, so EAllSizeChange does not push one
        /// wall's size to Walls and re-enter SetWallControls.
        /// </summary>
        internal bool SettingAllSize;

        public void TabSubWallsChange(object Sender)
        {
            // The tab indices follow the order used in FormCreate, and any other index, including
            // -1, selects Back.
            TChartWalls aWalls = TheChart().Walls;
            switch (TabSubWalls.TabIndex)
            {
                case 0: TheWall = aWalls.Left; break;
                case 1: TheWall = aWalls.Right; break;
                case 2: TheWall = aWalls.Bottom; break;
                default: TheWall = aWalls.Back; break;
            }
            SetWallControls();
        }

        public void FormShow(object Sender)
        {
            // RefreshControls also moves the tab to match the wall.
            if (TheWall != null) 
                RefreshControls(TheWall);
        }

        public void CBView3dWallsClick(object Sender)
        {
            TheChart().View3DWalls = CBView3dWalls.Checked;
        }

        public void BWallBrushClick(object Sender)
        {
            TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, TheWall.Brush);
        }

        public void SEWallSizeChange(object Sender)
        {
            // When the form is not showing the change is ignored. Dark3D is usable only for sizes
            // above zero, so a size of 0 disables it.
            if (Showing) 
            {
                TheWall.Size = UDWallSize.Position;
                CBDark3D.Enabled = TheWall.Size > 0;
            }
        }

        public void CBTranspClick(object Sender)
        {
            TheWall.Transparent = CBTransp.Checked;
        }

        public void CBDark3DClick(object Sender)
        {
            TheWall.Dark3D = CBDark3D.Checked;
        }

        public void BGradientClick(object Sender)
        {
            // A visible gradient turns transparency off on both the wall and its checkbox, and
            // otherwise nothing changes.
            if (TheWall.Gradient.Visible) 
            {
                TheWall.Transparent = false;
                CBTransp.Checked = false;
            }
        }

        public void CBVisibleClick(object Sender)
        {
            TheWall.Visible = CBVisible.Checked;
        }

        public void FormCreate(object Sender)
        {
            // The form fills its parent's client area.
            this.Align = TAlign.alClient;
            Borland.Vcl.TStrings Tabs = TabSubWalls.Tabs;
            // The order of the tabs sets the indices that TabSubWallsChange and RefreshControls
            // rely on.
            Tabs.Add("Left");
            Tabs.Add("Right");
            Tabs.Add("Bottom");
            Tabs.Add("Back");
        }

        public void Edit1Change(object Sender)
        {
            if (Showing) 
                TheWall.Transparency = (TTeeTransparency)UDTransp.Position;
        }

        public void CBAutoHideClick(object Sender)
        {
            TheWall.AutoHide = CBAutoHide.Checked;
        }

        public void EAllSizeChange(object Sender)
        {
            if ((Showing) && (!SettingAllSize)) 
            {
                // The size goes to the chart's Walls rather than to TheWall, and the controls are
                // then reloaded to show the current wall's values.
                TheChart().Walls.Size = UDAllSize.Position;
                SetWallControls();
            }
        }

        public void Edit2Change(object Sender)
        {
            if (Showing) TheWall.StartPosition = UDStart.Position;
        }

        public void Edit3Change(object Sender)
        {
            if (Showing) TheWall.EndPosition = UDEnd.Position;
        }

        public void BImageClick(object Sender)
        {
            // The editor is owned by the enclosing parent form, its bitmap and position groups are
            // hidden, and the finally block frees it even if ShowModal throws.
            TBackImageEditor EditPicture = (TBackImageEditor)TeePenDlg.Units.TeePenDlg.TeeCreateForm(TBackImageEditor.tc.cgr, Borland.Vcl.Units.Forms.GetParentForm(this, true));
            try {
            EditPicture.RefreshControls(TheWall.Picture);
            EditPicture.RGBitmap.Hide();
            EditPicture.GBPosition.Hide();
            EditPicture.ShowModal();
            } finally {EditPicture.Free();}
        }

        public void BShadowClick(object Sender)
        {
            TeeShadowEditor.Units.TeeShadowEditor.EditTeeShadow(this, TheWall.Shadow);
        }

        internal void SetWallControls()
        {
            CBView3dWalls.Checked = TheChart().View3DWalls;
            TCustomChartWall aWall = TheWall;
            UDWallSize.Position = (short )aWall.Size;
            CBTransp.Checked = aWall.Transparent;
            CBDark3D.Checked = aWall.Dark3D;
            // This follows the same size rule as SEWallSizeChange.
            CBDark3D.Enabled = aWall.Size > 0;
            CBVisible.Checked = aWall.Visible;
            CBAutoHide.Checked = aWall.AutoHide;
            UDTransp.Position = (short )aWall.Transparency;
            UDStart.Position = (short )aWall.StartPosition;
            UDEnd.Position = (short) aWall.EndPosition;
            BGradient.Gradient = aWall.Gradient;
            // The finally block makes sure the flag is cleared even if setting the position
            // throws.
            SettingAllSize = true;
            try
            {
                // UDAllSize shows the current wall's own size.
                UDAllSize.Position = (short)aWall.Size;
            }
            finally
            {
                SettingAllSize = false;
            }
            BWallPen.LinkPen(aWall.Pen);
            // AutoHide is hidden for the Bottom wall, and the shadow button is shown only for the
            // Back wall.
            CBAutoHide.Visible = TheWall != TheChart().Walls.Bottom;
            BShadow.Visible = TheWall == TheChart().Walls.Back;
            // The colour button is bound to the wall by property name.
            BWallColor.LinkProperty(TheWall, "Color");
            BWallColor.Repaint();
        }

        internal TCustomChart TheChart()
        {
            // The 'as' cast gives null when ParentChart is not a TCustomChart, and callers
            // dereference the result directly.
            TCustomChart CustomChart1 = TheWall.ParentChart as TCustomChart;
            return CustomChart1;
        }

        [TIdentifier("CreateWall")]
        public TFormTeeWall(Component AOwner, TCustomChartWall AWall, [In] [DefaultParameterValue(CreateOption.None)] CreateOption _namedParams) : base(AOwner)
        {
            // Only the wall is stored here, and the controls are filled by FormShow.
            TheWall = AWall;
        }

        public void RefreshControls(TCustomChartWall Wall)
        {
            TheWall = Wall;
            TChartWalls Walls2 = TheChart().Walls;
            // Matching is by reference, and any wall other than Left, Right or Bottom selects tab
            // 3, Back.
            if (TheWall == Walls2.Left) TabSubWalls.TabIndex = 0;
            else if (TheWall == Walls2.Right) TabSubWalls.TabIndex = 1;
            else if (TheWall == Walls2.Bottom) TabSubWalls.TabIndex = 2;
            else TabSubWalls.TabIndex = 3;
            SetWallControls();
        }

        static TFormTeeWall()
        {
            // Runs the unit's class constructor before this form's type is used.
            RuntimeHelpers.RunClassConstructor(typeof(TeeEdiWall.Units.TeeEdiWall).TypeHandle);
        }
        
        /// <summary>
        /// Sets no wall, so TheChart() and the handlers need RefreshControls to be called first.
        /// </summary>
        public TFormTeeWall(Component AOwner) : base(AOwner)
        {
        }
        
        [TIdentifier("CreateNew")]
        public TFormTeeWall(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions _namedParams) : base(AOwner, Dummy, _namedParams)
        {
        }

        /// <summary>
        /// Only distinguishes the CreateWall overload, and its single value is None.
        /// </summary>
        public enum CreateOption : byte
        {
            None = 0
        }
    }
}
