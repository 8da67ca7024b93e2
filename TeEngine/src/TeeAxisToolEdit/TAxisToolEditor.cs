/*
 * Edits a chart tool that is bound to one axis. FormShow reads the tool from Tag, fills the axis
 * combo from the tool's chart, links the pen button and selects the item that matches the tool's
 * current axis. CBAxisChange turns the chosen item back into an axis. Both directions use the same
 * mapping: items 0 to 3 are the left, right, top and bottom axes, and any later item points into
 * the chart's Axes list, shifted by DepthAxesOffset. FormCreate sets IncludeDepthAxes, and it must
 * run before FormShow.
 */
using System;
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
using TeeEdiAxis;
using TeeEdiAxis.Units;
using TeeProcs.Units;
using TeePenDlg;

namespace TeeAxisToolEdit
{
    [TUnitNameAttribute("TeeAxisToolEdit")]
    public partial class TAxisToolEditor : TForm
    {
        public TButtonPen BPen;
        public TComboFlat CBAxis;
        public TLabel Label1;
        public TPanel PanelTop;
        /// <summary>
        /// Passed to TeeAddAxes when the combo is filled, and read by DepthAxesOffset, so both must
        /// see the same value.
        /// </summary>
        protected internal bool IncludeDepthAxes;
        
        public void FormShow(object Sender)
        {
            // Tag carries the object being edited; if it is not an axis tool the cast gives null
            // and the else branch disables the controls.
            AxisTool = base.Tag as TTeeCustomToolAxis;
            if (AxisTool != null)
            {
                // The combo is filled before any ItemIndex is set, so the index chosen below
                // refers to items that already exist.
                TeeEdiAxis.Units.TeeEdiAxis.TeeAddAxes(
					AxisTool.ParentChart, CBAxis.Items, IncludeDepthAxes);
                TTeeCustomToolAxis tmpWith2 = AxisTool;
                BPen.Enabled = true;
                BPen.LinkPen(tmpWith2.Pen);
                // Without a chart there are no axes to pick, so the combo stays disabled and no
                // item is selected.
                CBAxis.Enabled = tmpWith2.ParentChart != null;
                if (tmpWith2.ParentChart != null)
                {
                	TCustomAxisPanel tmp1 = tmpWith2.ParentChart;
					TComboFlat tmp2 = CBAxis;
                    // The order left, right, top, bottom must match the cases in CBAxisChange, or
                    // a stored axis would show as a different one.
                    if (object.Equals(tmpWith2.Axis, tmp1.LeftAxis))
                    {
                        tmp2.ItemIndex = 0;
                    }
                    else if (object.Equals(tmpWith2.Axis, tmp1.RightAxis))
                    {
                        tmp2.ItemIndex = 1;
                    }
                    else if (object.Equals(tmpWith2.Axis, tmp1.TopAxis))
                    {
                        tmp2.ItemIndex = 2;
                    }
                    else if (object.Equals(tmpWith2.Axis, tmp1.BottomAxis))
                    {
                        tmp2.ItemIndex = 3;
                    }
                    else
                    {
                        // For any other axis the item is its Axes position minus the offset; with
                        // offset 2, an axis at Axes index 7 shows as item 5.
                        tmp2.ItemIndex = tmp1.Axes.IndexOf(tmpWith2.Axis) - 
										 DepthAxesOffset();
                    }
                }
                // The pen button is kept only when the tool's runtime type publishes a Pen
                // property.
                if (!TypInfo.IsPublishedProp(AxisTool, "Pen"))
                {
                    BPen.Hide();
                }
            }
            else
            {
                TeeProcs.Units.TeeProcs.EnableControls(false, new TControl[] { BPen, CBAxis });
            }
        }
        
        public void CBAxisChange(object Sender)
        {
            // Uses AxisTool without a null check, so it relies on FormShow having found a tool in
            // Tag.
            TTeeCustomToolAxis tmpWith1 = AxisTool;
            if (tmpWith1.ParentChart != null)
            {
                switch ( CBAxis.ItemIndex )
                {
                    // No selected item clears the tool's axis.
                    case -1:
                        tmpWith1.Axis = null;
						break;
                    case 0:
                        tmpWith1.Axis = tmpWith1.ParentChart.LeftAxis;
						break;
                    case 1:
                        tmpWith1.Axis = tmpWith1.ParentChart.RightAxis;
						break;
                    case 2:
                        tmpWith1.Axis = tmpWith1.ParentChart.TopAxis;
						break;
                    case 3:
                        tmpWith1.Axis = tmpWith1.ParentChart.BottomAxis;
						break;
                    // This is the inverse of FormShow: item 5 with offset 2 reads Axes[7].
                    default:
                        tmpWith1.Axis =
                            tmpWith1.ParentChart.Axes[CBAxis.ItemIndex + 
													  DepthAxesOffset()];
						break;
                }
            }
        }
        
        public void FormCreate(object Sender)
        {
            BorderStyle = TFormBorderStyle.bsDialog;
            // Left false here, so DepthAxesOffset returns 2 unless a derived editor changes the
            // field before FormShow.
            IncludeDepthAxes = false;
        }
        
        /// <summary>
        /// Gap between a combo item and its Axes index beyond the four standard axes: 0 when
        /// IncludeDepthAxes is true, else 2.
        /// </summary>
        internal int DepthAxesOffset()
        {
            int result;
            if (IncludeDepthAxes)
            {
                result = 0;
            }
            else
            {
                result = 2;
            }
            return result;
        }

        public TAxisToolEditor(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
				
        [TIdentifier("CreateNew")]
        public TAxisToolEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [In] [DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
        {
        }
    }
}
