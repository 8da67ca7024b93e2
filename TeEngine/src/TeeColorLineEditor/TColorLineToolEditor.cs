/*
 * Extends the axis-tool editor with settings for a color line tool: the line's value, its drag
 * options, its drawing options and its style. FormCreate sets CreatingForm, and the end of
 * FormShow clears it, so the value and style change handlers ignore the events raised while
 * FormShow fills the controls. The checkbox handlers copy their state straight into the tool. The
 * value edit is enabled only while the style is clCustom.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using TeCanvas;
using TeeProcs;
using TeeTools;
using TeEngine;
using TeeAxisToolEdit;

namespace TeeColorLineEditor
{
    [TUnitNameAttribute("TeeColorLineEditor")]
    public partial class TColorLineToolEditor : TAxisToolEditor
    {
        public TPageControl PageControl1;
        public TTabSheet TabSheet1;
        public TLabel Label2;
        public TEdit EValue;
        public TTabSheet TabSheet2;
        public TCheckBox CBAllowDrag;
        public TCheckBox CBDragRepaint;
        public TCheckBox CBNoLimitDrag;
        public TCheckBox CBDrawBehind;
        public TCheckBox CBDraw3D;
        public TLabel Label3;
        public TComboFlat CBStyle;
        /// <summary>
        /// True from FormCreate until the end of FormShow; while it is set, EValueChange and
        /// CBStyleChange leave the tool alone.
        /// </summary>
        internal bool CreatingForm;
        
        public void EValueChange(object Sender)
        {
            if (!CreatingForm)
            {
                TColorLineTool tmpWith1 = ColorLineTool;
                // The tool's current value is the fallback, so text that does not parse, such as
                // "abc", leaves Value unchanged, while "12.5" sets 12.5.
                tmpWith1.Value = SysUtils.StrToFloatDef(EValue.Text, tmpWith1.Value);
            }
        }
        
        public void FormShow(object Sender)
        {
            // The base editor fills the axis combo and links the pen first, reading the same Tag.
            base.FormShow(Sender);
            ColorLineTool = base.Tag as TColorLineTool;
            if (ColorLineTool != null)
            {
                TColorLineTool tmpWith1 = ColorLineTool;
                EValue.Text = SysUtils.FloatToStr(tmpWith1.Value);
                CBAllowDrag.Checked = tmpWith1.AllowDrag;
                CBDragRepaint.Checked = tmpWith1.DragRepaint;
                CBNoLimitDrag.Checked = tmpWith1.NoLimitDrag;
                CBDraw3D.Checked = tmpWith1.Draw3D;
                CBDrawBehind.Checked = tmpWith1.DrawBehind;
                // The enum ordinal is used as the combo index, so the CBStyle items must follow
                // the TColorLineStyle order.
                CBStyle.ItemIndex = (byte)tmpWith1.Style;
                EValue.Enabled = tmpWith1.Style == TColorLineStyle.clCustom;
            }
            // Cleared even when no color line tool was found; from here on, edits are written to
            // the tool.
            CreatingForm = false;
        }
        
        /// <summary>
        /// There is no CreatingForm guard; the value written is the checkbox state, which FormShow
        /// copied from the tool.
        /// </summary>
        public void CBAllowDragClick(object Sender)
        {
            ColorLineTool.AllowDrag = CBAllowDrag.Checked;
        }
        
        public void CBDragRepaintClick(object Sender)
        {
            ColorLineTool.DragRepaint = CBDragRepaint.Checked;
        }
        
        public void CBNoLimitDragClick(object Sender)
        {
            ColorLineTool.NoLimitDrag = CBNoLimitDrag.Checked;
        }
        
        public void CBDrawBehindClick(object Sender)
        {
            ColorLineTool.DrawBehind = CBDrawBehind.Checked;
        }
        
        public void CBDraw3DClick(object Sender)
        {
            ColorLineTool.Draw3D = CBDraw3D.Checked;
        }
        
        public void CBStyleChange(object Sender)
        {
            if (!CreatingForm)
            {
                // The inverse of the cast in FormShow: the item index is taken as the enum
                // ordinal.
                ColorLineTool.Style = (TColorLineStyle)((byte)CBStyle.ItemIndex);
                // Only the custom style uses the typed value, so the edit is enabled for clCustom
                // alone.
                EValue.Enabled = ColorLineTool.Style == TColorLineStyle.clCustom;
            }
        }
        
        public void FormCreate(object Sender)
        {
            // Set before the base FormCreate runs, so the guard is in place before any control is
            // filled.
            CreatingForm = true;
            base.FormCreate(Sender);
        }
        
        public TColorLineToolEditor(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
				
        [TIdentifier("CreateNew")]
        public TColorLineToolEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [In] [DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
        {
        }
    }
}
