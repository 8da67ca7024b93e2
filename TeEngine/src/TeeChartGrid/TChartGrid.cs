/*
 * Exposes a chart-bound grid control by deriving from TCustomChartGrid and re-declaring its
 * members so that each one reads or writes straight through to the base class, with no state of
 * its own. Runtime-only grid position and size members carry Browsable(false). Layout, appearance,
 * chart binding and display switches carry Browsable(true), often with a DefaultValue for
 * designers and serializers. Handler accessors for the control events are marked Synchronized, so
 * each get or set holds the lock on the grid instance for its duration. A static constructor makes
 * the TeeChartGrid unit's class initializer run before any TChartGrid member is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Chart;
using TeEngine;

namespace TeeChartGrid
{
    /// <summary>
    /// The unit name given here is the same TeeChartGrid unit whose class initializer the static
    /// constructor forces to run.
    /// </summary>
    [TUnitNameAttribute("TeeChartGrid")]
    public class TChartGrid : TCustomChartGrid
    {
        /// <summary>
        /// The members from here through TopRow are hidden from property browsers by
        /// Browsable(false) because they describe live grid state, not design-time settings. Col
        /// and the other setters pass the value on unchanged, so any range check or clamping on an
        /// out-of-range index happens in the base setter or not at all.
        /// </summary>
        [Browsable(false)]
        public int Col
        {
            get
            {
                var Result = base.Col;

                return Result;
            }
            set
            {
                base.Col = value;
            }
        }

        /// <summary>
        /// Changing ColCount goes through the base setter, so whatever the base does to column
        /// widths or the selection when columns are added or removed also applies here.
        /// </summary>
        [Browsable(false)]
        public int ColCount
        {
            get
            {
                var Result = base.ColCount;

                return Result;
            }
            set
            {
                base.ColCount = value;
            }
        }

        /// <summary>
        /// IndexerName changes the indexer's metadata name from the default Item to ColWidths, so
        /// other .NET languages see a ColWidths property, while C# callers write grid[index]. The
        /// index is handed to the base get_ColWidths and set_ColWidths unchanged, so an index
        /// outside the column range is handled by the base.
        /// </summary>
        [IndexerName("ColWidths")]
        [Browsable(false)]
        public int this[int Index]
        {
            get
            {
                var Result = base.get_ColWidths(Index);

                return Result;
            }
            set
            {
                base.set_ColWidths(Index, value);
            }
        }

        /// <summary>
        /// Setting EditorMode forwards to the base, so opening or closing the in-place editor, and
        /// any commit of its text, are the base class's work.
        /// </summary>
        [Browsable(false)]
        public bool EditorMode
        {
            get
            {
                var Result = base.EditorMode;

                return Result;
            }
            set
            {
                base.EditorMode = value;
            }
        }

        /// <summary>
        /// GridHeight and GridWidth have getters only, because the base totals are derived from the
        /// row and column sizes and cannot be assigned directly.
        /// </summary>
        [Browsable(false)]
        public int GridHeight
        {
            get
            {
                var Result = base.GridHeight;

                return Result;
            }
        }

        [Browsable(false)]
        public int GridWidth
        {
            get
            {
                var Result = base.GridWidth;

                return Result;
            }
        }

        /// <summary>
        /// LeftCol and TopRow set the first scrollable column and row shown; writing them scrolls
        /// through the base setter.
        /// </summary>
        [Browsable(false)]
        public int LeftCol
        {
            get
            {
                var Result = base.LeftCol;

                return Result;
            }
            set
            {
                base.LeftCol = value;
            }
        }

        /// <summary>
        /// Selection is a TRect of cell coordinates, not pixels. Assigning it replaces the base
        /// selection in a single call, so each corner is not set separately.
        /// </summary>
        [Browsable(false)]
        public TRect Selection
        {
            get
            {
                var Result = base.Selection;

                return Result;
            }
            set
            {
                base.Selection = value;
            }
        }

        [Browsable(false)]
        public int Row
        {
            get
            {
                var Result = base.Row;

                return Result;
            }
            set
            {
                base.Row = value;
            }
        }

        /// <summary>
        /// RowCount, like ColCount, is forwarded without adjustment, so a caller that shrinks it
        /// below Row depends on the base to move the focused cell.
        /// </summary>
        [Browsable(false)]
        public int RowCount
        {
            get
            {
                var Result = base.RowCount;

                return Result;
            }
            set
            {
                base.RowCount = value;
            }
        }

        /// <summary>
        /// Row heights are exposed as a get/set method pair and not as a second indexer, because a
        /// C# type cannot declare two indexers that both take a single int, and ColWidths already
        /// uses that signature.
        /// </summary>
        public int get_RowHeights(int Index)
        {
            var Result = base.get_RowHeights(Index);

            return Result;
        }

        /// <summary>
        /// The height is written through the base set_RowHeights with the same index and value, so
        /// validation of both is left to the base.
        /// </summary>
        public void set_RowHeights(int Index, int Value)
        {
            base.set_RowHeights(Index, Value);
        }

        /// <summary>
        /// TopRow together with LeftCol fixes which cell is drawn at the top-left of the scrollable
        /// area.
        /// </summary>
        [Browsable(false)]
        public int TopRow
        {
            get
            {
                var Result = base.TopRow;

                return Result;
            }
            set
            {
                base.TopRow = value;
            }
        }

        /// <summary>
        /// The new modifier hides the inherited Align, so code that holds a TChartGrid reference
        /// binds to this declaration, while code typed as the base class still reaches the base
        /// member directly. Both paths end in the same base value.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new TAlign Align
        {
            get
            {
                var Result = base.Align;

                return Result;
            }
            set
            {
                base.Align = value;
            }
        }

        /// <summary>
        /// Anchors, BiDiMode, Color, Ctl3D, Enabled, Font, ShowHint and Visible use explicit get_,
        /// set_ and stored_ methods in place of C# properties. The stored_ method lets the base
        /// decide whether the current value is worth streaming.
        /// </summary>
        public TAnchors get_Anchors()
        {
            var Result = base.Anchors;

            return Result;
        }

        public void set_Anchors(TAnchors Value)
        {
            base.Anchors = Value;
        }

        /// <summary>
        /// Returns whatever the base reports for storing Anchors. Because of the new modifier, a
        /// call through a base-typed reference does not reach this method.
        /// </summary>
        public new bool stored_Anchors()
        {
            var Result = base.stored_Anchors();

            return Result;
        }

        /// <summary>
        /// The getter reads the base BiDiMode property, not a field of this class, so the value may
        /// come from the parent when ParentBiDiMode is set, if the base does that.
        /// </summary>
        public TBiDiMode get_BiDiMode()
        {
            var Result = base.BiDiMode;

            return Result;
        }

        public void set_BiDiMode(TBiDiMode Value)
        {
            base.BiDiMode = Value;
        }

        /// <summary>
        /// stored_BiDiMode forwards to the base. Any link between it and the ParentBiDiMode flag
        /// declared further down is kept in the base class.
        /// </summary>
        public new bool stored_BiDiMode()
        {
            var Result = base.stored_BiDiMode();

            return Result;
        }

        /// <summary>
        /// The declared default for BorderStyle is the short 1. A designer compares the live value
        /// with it when it decides whether to write the property.
        /// </summary>
        [DefaultValue((short)1)]
        [Browsable(true)]
        public TBorderStyle BorderStyle
        {
            get
            {
                var Result = base.BorderStyle;

                return Result;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        /// <summary>
        /// set_Color writes the base Color property. Whether a later ParentColor change overrides
        /// it is up to the base.
        /// </summary>
        public TColor get_Color()
        {
            var Result = base.Color;

            return Result;
        }

        public void set_Color(TColor Value)
        {
            base.Color = Value;
        }

        /// <summary>
        /// Storing of Color is decided by the base, which may tie it to ParentColor.
        /// </summary>
        public new bool stored_Color()
        {
            var Result = base.stored_Color();

            return Result;
        }

        /// <summary>
        /// Constraints has no DefaultValue, so a designer cannot judge it against a constant and
        /// relies on the object itself. The setter passes the reference to the base.
        /// </summary>
        [Browsable(true)]
        public new TSizeConstraints Constraints
        {
            get
            {
                var Result = base.Constraints;

                return Result;
            }
            set
            {
                base.Constraints = value;
            }
        }

        /// <summary>
        /// Ctl3D follows the same get, set and stored triple as Color, with its parent counterpart
        /// ParentCtl3D declared further down.
        /// </summary>
        public bool get_Ctl3D()
        {
            var Result = base.Ctl3D;

            return Result;
        }

        public void set_Ctl3D(bool Value)
        {
            base.Ctl3D = Value;
        }

        public new bool stored_Ctl3D()
        {
            var Result = base.stored_Ctl3D();

            return Result;
        }

        /// <summary>
        /// DefaultColWidth and DefaultRowHeight declare 64 and 16 as their designer defaults.
        /// Whether per-column or per-row sizes follow later changes to them is decided by the base.
        /// </summary>
        [DefaultValue(64)]
        [Browsable(true)]
        public int DefaultColWidth
        {
            get
            {
                var Result = base.DefaultColWidth;

                return Result;
            }
            set
            {
                base.DefaultColWidth = value;
            }
        }

        [DefaultValue(16)]
        [Browsable(true)]
        public int DefaultRowHeight
        {
            get
            {
                var Result = base.DefaultRowHeight;

                return Result;
            }
            set
            {
                base.DefaultRowHeight = value;
            }
        }

        /// <summary>
        /// DefaultDrawing and several flags below declare their default as the short value -1, not
        /// a bool literal.
        /// </summary>
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool DefaultDrawing
        {
            get
            {
                var Result = base.DefaultDrawing;

                return Result;
            }
            set
            {
                base.DefaultDrawing = value;
            }
        }

        /// <summary>
        /// DragMode, DragCursor and DragKind together set up drag-and-drop or docking for the grid.
        /// The handlers for those operations are exposed by the OnDrag, OnEndDrag, OnStartDrag,
        /// OnEndDock and OnStartDock accessor pairs below.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public TDragMode DragMode
        {
            get
            {
                var Result = base.DragMode;

                return Result;
            }
            set
            {
                base.DragMode = value;
            }
        }

        /// <summary>
        /// DragCursor declares the short value -12 as its default, passed unchanged to
        /// DefaultValue.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-12))]
        public TCursor DragCursor
        {
            get
            {
                var Result = base.DragCursor;

                return Result;
            }
            set
            {
                base.DragCursor = value;
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public TDragKind DragKind
        {
            get
            {
                var Result = base.DragKind;

                return Result;
            }
            set
            {
                base.DragKind = value;
            }
        }

        /// <summary>
        /// set_Enabled writes the base Enabled property, so disabling the grid behaves the same as
        /// disabling any base control.
        /// </summary>
        public bool get_Enabled()
        {
            var Result = base.Enabled;

            return Result;
        }

        public void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }

        public new bool stored_Enabled()
        {
            var Result = base.stored_Enabled();

            return Result;
        }

        /// <summary>
        /// FixedColor is the colour of the fixed rows and columns. Its default is given as the
        /// literal integer shown, without a named constant.
        /// </summary>
        [DefaultValue(-16777201)]
        [Browsable(true)]
        public TColor FixedColor
        {
            get
            {
                var Result = base.FixedColor;

                return Result;
            }
            set
            {
                base.FixedColor = value;
            }
        }

        /// <summary>
        /// set_Font hands the TFont reference to the base Font property. Whether the base copies it
        /// or keeps the reference is not decided here.
        /// </summary>
        public TFont get_Font()
        {
            var Result = base.Font;

            return Result;
        }

        public void set_Font(TFont Value)
        {
            base.Font = Value;
        }

        public new bool stored_Font()
        {
            var Result = base.stored_Font();

            return Result;
        }

        /// <summary>
        /// GridLineWidth is forwarded to the base, which uses it when it lays out and draws the
        /// cell separators.
        /// </summary>
        [DefaultValue(1)]
        [Browsable(true)]
        public int GridLineWidth
        {
            get
            {
                var Result = base.GridLineWidth;

                return Result;
            }
            set
            {
                base.GridLineWidth = value;
            }
        }

        /// <summary>
        /// Options is a TGridOptions set whose default is declared as the short value 31.
        /// </summary>
        [DefaultValue((short)31)]
        [Browsable(true)]
        public TGridOptions Options
        {
            get
            {
                var Result = base.Options;

                return Result;
            }
            set
            {
                base.Options = value;
            }
        }

        /// <summary>
        /// ParentBiDiMode, ParentColor, ParentCtl3D, ParentFont and ParentShowHint are the
        /// inherit-from-parent flags that pair with the matching get_, set_ and stored_ members in
        /// this class.
        /// </summary>
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool ParentBiDiMode
        {
            get
            {
                var Result = base.ParentBiDiMode;

                return Result;
            }
            set
            {
                base.ParentBiDiMode = value;
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool ParentColor
        {
            get
            {
                var Result = base.ParentColor;

                return Result;
            }
            set
            {
                base.ParentColor = value;
            }
        }

        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool ParentCtl3D
        {
            get
            {
                var Result = base.ParentCtl3D;

                return Result;
            }
            set
            {
                base.ParentCtl3D = value;
            }
        }

        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool ParentFont
        {
            get
            {
                var Result = base.ParentFont;

                return Result;
            }
            set
            {
                base.ParentFont = value;
            }
        }

        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool ParentShowHint
        {
            get
            {
                var Result = base.ParentShowHint;

                return Result;
            }
            set
            {
                base.ParentShowHint = value;
            }
        }

        /// <summary>
        /// PopupMenu hides the inherited member with new, as Align and Constraints do. It has no
        /// DefaultValue, so a designer stores it only when it is assigned.
        /// </summary>
        [Browsable(true)]
        public new TPopupMenu PopupMenu
        {
            get
            {
                var Result = base.PopupMenu;

                return Result;
            }
            set
            {
                base.PopupMenu = value;
            }
        }

        /// <summary>
        /// ScrollBars declares the short value 3 as its default TScrollStyle.
        /// </summary>
        [DefaultValue((short)3)]
        [Browsable(true)]
        public TScrollStyle ScrollBars
        {
            get
            {
                var Result = base.ScrollBars;

                return Result;
            }
            set
            {
                base.ScrollBars = value;
            }
        }

        /// <summary>
        /// ShowHint is paired with ParentShowHint above. stored_ShowHint asks the base whether the
        /// current value must be streamed.
        /// </summary>
        public bool get_ShowHint()
        {
            var Result = base.ShowHint;

            return Result;
        }

        public void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }

        public new bool stored_ShowHint()
        {
            var Result = base.stored_ShowHint();

            return Result;
        }

        /// <summary>
        /// TabOrder declares its default as the short value -1.
        /// </summary>
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public TTabOrder TabOrder
        {
            get
            {
                var Result = base.TabOrder;

                return Result;
            }
            set
            {
                base.TabOrder = value;
            }
        }

        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool TabStop
        {
            get
            {
                var Result = base.TabStop;

                return Result;
            }
            set
            {
                base.TabStop = value;
            }
        }

        /// <summary>
        /// set_Visible writes the base Visible property, so showing or hiding the grid follows base
        /// control behaviour.
        /// </summary>
        public bool get_Visible()
        {
            var Result = base.Visible;

            return Result;
        }

        public void set_Visible(bool Value)
        {
            base.Visible = Value;
        }

        public new bool stored_Visible()
        {
            var Result = base.stored_Visible();

            return Result;
        }

        /// <summary>
        /// The Synchronized option on an instance method makes the runtime hold a lock on this grid
        /// object while the method runs. A handler read here therefore cannot interleave with any
        /// other synchronized accessor on the same grid. Of the standard event members, only
        /// OnClick also has a stored_ method.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnClick()
        {
            var Result = base.OnClick;

            return Result;

        }

        /// <summary>
        /// The setter replaces the whole base OnClick handler with Value, which may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClick(TNotifyEvent Value)
        {
            base.OnClick = Value;
        }

        /// <summary>
        /// stored_OnClick forwards to the base and is synchronized like the accessors it belongs
        /// with, so it takes the same instance lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            var Result = base.stored_OnClick();

            return Result;
        }

        /// <summary>
        /// OnContextPopup has only a getter and a setter, with no stored_ method, unlike OnClick.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TContextPopupEvent get_OnContextPopup()
        {
            var Result = base.OnContextPopup;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnContextPopup(TContextPopupEvent Value)
        {
            base.OnContextPopup = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDblClick()
        {
            var Result = base.OnDblClick;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDblClick(TNotifyEvent Value)
        {
            base.OnDblClick = Value;
        }

        /// <summary>
        /// OnDragDrop and OnDragOver expose the drop-side handlers that go with the DragMode and
        /// DragKind settings above.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDragDropEvent get_OnDragDrop()
        {
            var Result = base.OnDragDrop;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDragDrop(TDragDropEvent Value)
        {
            base.OnDragDrop = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDragOverEvent get_OnDragOver()
        {
            var Result = base.OnDragOver;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDragOver(TDragOverEvent Value)
        {
            base.OnDragOver = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TEndDragEvent get_OnEndDrag()
        {
            var Result = base.OnEndDrag;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEndDrag(TEndDragEvent Value)
        {
            base.OnEndDrag = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TStartDragEvent get_OnStartDrag()
        {
            var Result = base.OnStartDrag;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnStartDrag(TStartDragEvent Value)
        {
            base.OnStartDrag = Value;
        }

        /// <summary>
        /// The end-of-dock handler uses the same TEndDragEvent type as OnEndDrag, so one handler
        /// method can be assigned to both.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TEndDragEvent get_OnEndDock()
        {
            var Result = base.OnEndDock;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEndDock(TEndDragEvent Value)
        {
            base.OnEndDock = Value;
        }

        /// <summary>
        /// OnEnter and OnExit pass the base focus handlers through under the instance lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnEnter()
        {
            var Result = base.OnEnter;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEnter(TNotifyEvent Value)
        {
            base.OnEnter = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnExit()
        {
            var Result = base.OnExit;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnExit(TNotifyEvent Value)
        {
            base.OnExit = Value;
        }

        /// <summary>
        /// OnKeyDown, OnKeyPress and OnKeyUp forward the keyboard handler slots. Whether the base
        /// passes keys to a cell editor opened through EditorMode is outside this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TKeyEvent get_OnKeyDown()
        {
            var Result = base.OnKeyDown;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnKeyDown(TKeyEvent Value)
        {
            base.OnKeyDown = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TKeyPressEvent get_OnKeyPress()
        {
            var Result = base.OnKeyPress;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnKeyPress(TKeyPressEvent Value)
        {
            base.OnKeyPress = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TKeyEvent get_OnKeyUp()
        {
            var Result = base.OnKeyUp;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnKeyUp(TKeyEvent Value)
        {
            base.OnKeyUp = Value;
        }

        /// <summary>
        /// The mouse handler pairs from here to OnMouseWheelUp each read or replace one base
        /// handler slot under the same lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TMouseEvent get_OnMouseDown()
        {
            var Result = base.OnMouseDown;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseDown(TMouseEvent Value)
        {
            base.OnMouseDown = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnMouseEnter()
        {
            var Result = base.OnMouseEnter;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseEnter(TNotifyEvent Value)
        {
            base.OnMouseEnter = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnMouseLeave()
        {
            var Result = base.OnMouseLeave;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseLeave(TNotifyEvent Value)
        {
            base.OnMouseLeave = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TMouseMoveEvent get_OnMouseMove()
        {
            var Result = base.OnMouseMove;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseMove(TMouseMoveEvent Value)
        {
            base.OnMouseMove = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TMouseEvent get_OnMouseUp()
        {
            var Result = base.OnMouseUp;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseUp(TMouseEvent Value)
        {
            base.OnMouseUp = Value;
        }

        /// <summary>
        /// Wheel handlers use TMouseWheelUpDownEvent for both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TMouseWheelUpDownEvent get_OnMouseWheelDown()
        {
            var Result = base.OnMouseWheelDown;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseWheelDown(TMouseWheelUpDownEvent Value)
        {
            base.OnMouseWheelDown = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TMouseWheelUpDownEvent get_OnMouseWheelUp()
        {
            var Result = base.OnMouseWheelUp;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseWheelUp(TMouseWheelUpDownEvent Value)
        {
            base.OnMouseWheelUp = Value;
        }

        /// <summary>
        /// OnStartDock is the last standard handler pair. The chart-specific members follow it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TStartDockEvent get_OnStartDock()
        {
            var Result = base.OnStartDock;

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnStartDock(TStartDockEvent Value)
        {
            base.OnStartDock = Value;
        }

        /// <summary>
        /// Chart is the chart component whose data the grid shows. Assigning it goes through the
        /// base, which decides how the grid contents follow the new chart.
        /// </summary>
        [Browsable(true)]
        public TCustomChart Chart
        {
            get
            {
                var Result = base.Chart;

                return Result;
            }
            set
            {
                base.Chart = value;
            }
        }

        /// <summary>
        /// Series is the chart series the grid is bound to. It is forwarded to the base with no
        /// check that it belongs to Chart.
        /// </summary>
        [Browsable(true)]
        public TChartSeries Series
        {
            get
            {
                var Result = base.Series;

                return Result;
            }
            set
            {
                base.Series = value;
            }
        }

        /// <summary>
        /// ShowColors declares the short value 0 as its default. Setting it goes through the base,
        /// which decides what changes on screen.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool ShowColors
        {
            get
            {
                var Result = base.ShowColors;

                return Result;
            }
            set
            {
                base.ShowColors = value;
            }
        }

        /// <summary>
        /// ShowLabels declares the short value -1 as its default, the same form used by the other
        /// bool flags.
        /// </summary>
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool ShowLabels
        {
            get
            {
                var Result = base.ShowLabels;

                return Result;
            }
            set
            {
                base.ShowLabels = value;
            }
        }

        /// <summary>
        /// ShowXValues is a TChartGridShow value that the base uses to decide whether the X-value
        /// column appears.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public TChartGridShow ShowXValues
        {
            get
            {
                var Result = base.ShowXValues;

                return Result;
            }
            set
            {
                base.ShowXValues = value;
            }
        }

        /// <summary>
        /// This method hides the base get_OnChangeColor with new and calls the base method, not a
        /// property, under the instance lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnChangeColor()
        {
            var Result = base.get_OnChangeColor();

            return Result;

        }

        /// <summary>
        /// set_OnChangeColor hands a single handler to the base setter, while the event below goes
        /// through += and -=. How a set interacts with added handlers is up to the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnChangeColor(TNotifyEvent Value)
        {
            base.set_OnChangeColor(Value);
        }

        /// <summary>
        /// The event accessors forward subscribe and unsubscribe to the base OnChangeColor event.
        /// Both are synchronized, so adding or removing a handler cannot overlap the get or set
        /// methods above on the same grid.
        /// </summary>
        public event TNotifyEvent OnChangeColor
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnChangeColor += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnChangeColor -= value;
            }
        }

        /// <summary>
        /// OnEditingCell follows the same scheme as OnChangeColor: hiding get and set methods plus
        /// an event, all forwarding to the base and all holding the instance lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TEditingCellEvent get_OnEditingCell()
        {
            var Result = base.get_OnEditingCell();

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEditingCell(TEditingCellEvent Value)
        {
            base.set_OnEditingCell(Value);
        }

        /// <summary>
        /// Subscribing here adds to the base OnEditingCell event. The base alone decides when it
        /// fires and what the TEditingCellEvent arguments hold.
        /// </summary>
        public event TEditingCellEvent OnEditingCell
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnEditingCell += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnEditingCell -= value;
            }
        }

        /// <summary>
        /// OnSetEditText mirrors the two handlers above, with TSetEditEvent as its delegate type.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TSetEditEvent get_OnSetEditText()
        {
            var Result = base.get_OnSetEditText();

            return Result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnSetEditText(TSetEditEvent Value)
        {
            base.set_OnSetEditText(Value);
        }

        /// <summary>
        /// The add and remove accessors forward to the base OnSetEditText event under the same
        /// instance lock as the method pair.
        /// </summary>
        public event TSetEditEvent OnSetEditText
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnSetEditText += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnSetEditText -= value;
            }
        }

        /// <summary>
        /// Runs the class constructor of the TeeChartGrid unit type before any TChartGrid member is
        /// touched, so that unit's static setup happens first. The runtime runs a class constructor
        /// at most once, so this call does nothing if the unit was already initialized.
        /// </summary>
        static TChartGrid() { RuntimeHelpers.RunClassConstructor(typeof(TeeChartGrid.Units.TeeChartGrid).TypeHandle); }

        /// <summary>
        /// The owner is passed straight to the base constructor, and this class adds no setup of
        /// its own, so every default comes from TCustomChartGrid.
        /// </summary>
        public TChartGrid(Component AOwner)
            : base(AOwner)
        {

        }

    }
}
