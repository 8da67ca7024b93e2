/*
 * Edits a cursor tool, building on the series-tool editor that picks the tool's series. FormShow
 * lets the base fill the series combo, reads the cursor tool from the same Tag and copies its
 * style, snap, follow-mouse, pen, size and scope settings into the controls. EnableSnap and
 * EnableScope then decide which controls can be used: snap needs a series, the snap style needs
 * snap turned on, and the scope size needs a scope style. Each handler writes one control back
 * into the tool. Only the handlers for the up-down edits check for a null tool.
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
using TeCanvas;
using TeeProcs;
using TeEngine;
using TeeTools;
using TeePenDlg;
using TeeToolSeriesEdit;

namespace TeeCursorEdit
{
    [TUnitNameAttribute("TeeCursorEdit")]
    public partial class TCursorToolEditor : TSeriesToolEditor
    {
        public TPageControl PageControl1;
        public TTabSheet TabSheet1;
        public TButtonPen BPen;
        public TTabSheet TabSheet2;
        public TCheckBox CBZ;
        public TCheckBox CBSnap;
        public TComboFlat CBSnapStyle;
        public TLabel Label5;
        public TComboFlat CBStyle;
        public TTabSheet TabSheet3;
        public TCheckBox CBFollow;
        public TLabel Label3;
        public TEdit EPixels;
        public TUpDown UDClick;
        public TLabel Label4;
        public TLabel Label2;
        public TEdit Edit1;
        public TUpDown UDHorizSize;
        public TLabel Label7;
        public TEdit Edit2;
        public TUpDown UDVertSize;
        public TLabel Label9;
        public TLabel Label10;
        public TEdit EScope;
        public TUpDown UDScope;
        public TLabel Label6;
        public TComboFlat CBScopeStyle;
        
        public void FormShow(object Sender)
        {
            base.FormShow(Sender);
            CursorTool = base.Tag as TCursorTool;
            if (CursorTool != null)
            {
                TCursorTool tmpWith1 = CursorTool;
                // Enum ordinals are used as combo indexes here and in the change handlers, so the
                // combo items must keep the enum order.
                CBStyle.ItemIndex = (byte)tmpWith1.Style;
                CBSnap.Checked = tmpWith1.Snap;
                CBSnapStyle.ItemIndex = (byte)tmpWith1.SnapStyle;
                CBZ.Checked = tmpWith1.UseSeriesZ;
                CBZ.Enabled = CBSnap.Enabled;
                CBFollow.Checked = tmpWith1.FollowMouse;
                BPen.LinkPen(tmpWith1.Pen);
                UDClick.Position = (short)tmpWith1.ClickTolerance;
                UDHorizSize.Position = (short)tmpWith1.HorizSize;
                UDVertSize.Position = (short)tmpWith1.VertSize;
                UDScope.Position = (short)tmpWith1.ScopeSize;
                CBScopeStyle.ItemIndex = (byte)tmpWith1.ScopeStyle;
                // Run after every control is filled, because enabling depends on the tool's
                // series, Snap and Style values just read.
                EnableSnap();
                EnableScope();
            }
        }
        
		public void CBSeriesChange(object Sender)
		{
			// The base writes the chosen series into Tool, which is the same Tag object as
			// CursorTool, so EnableSnap sees the new series.
			base.CBSeriesChange(Sender);
			EnableSnap();
			// The series-Z option is usable exactly when snapping is.
			CBZ.Enabled = CBSnap.Enabled;
		}
		
		public void CBStyleChange(object Sender)
		{
			CursorTool.Style = (TCursorToolStyle)((byte)CBStyle.ItemIndex);
			// Switching to either scope style replaces a zero horizontal or vertical size with 20,
			// set on the up-down controls so the form shows the new size.
			if (CursorTool.Style == TCursorToolStyle.cssScope ||
				CursorTool.Style == TCursorToolStyle.cssScopeOnly)
			{
				if (CursorTool.HorizSize == 0)
				{
					UDHorizSize.Position = 20;
				}
				if (CursorTool.VertSize == 0)
				{
					UDVertSize.Position = 20;
				}
			}
			// Scope size controls follow the style just chosen.
			EnableScope();
		}
		
        public void CBSnapClick(object Sender)
        {
            CursorTool.Snap = CBSnap.Checked;
            // The snap style combo is enabled only while Snap is checked, so it is refreshed after
            // every toggle.
            EnableSnap();
        }
        
        public void CBFollowClick(object Sender)
        {
            CursorTool.FollowMouse = CBFollow.Checked;
        }
        
        public void FormCreate(object Sender)
        {
            base.FormCreate(Sender);
            // Fills the client area of the host it is placed in.
            Align = TAlign.alClient;
        }
        
        public void CBZClick(object Sender)
        {
            CursorTool.UseSeriesZ = CBZ.Checked;
        }
        
        public void EPixelsChange(object Sender)
        {
            // The up-down edits can change before FormShow has read Tag, so these handlers skip
            // the write while CursorTool is null.
            if (CursorTool != null)
            {
                // The tolerance comes from the up-down position rather than from parsing the
                // edit's text.
                CursorTool.ClickTolerance = (int)UDClick.Position;
            }
        }
        
        public void CBSnapStyleChange(object Sender)
        {
            CursorTool.SnapStyle = (TSnapStyle)((byte)CBSnapStyle.ItemIndex);
        }
        
        public void Edit1Change(object Sender)
        {
            if (CursorTool != null)
            {
                CursorTool.HorizSize = (int)UDHorizSize.Position;
            }
        }
        
        public void Edit2Change(object Sender)
        {
            if (CursorTool != null)
            {
                CursorTool.VertSize = (int)UDVertSize.Position;
            }
        }
        
        public void EScopeChange(object Sender)
        {
            if (CursorTool != null)
            {
                CursorTool.ScopeSize = (int)UDScope.Position;
            }
        }
        
        public void CBScopeStyleChange(object Sender)
        {
            CursorTool.ScopeStyle = (TScopeCursorStyle)((byte)CBScopeStyle.ItemIndex);
        }
        
        /// <summary>
        /// Example: the tool has a series but Snap is false, so CBSnap is enabled and CBSnapStyle
        /// is disabled; with no series, both are disabled.
        /// </summary>
        internal void EnableSnap()
        {
            CBSnap.Enabled = CursorTool.Series != null;
            CBSnapStyle.Enabled = CBSnap.Enabled && CursorTool.Snap;
        }
        
        /// <summary>
        /// The scope size up-down and its edit are enabled only for cssScope and cssScopeOnly.
        /// </summary>
        internal void EnableScope()
        {
            UDScope.Enabled = CursorTool.Style == TCursorToolStyle.cssScope ||
                               CursorTool.Style == TCursorToolStyle.cssScopeOnly;
            EScope.Enabled = UDScope.Enabled;
        }
        
        public TCursorToolEditor(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
				
        [TIdentifier("CreateNew")]
        public TCursorToolEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [In] [DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
        {
        }
    }
}
