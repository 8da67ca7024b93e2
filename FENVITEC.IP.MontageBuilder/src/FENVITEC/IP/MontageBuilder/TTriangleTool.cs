/*
 * Lets the user draw a triangle by dragging. MouseDown makes a zero-size triangle at the pointer,
 * adds it through an undoable add-shapes command and clears the selection. MouseMove rubber-bands
 * its bounding box in gray. MouseUp sizes the triangle to the drag, selects it, hands it to the
 * settings form and switches to the selection tool, or undoes the add when the button comes up on
 * the press point.
 */
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.MontageModel;
using FENVITEC.IP.MontageBuilder.Units;

namespace FENVITEC.IP.MontageBuilder {
  /// <summary>
  /// Description of TTriangleTool.
  /// </summary>
  public class TTriangleTool : BaseTool {
    public TTriangleTool(TController env) : base(env) {
    }

    /// <summary>
    /// The triangle being drawn; null outside a drag, so MouseMove draws nothing while the button
    /// is up.
    /// </summary>
    protected TTriangle triangle;

    // Draws the triangle's bounding box while the mouse is dragged, like the rectangle tool.
    public override void MouseMove(MouseEventArgs e) {
      if (triangle != null) {
        Point pt = DrawingWorkSpace().SurfaceToClient(triangle.Points[0]);
        // Reversible drawing erases a box drawn twice, so the previous box is drawn again to clear
        // it. Example: press at (10,10), move to (30,40), then to (50,60): a 20x30 box is drawn,
        // redrawn to erase it, then a 40x50 box is drawn.
        if (lastMousePos != Point.Empty) {
          Rectangle lastRect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.Y - pt.Y);
          DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, lastRect, Color.Gray);
        }
        lastMousePos = new Point(e.X, e.Y);
        Rectangle rect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.Y - pt.Y);
        DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, rect, Color.Gray);
      }
    }

    public override void MouseUp(MouseEventArgs e) {
      PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
      if (pt != triangle.Points[0]) {
        RectangleF rect = triangle.GetRectangle();
        rect.Width = pt.X - rect.X;
        rect.Height = pt.Y - rect.Y;
        // A drag up or left of the start gives a negative width or height, which goes through
        // TRectangleUtils.PositiveRectangle before the triangle takes it.
        rect = TRectangleUtils.PositiveRectangle(rect);
        triangle.SetRectangle(rect);
        triangle.IsSelected = true;
        DrawingWorkSpace().Invalidate();
        Environment.SelectSelectionTool();
        Environment.MainForm.settingsFrm.Shape = triangle;
      }
      else
        // a triangle of no size is taken back
        Environment.CommandManager.Undo();
      // Reset so the next drag starts with no triangle and no earlier box to erase.
      triangle = null;
      lastMousePos = Point.Empty;
    }

    public override void MouseWheel(MouseEventArgs e) {
    }

    public override void MouseDown(MouseEventArgs e) {
      triangle = new TTriangle();
      // The new triangle takes its style from the settings form's controls.
      Environment.MainForm.settingsFrm.SetShapeFromControls(triangle);
      PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
      triangle.SetRectangle(new RectangleF(pt, new SizeF(0f, 0f)));
      TCommandBase command = new TAddShapesCommand(triangle, DrawingWorkSpace().DrawingSurface);
      Environment.CommandManager.ExecuteCommand(command);
      Environment.ClearSelectedShapes();
    }
  }
}
