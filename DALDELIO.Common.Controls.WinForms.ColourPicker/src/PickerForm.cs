/*
 * Shows a small tool window with a grid of colour swatches, an optional "No Fill" button and a
 * button that opens the standard colour dialog, and reports the choice through chosenColor or
 * clickedTransparent. The grid is painted from Colours, and each drawn cell rectangle is stored in
 * rects so that clicks and cursor changes can map a point back to a colour. Mouse down, move and
 * up on the form and on each of its three child controls send screen coordinates to one shared
 * DragController, so the window can be dragged from any of these surfaces. Clicks are ignored
 * while a drag is moving. On load the form places itself at the mouse and collapses the No Fill
 * area when TransparentEnabled is false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DALDELIO.Common.Controls.WinForms.Common;
using DALDELIO.Common.Utils;

namespace DALDELIO.Common.Controls.WinForms.ColourPicker
{
    public partial class PickerForm : Form
    {

        /// <summary>
        /// Only seeds the colour dialog when More Colours is clicked; the grid does not use it.
        /// </summary>
        public Color InitialColour;

        public event Action<Color> chosenColor;
        public event Action clickedTransparent;

        /// <summary>
        /// Gap added to the transparent button's height when its area is collapsed on load.
        /// </summary>
        private const int VMARGIN = 2;
        /// <summary>
        /// Pixels between neighbouring cells and between the outer cells and the grid edge.
        /// </summary>
        public const float CELL_PADDING = 3;
        private bool closeOnDeactivate = true;

        public bool TransparentEnabled { get; set; }

        public string CustomColours
        {
            get { return string.Join(";", colorDialog.CustomColors); }
            set
            {
                try
                {
                    // Only a string containing a semicolon is applied, so a single value is
                    // ignored. "255;65280" becomes {255, 65280}. A null value or any part that
                    // fails int.Parse throws, the exception is swallowed, and the existing custom
                    // colours stay as they were.
                    if (value.Contains(';'))
                    {
                        colorDialog.CustomColors =
                            Array.ConvertAll(
                                value.Split(new[] { ';' }), s => int.Parse(s));
                    }
                }
                catch (Exception)
                {
                    // ignore, don't change anything anyway
                }
            }
        }

        /// <summary>
        /// This is a 2D set of colours to draw. First index is X,
        /// second is Y
        /// </summary>
        public Color[][] Colours = new Color[0][];

        /// <summary>
        /// Rebuilt on every grid paint, and hit-testing reads only this map, so clicks find nothing
        /// until the grid has been painted once.
        /// </summary>
        private readonly Dictionary<RectangleF, Color> rects =
            new Dictionary<RectangleF, Color>();
        private DragController dragController = new DragController();

        public PickerForm()
        {
            InitializeComponent();
        }

        private void buttonTransparent_Click(object sender, EventArgs e)
        {
            // A click that ends a drag-move must not also pick No Fill.
            if (dragController.IsMoving()) return;
            clickedTransparent();
        }

        private void buttonMore_Click(object sender, EventArgs e)
        {
            if (dragController.IsMoving()) return;
            // Showing the modal dialog deactivates this form, and PickerForm_Deactivate would
            // close it, so closing is turned off until the dialog returns.
            closeOnDeactivate = false;
            colorDialog.Color = InitialColour;
            var result = colorDialog.ShowDialog();
            closeOnDeactivate = true;
            if (result == DialogResult.OK)
                chosenColor(colorDialog.Color);
        }

        /// <summary>
        /// Splits the area into equal cells with padding between them and around the edge, yielding
        /// lazily, one column at a time. For example, width 166, 4 columns and padding 3 leave 166
        /// - 15 = 151 across, so each cell is 37.75 wide, and column 2 starts at 3 + 40.75 * 2 =
        /// 84.5. Zero rows or columns yield nothing.
        /// </summary>
        internal static IEnumerable<TResult> MakeGridRectangles<TResult>(int nRows, int nColumns, float width, float height, float padding, Func<RectangleF, Point, TResult> func)
        {
            var cellPaddingX = padding * (nColumns + 1);
            var cellPaddingY = padding * (nRows + 1);
            var cellWidth = (width - cellPaddingX) / nColumns;
            var cellHeight = (height - cellPaddingY) / nRows;

            for (var ix = 0; ix < nColumns; ix++)
            {
                for (var iy = 0; iy < nRows; iy++)
                {
                    var x = (cellWidth + padding) * ix;
                    var y = (cellHeight + padding) * iy;
                    yield return func(new RectangleF(padding + x, padding + y,
                            cellWidth, cellHeight), new Point(ix, iy));
                }
            }
        }

        /// <summary>
        /// Takes the row count from the first column, so Colours needs at least one column and all
        /// columns are assumed to be that length. The last row is outlined in gray rather than
        /// black.
        /// </summary>
        private void colourGrid_Paint(object sender, PaintEventArgs e)
        {
            var g = colourGrid.CreateGraphics();
            var nColumns = Colours.Length;
            var nRows = Colours[0].Length;
            rects.Clear();
            foreach (var item in MakeGridRectangles(
                nRows: nRows, nColumns: nColumns,
                width: colourGrid.Width, height: colourGrid.Height, padding: CELL_PADDING,
                    func: (rect, point) => new { Colour = Colours[point.X][point.Y], Rect = rect, IsCustom = point.Y == nRows - 1}))
            {
                g.FillRectangle(new SolidBrush(item.Colour), item.Rect);
                g.DrawRectangle(item.IsCustom ? Pens.Gray : Pens.Black, NoFloat(item.Rect));
                // Stores the float rectangle exactly as it was drawn, so hit-testing uses the
                // unrounded cell bounds.
                rects[item.Rect] = item.Colour;
            }
            g.Dispose();
        }
        /// <summary>
        /// Truncates toward zero. The outline can therefore sit up to a pixel inside the filled
        /// float rectangle.
        /// </summary>
        private static Rectangle NoFloat(RectangleF rf)
        {
            return new Rectangle((int) rf.X, (int) rf.Y, (int) rf.Width, (int) rf.Height);
        }
        private static Point NoFloat(PointF pf)
        {
            return new Point((int)pf.X, (int)pf.Y);
        }

        /// <summary>
        /// Returns the boxed Color of the first stored rectangle that contains the point, or null
        /// over padding or outside the grid.
        /// </summary>
        private object GetColourAt(PointF pf)
        {
            foreach (var item in rects)
            {
                if (item.Key.Contains(pf))
                {
                    return item.Value;
                }
            }
            return null;
        }

        private void colourGrid_MouseClick(object sender, MouseEventArgs e)
        {
            if (dragController.IsMoving()) return;
            var col = GetColourAt(new PointF(e.Location.X, e.Location.Y));
            if (col != null)
            {
                var c = (Color) col;
                chosenColor(c);
            }
        }

        private void colourGrid_MouseMove(object sender, MouseEventArgs args)
        {
            // Shows the hand cursor over a swatch. The move is also forwarded so that a drag
            // started on the grid keeps following the mouse.
            Cursor.Current = GetColourAt(new PointF(args.Location.X, args.Location.Y)) != null
                ? Cursors.Hand
                : Cursors.Default;
            UpdateDrag(colourGrid.PointToScreen(args.Location));
        }

        #region Form dragging

        /// <summary>
        /// All drag points are in screen coordinates, so positions from different controls and from
        /// the form itself can be compared.
        /// </summary>
        private void StartDrag(Point handlePoint)
        {
            dragController.GrabHandle((PointF)handlePoint, (PointF)Location);
        }
        private void StopDrag()
        {
            dragController.UngrabHandle();
        }
        private void UpdateDrag(Point handlePoint)
        {
            // The controller works out the new form location from the handle movement, and the
            // result is truncated to whole pixels.
            Location = NoFloat(dragController.MoveHandle((PointF)handlePoint, (PointF)Location));
        }
        #endregion

        #region Mouse events

        private void PickerForm_MouseDown(object sender, MouseEventArgs e)
        {
            StartDrag(PointToScreen(e.Location));
        }

        /// <summary>
        /// Leaving any surface ends the drag, in the same way as releasing the button.
        /// </summary>
        private void PickerForm_MouseLeave(object sender, EventArgs e)
        {
            StopDrag();
        }

        private void PickerForm_MouseMove(object sender, MouseEventArgs e)
        {
            UpdateDrag(PointToScreen(e.Location));
        }

        private void PickerForm_MouseUp(object sender, MouseEventArgs e)
        {
            StopDrag();
        }

        private void buttonTransparent_MouseDown(object sender, MouseEventArgs e)
        {
            StartDrag(buttonTransparent.PointToScreen(e.Location));
        }

        private void buttonTransparent_MouseLeave(object sender, EventArgs e)
        {
            StopDrag();
        }

        private void buttonTransparent_MouseMove(object sender, MouseEventArgs e)
        {
            UpdateDrag(buttonTransparent.PointToScreen(e.Location));
        }

        private void buttonTransparent_MouseUp(object sender, MouseEventArgs e)
        {
            StopDrag();
        }

        private void colourGrid_MouseDown(object sender, MouseEventArgs e)
        {
            StartDrag(colourGrid.PointToScreen(e.Location));
        }

        private void colourGrid_MouseLeave(object sender, EventArgs e)
        {
            StopDrag();
        }

        private void colourGrid_MouseUp(object sender, MouseEventArgs e)
        {
            StopDrag();
        }

        private void buttonMore_MouseDown(object sender, MouseEventArgs e)
        {
            StartDrag(buttonMore.PointToScreen(e.Location));
        }

        private void buttonMore_MouseLeave(object sender, EventArgs e)
        {
            StopDrag();
        }

        private void buttonMore_MouseUp(object sender, MouseEventArgs e)
        {
            StopDrag();
        }

        private void buttonMore_MouseMove(object sender, MouseEventArgs e)
        {
            UpdateDrag(buttonMore.PointToScreen(e.Location));
        }

        #endregion
        #region Paint events

        private void buttonTransparent_Paint(object sender, PaintEventArgs e)
        {
            // Keeps the button's visibility in step with TransparentEnabled, which may change
            // after construction.
            buttonTransparent.Visible = TransparentEnabled;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            buttonTransparent.Visible = TransparentEnabled;
            if (TransparentEnabled)
            {
                // draw diagonal lines through transparent button
                var graphics = e.Graphics;

                // Draws 9-pixel-spaced diagonals on the form, starting at x = 14 near the button's
                // left edge. With the designer width of 166, i runs from 0 to 17, giving 18 lines
                // whose top ends run from x = 14 to x = 167.
                for (int i = 0; i*9 < buttonTransparent.Width - 10; i++)
                {
                    var pen = new Pen(Color.FromArgb(200, 200, 200), 1);
                    var x1 = 14 + i*9;
                    var y1 = 4;

                    var x2 = 22 + i*9;
                    var y2 = buttonTransparent.Height - 1;
                    graphics.DrawLine(pen,
                        x1, y1,
                        x2, y2);
                }
            }
        }

        #endregion
        /// <summary>
        /// Moves a control up by delta pixels. A negative delta moves it down.
        /// </summary>
        private void ShiftControlUp(Control ctl, int delta)
        {
            var pt = ctl.Location;
            pt.Y -= delta;
            ctl.Location = pt;
        }
        private void PickerForm_Load(object sender, EventArgs e)
        {
            // position picker at top-left of the mouse cursor
            FormUtils.DisplayFormAtMousePosition(this);
            // With the designer sizes, delta = 23 + 2 = 25. The grid moves from y = 31 to 6, More
            // Colours moves from 164 to 139, and the form shrinks by 25.
            if (!TransparentEnabled)
            {
                // if transparent not enabled, hide its area
                var delta = buttonTransparent.Height + VMARGIN;
                ShiftControlUp(colourGrid, delta);
                ShiftControlUp(buttonMore, delta);
                Height -= delta;
            }
        }
        private void PickerForm_Deactivate(object sender, EventArgs e)
        {
            // Losing focus closes the picker unless the colour dialog opened from it is showing.
            if (closeOnDeactivate) Close();
        }
    }
}
