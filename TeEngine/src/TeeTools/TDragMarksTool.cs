/*
 * Lets the user drag series marks on a chart with the mouse. ChartMouseEvent routes each mouse
 * event: a press runs FindClickedMark to pick a mark, moves run DragMark, and a release ends the
 * drag. The instance fields ISeries, Index, IOldX and IOldY carry the grabbed mark between calls,
 * and Index == -1 means no mark is held. When no Series is assigned, every series of the parent
 * chart is searched, from the highest index down. The nested factory class tells the tool system
 * how to create, describe and edit this tool.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TeEngine;

namespace TeeTools
{
    [TUnitName("TeeTools")]
    public class TDragMarksTool : TTeeCustomToolSeries
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DragMarksToolInfo : ToolSeriesFactoryBase
        {
            /// <summary>
            /// Stores the shared factory instance in cni and forces TDragMarksTool's static
            /// constructor to run, which in turn runs the TeeTools unit's class constructor.
            /// </summary>
            static DragMarksToolInfo()
            {
                cni = new DragMarksToolInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TDragMarksTool).TypeHandle);
            }

            public DragMarksToolInfo()
            {
                FInstanceTypeHandle = typeof(TDragMarksTool).TypeHandle;
                // Links this factory under the parent factory held in the base tool's cdb field.
                FClassParent = TTeeCustomToolSeries.ToolSeriesFactoryBase.cdb;
            }

            protected internal override string GetEditorClass()
            {
                string result = "TDragMarksToolEditor";
                return result;
            }

            public override object CreateInstance(Component AOwner)
            {
                object result = new TDragMarksTool(AOwner);
                return result;
            }

            public override string Description()
            {
                string result = TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool;
                return result;
            }

            public override string LongDescription()
            {
                string result = TeeProCo.Units.TeeProCo.TeeMsg_DragMarksDesc;
                return result;
            }
        }

        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool Active
        {
            get
            {
                bool active = base.Active;
                return active;
            }
            set => base.Active = value;
        }

        [Browsable(true)]
        public new TChartSeries Series
        {
            get
            {
                TChartSeries series = base.Series;
                return series;
            }
            [param: In]
            set => base.Series = value;
        }

        public event TDragMarkEvent OnDraggedMark
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => set_OnDraggedMark(value);
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // A single handler is held: add replaces any earlier handler, and remove clears it
                // only when the exact same delegate is passed.
                if (get_OnDraggedMark() == value) set_OnDraggedMark(null);
            }
        }

        public event TDragMarkEvent OnDraggingMark
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => set_OnDraggingMark(value);
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Same single-handler rule as OnDraggedMark.
                if (get_OnDraggingMark() == value) set_OnDraggingMark(null);
            }
        }

        static TDragMarksTool()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
        }

        protected internal override void ChartMouseEvent(TChartMouseEvent AEvent, TMouseButton Button, TShiftState Shift, int X,
            int Y)
        {
            ToolPointC point;
            // Copies the coordinates into a local point because the helpers take it by ref.
            point.Y = Y;
            point.X = X;
            switch (AEvent)
            {
                case TChartMouseEvent.cmeDown:
                    // Sets ISeries, Index and the drag origin when a mark lies under the cursor;
                    // otherwise Index stays -1.
                    FindClickedMark(this, ref point);
                    if (Index != -1) ParentChart.CancelMouse = true;
                    break;
                case TChartMouseEvent.cmeMove:
                    // Either moves the held mark or, if none is held, only updates the hover
                    // cursor.
                    DragMark(this, ref point);
                    if (FOnDragging != null && Index != -1)
                        FOnDragging(this, Index, Button, Shift, point.X, point.Y);
                    break;
                case TChartMouseEvent.cmeUp:
                    if (FOnDragged != null && Index != -1)
                        FOnDragged(this, Index, Button, Shift, point.X, point.Y);
                    // Clears the grab so that later moves go back to hover checking.
                    Index = -1;
                    break;
            }
        }

        public TDragMarksTool(Component AOwner)
            : base(AOwner)
        {
            // Starts with no mark held.
            Index = -1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDragMarkEvent get_OnDraggedMark()
        {
            TDragMarkEvent fOnDragged = FOnDragged;
            return fOnDragged;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDraggedMark(TDragMarkEvent Value)
        {
            FOnDragged = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDragMarkEvent get_OnDraggingMark()
        {
            TDragMarkEvent fOnDragging = FOnDragging;
            return fOnDragging;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDraggingMark(TDragMarkEvent Value)
        {
            FOnDragging = Value;
        }

        private static void DragMark([In] TDragMarksTool Self, [In] ref ToolPointC a)
        {
            if (Self.Index == -1)
                CheckCursor(Self, ref a);
            else
            {
                // Positions is indexed by the mark's point index, so this finds the stored layout
                // of the grabbed mark. A null entry leaves the move with no effect and the drag
                // origin unchanged.
                TSeriesMarkPosition tSeriesMarkPosition = Self.ISeries.Marks.Positions[Self.Index];
                if (tSeriesMarkPosition != null)
                {
                    // The shift is measured from the last handled position, not from the press.
                    // For example, IOldX = 100 and a.X = 105 give num = 5, so LeftTop.X and
                    // ArrowTo.X each grow by 5 and IOldX becomes 105.
                    int num = a.X - Self.IOldX;
                    int num2 = a.Y - Self.IOldY;
                    // Flags the position as user-placed.
                    tSeriesMarkPosition.Custom = true;
                    // The ref locals change the TPoint fields in place, so the stored position is
                    // updated rather than a copy.
                    ref TPoint leftTop = ref tSeriesMarkPosition.LeftTop;
                    leftTop.X += num;
                    ref TPoint leftTop2 = ref tSeriesMarkPosition.LeftTop;
                    leftTop2.Y += num2;
                    ref TPoint arrowTo = ref tSeriesMarkPosition.ArrowTo;
                    arrowTo.X += num;
                    ref TPoint arrowTo2 = ref tSeriesMarkPosition.ArrowTo;
                    arrowTo2.Y += num2;
                    // Updates the origin after each step so the next move adds only its own delta.
                    Self.IOldX = a.X;
                    Self.IOldY = a.Y;
                    Self.ParentChart.CancelMouse = true;
                    Self.Repaint();
                }
            }
        }

        private static void CheckCursor([In] TDragMarksTool Self, [In] ref ToolPointC a)
        {
            bool flag = false;
            // Checks only the assigned series when one is set.
            if (Self.Series != null) flag = IsMarkClicked(ref a, Self.Series);
            else
            {
                TChartSeries tChartSeries;
                TCustomAxisPanel parentChart = Self.ParentChart;
                checked
                {
                    for (var num = parentChart.SeriesCount() - 1; num >= 0; num--)
                    {
                        tChartSeries = parentChart[num];
                        flag = IsMarkClicked(ref a, tChartSeries);
                        // Stops at the first series whose mark is under the point.
                        if (flag) break;
                    }
                }
            }

            if (flag)
            {
                ((TControl)Self.ParentChart).Cursor = (TCursor)(-21);
                Self.ParentChart.CancelMouse = true;
            }
        }

        private static bool IsMarkClicked([In] ref ToolPointC a, TChartSeries ASeries)
        {
            int num;
            // A hit needs the series to be active, its marks to be visible, and Marks.Clicked to
            // return a mark index rather than -1.
            if (!ASeries.Active || !ASeries.Marks.Visible || ASeries.Marks.Clicked(a.X, a.Y) == -1)
                num = 0;
            else
                num = 1;
            bool flag = num != 0;
            return flag;
        }

        private static void FindClickedMark([In] TDragMarksTool Self, [In] ref ToolPointC a)
        {
            // Uses the same search order as CheckCursor. The first series that reports a hit wins.
            if (Self.Series != null) SelectClickedMark(Self, ref a, Self.Series);
            else
            {
                TCustomAxisPanel parentChart = Self.ParentChart;
                checked
                {
                    for (var num = parentChart.SeriesCount() - 1; num >= 0; num--)
                        if (SelectClickedMark(Self, ref a, parentChart[num]) != -1)
                            break;
                }
            }

            // Records the press point as the origin for DragMark's deltas, but only when a mark
            // was actually selected.
            if (Self.Index != -1)
            {
                Self.IOldX = a.X;
                Self.IOldY = a.Y;
            }
        }

        private static int SelectClickedMark([In] TDragMarksTool Self, [In] ref ToolPointC a, TChartSeries ASeries)
        {
            int result = -1;
            // An inactive series is skipped and returns -1 without touching Self.
            if (ASeries.Active)
            {
                checked
                {
                    int num = ASeries.Marks.Clicked(a.X, a.Y);
                    if (num != -1)
                    {
                        // ISeries and Index are set together, so DragMark reads the position from
                        // the same series that matched.
                        Self.ISeries = ASeries;
                        Self.Index = num;
                    }

                    return num;
                }
            }

            return result;
        }
    }
}
