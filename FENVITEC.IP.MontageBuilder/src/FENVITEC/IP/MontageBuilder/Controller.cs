using System;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.Utils;
using FENVITEC.IP.MontageModel;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.MontageBuilder;
using FENVITEC.IP.MontageBuilder.Units;
using FENVITEC.IP.MontageBuilder.UI;

namespace FENVITEC.IP.MontageBuilder
{
	public class TSelectionZoomTool : BaseTool
	{
		Point downPt;

		public override  void MouseMove(MouseEventArgs e)
		{
			// if the left button is pressed
			if (Control.MouseButtons == MouseButtons.Left)
			{
				Rectangle rect;
				// erase old rectangle
				if (lastMousePos != Point.Empty)
				{
					rect = new Rectangle(DrawingWorkSpace().PointToScreen(downPt), new Size(lastMousePos.X - downPt.X, lastMousePos.Y - downPt.Y));
					ControlPaint.DrawReversibleFrame(rect, Color.Red, FrameStyle.Dashed);
				}
				// save actual point
				lastMousePos = new Point(e.X, e.Y);
				// draw new rectangle
				rect = new Rectangle(DrawingWorkSpace().PointToScreen(downPt), new Size(lastMousePos.X - downPt.X, lastMousePos.Y - downPt.Y));
				ControlPaint.DrawReversibleFrame(rect, Color.Red, FrameStyle.Dashed);
			}
		}

		public override  void MouseUp(MouseEventArgs e)
		{
			// if some rectangle was drawned
			if (downPt != Point.Empty && lastMousePos != Point.Empty)
			{
				Rectangle rect = new Rectangle(DrawingWorkSpace().PointToScreen(downPt), new Size(lastMousePos.X - downPt.X, lastMousePos.Y - downPt.Y));
				rect = TRectangleUtils.PositiveRectangle(rect);
				// erase reversible rectangle
				
				ControlPaint.DrawReversibleFrame(rect, Color.Red, FrameStyle.Dashed);
				// Zoom to selected rectangle
				DrawingWorkSpace().ZoomTo(TRectangleUtils.PositiveRectangle(new Rectangle(downPt, new Size(lastMousePos.X - downPt.X, lastMousePos.Y - downPt.Y))));
			}
			// reset all rectangle actions
			lastMousePos = Point.Empty;
			downPt = Point.Empty;
		}

		public override  void MouseWheel(MouseEventArgs e)
		{
		}

		public override  void MouseDown(MouseEventArgs e)
		{
			lastMousePos = Point.Empty;
			downPt = new Point(e.X, e.Y);
		}

		static TSelectionZoomTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FENVITEC.IP.MontageBuilder.Units.Controller).TypeHandle);
		}


		public TSelectionZoomTool(TController env) : base(env)
		{
		}
	}

	public class TLineTool : BaseTool
	{
		protected TLine line;

		public override  void MouseMove(MouseEventArgs e)
		{
			// if there's line
			if (line != null)
			{
				// get start point of line in client coordinates
				Point startPoint = DrawingWorkSpace().SurfaceToClient(line.Points[0]);
				// erase last line
				if (lastMousePos != Point.Empty)
					DrawUtils.DrawReversibleLine(DrawingWorkSpace().Handle, startPoint, lastMousePos, Color.Gray);

				// save current mouse position
				lastMousePos = new Point(e.X, e.Y);
				// draw new line
				DrawUtils.DrawReversibleLine(DrawingWorkSpace().Handle, startPoint, lastMousePos, Color.Gray);
			}
		}

		public override  void MouseUp(MouseEventArgs e)
		{
			// get end point of line in surface coordinates
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			// if starting point and end point of line isn't identical
			if (pt != line.Points[0])
			{
				// set end point of line
				line.AddPoint(pt);
				line.IsSelected = true;
				// redraw
				DrawingWorkSpace().Invalidate();

				// change tool to selection tool
				Environment.SelectSelectionTool();
				// show line settings
				Environment.MainForm.settingsFrm.Shape = line;
			}
			else
				// undo command
				Environment.CommandManager.Undo();
			// reset line
			line = null;
			lastMousePos = Point.Empty;
		}

		public override  void MouseWheel(MouseEventArgs e)
		{
		}

		public override  void MouseDown(MouseEventArgs e)
		{
			// create new line
			line = new TLine();
			// set it by settings from settings window
			Environment.MainForm.settingsFrm.SetShapeFromControls(line);

			// Get point on surface coordinates
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			line.AddPoint(pt);
			// add sape to document
			TCommandBase command = new TAddShapesCommand(line, DrawingWorkSpace().DrawingSurface);
			Environment.CommandManager.ExecuteCommand(command);
			Environment.ClearSelectedShapes();
		}

		static TLineTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FENVITEC.IP.MontageBuilder.Units.Controller).TypeHandle);
		}


		public TLineTool(TController env) : base(env)
		{
		}
	}

	public class TRectangleTool : BaseTool
	{
		protected TRectangle rectangle;

		public override  void MouseMove(MouseEventArgs e)
		{
			// if there's rectangle
			if (rectangle != null)
			{
				// get point in client coordinates 
				Point pt = DrawingWorkSpace().SurfaceToClient(rectangle.Points[0]);
				// erase last rectangle
				if (lastMousePos != Point.Empty)
				{
					Rectangle lastRect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.Y - pt.Y);
					DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, lastRect, Color.Gray);
				}
				// save current mouse position
				lastMousePos = new Point(e.X, e.Y);
				// draw new rectangle
				Rectangle rect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.Y - pt.Y);
				DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, rect, Color.Gray);
			}
		}

		public override  void MouseUp(MouseEventArgs e)
		{
			// get point in surface coordinates 
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			// if not zero rectangle
			if (pt != rectangle.Points[0])
			{
				// get rectangle form shape
				RectangleF rect = rectangle.GetRectangle();
				// resize rectangle to mouse up coordinates
				rect.Width = pt.X - rect.X;
				rect.Height = pt.Y - rect.Y;
				// set positive rectangle (optional) and set it to shape
				rect = TRectangleUtils.PositiveRectangle(rect);
				rectangle.SetRectangle(rect);
				rectangle.IsSelected = true;
				// redraw
				DrawingWorkSpace().Invalidate();

				// change tool to selection tool
				Environment.SelectSelectionTool();
				// show shape settings
				Environment.MainForm.settingsFrm.Shape = rectangle;
			}
			// zero rectangle
			else
				// undo command
				Environment.CommandManager.Undo();
			// reset rectangle
			rectangle = null;
			lastMousePos = Point.Empty;
		}

		public override  void MouseWheel(MouseEventArgs e)
		{
		}

		public override  void MouseDown(MouseEventArgs e)
		{
			// create new rectangle
			rectangle = new TRectangle();
			// set rectangle by settings from settings window
			Environment.MainForm.settingsFrm.SetShapeFromControls(rectangle);

			// Get point on surface coordinates
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			// set rectangle resizing according to mouse move
			rectangle.SetRectangle(new RectangleF(pt, new SizeF(0f, 0f)));
			// add sape to document
			TCommandBase command = new TAddShapesCommand(rectangle, DrawingWorkSpace().DrawingSurface);
			Environment.CommandManager.ExecuteCommand(command);
			Environment.ClearSelectedShapes();
		}

		static TRectangleTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FENVITEC.IP.MontageBuilder.Units.Controller).TypeHandle);
		}


		public TRectangleTool(TController env) : base(env)
		{
		}
	}

	public class TSquareTool : BaseTool
	{
		protected TRectangle rectangle;

		public override  void MouseMove(MouseEventArgs e)
		{
			// if there's rectangle
			if (rectangle != null)
			{
				// get point in client coordinates 
				Point pt = DrawingWorkSpace().SurfaceToClient(rectangle.Points[0]);
				// erase last rectangle
				if (lastMousePos != Point.Empty)
				{
					Rectangle lastRect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.X - pt.X);
					DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, lastRect, Color.Gray);
				}
				// save current mouse position
				lastMousePos = new Point(e.X, e.Y);
				// draw new rectangle
				Rectangle rect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.X - pt.X);
				DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, rect, Color.Gray);
			}
		}

		public override  void MouseUp(MouseEventArgs e)
		{
			// get point in surface coordinates 
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			// if not zero rectangle
			if (pt != rectangle.Points[0])
			{
				// get rectangle form shape
				RectangleF rect = rectangle.GetRectangle();
				// resize rectangle to mouse up coordinates
				rect.Width = pt.X - rect.X;
				rect.Height = rect.Width;
				// set positive rectangle (optional) and set it to shape
				rect = TRectangleUtils.PositiveRectangle(rect);
				rectangle.SetRectangle(rect);
				rectangle.IsSelected = true;
				// redraw
				DrawingWorkSpace().Invalidate();

				// change tool to selection tool
				Environment.SelectSelectionTool();
				// show shape settings
				Environment.MainForm.settingsFrm.Shape = rectangle;
			}
			// zero rectangle
			else
				// undo command
				Environment.CommandManager.Undo();
			// reset rectangle
			rectangle = null;
			lastMousePos = Point.Empty;
		}

		public override  void MouseWheel(MouseEventArgs e)
		{
		}

		public override  void MouseDown(MouseEventArgs e)
		{
			// create new rectangle
			rectangle = new TRectangle();
			// set rectangle by settings from settings window
			Environment.MainForm.settingsFrm.SetShapeFromControls(rectangle);
			rectangle.AspectRatioLocked = true;

			// Get point on surface coordinates
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			// set rectangle resizing according to mouse move
			rectangle.SetRectangle(new RectangleF(pt, new SizeF(0f, 0f)));
			// add sape to document
			TCommandBase command = new TAddShapesCommand(rectangle, DrawingWorkSpace().DrawingSurface);
			Environment.CommandManager.ExecuteCommand(command);
			Environment.ClearSelectedShapes();
		}

		static TSquareTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FENVITEC.IP.MontageBuilder.Units.Controller).TypeHandle);
		}


		public TSquareTool(TController env) : base(env)
		{
		}
	}

	public class TCircleTool : BaseTool
	{
		protected TEllipse ellipse;

		public override  void MouseMove(MouseEventArgs e)
		{
			// if there's rectangle
			if (ellipse != null)
			{
				// get point in client coordinates 
				Point pt = DrawingWorkSpace().SurfaceToClient(ellipse.Points[0]);
				// erase last rectangle
				if (lastMousePos != Point.Empty)
				{
					Rectangle lastRect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.X - pt.X);
					DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, lastRect, Color.Gray);
				}
				// save current mouse position
				lastMousePos = new Point(e.X, e.Y);
				// draw new rectangle
				Rectangle rect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.X - pt.X);
				DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, rect, Color.Gray);
			}
		}

		public override  void MouseUp(MouseEventArgs e)
		{
			// get point in surface coordinates 
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			// if not zero rectangle
			if (pt != ellipse.Points[0])
			{
				// get rectangle form shape
				RectangleF rect = ellipse.GetRectangle();
				// resize rectangle to mouse up coordinates
				rect.Width = pt.X - rect.X;
				rect.Height = rect.Width;
				// set positive rectangle (optional) and set it to shape
				rect = TRectangleUtils.PositiveRectangle(rect);
				ellipse.SetRectangle(rect);
				ellipse.IsSelected = true;
				// redraw
				DrawingWorkSpace().Invalidate();

				// change tool to selection tool
				Environment.SelectSelectionTool();
				// show shape settings
				Environment.MainForm.settingsFrm.Shape = ellipse;
			}
			// zero rectangle
			else
				// undo command
				Environment.CommandManager.Undo();
			// reset rectangle
			ellipse = null;
			lastMousePos = Point.Empty;
		}

		public override  void MouseWheel(MouseEventArgs e)
		{
		}

		public override  void MouseDown(MouseEventArgs e)
		{
			// create new rectangle
			ellipse = new TEllipse();
			// set rectangle by settings from settings window
			Environment.MainForm.settingsFrm.SetShapeFromControls(ellipse);
			ellipse.AspectRatioLocked = true;

			// Get point on surface coordinates
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			// set rectangle resizing according to mouse move
			ellipse.SetRectangle(new RectangleF(pt, new SizeF(0f, 0f)));
			// add sape to document
			TCommandBase command = new TAddShapesCommand(ellipse, DrawingWorkSpace().DrawingSurface);
			Environment.CommandManager.ExecuteCommand(command);
			Environment.ClearSelectedShapes();
		}

		static TCircleTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FENVITEC.IP.MontageBuilder.Units.Controller).TypeHandle);
		}


		public TCircleTool(TController env) : base(env)
		{
		}
	}

	public class TEllipseTool : BaseTool
	{
		protected TEllipse ellipse;

		public override  void MouseMove(MouseEventArgs e)
		{
			// if there's rectangle
			if (ellipse != null)
			{
				// get point in client coordinates 
				Point pt = DrawingWorkSpace().SurfaceToClient(ellipse.Points[0]);
				// erase last rectangle
				if (lastMousePos != Point.Empty)
				{
					Rectangle lastRect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.Y - pt.Y);
					DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, lastRect, Color.Gray);
				}
				// save current mouse position
				lastMousePos = new Point(e.X, e.Y);
				// draw new rectangle
				Rectangle rect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.Y - pt.Y);
				DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, rect, Color.Gray);
			}
		}

		public override  void MouseUp(MouseEventArgs e)
		{
			// get point in surface coordinates 
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			// if not zero rectangle
			if (pt != ellipse.Points[0])
			{
				// get rectangle form shape
				RectangleF rect = ellipse.GetRectangle();
				// resize rectangle to mouse up coordinates
				rect.Width = pt.X - rect.X;
				rect.Height = pt.Y - rect.Y;
				// set positive rectangle (optional) and set it to shape
				rect = TRectangleUtils.PositiveRectangle(rect);
				ellipse.SetRectangle(rect);
				ellipse.IsSelected = true;
				// redraw
				DrawingWorkSpace().Invalidate();

				// change tool to selection tool
				Environment.SelectSelectionTool();
				// show shape settings
				Environment.MainForm.settingsFrm.Shape = ellipse;
			}
			// zero rectangle
			else
				// undo command
				Environment.CommandManager.Undo();
			// reset rectangle
			ellipse = null;
			lastMousePos = Point.Empty;
		}

		public override  void MouseWheel(MouseEventArgs e)
		{
		}

		public override  void MouseDown(MouseEventArgs e)
		{
			// create new rectangle
			ellipse = new TEllipse();
			// set rectangle by settings from settings window
			Environment.MainForm.settingsFrm.SetShapeFromControls(ellipse);

			// Get point on surface coordinates
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			// set rectangle resizing according to mouse move
			ellipse.SetRectangle(new RectangleF(pt, new SizeF(0f, 0f)));
			// add sape to document
			TCommandBase command = new TAddShapesCommand(ellipse, DrawingWorkSpace().DrawingSurface);
			Environment.CommandManager.ExecuteCommand(command);
			Environment.ClearSelectedShapes();
		}

		static TEllipseTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FENVITEC.IP.MontageBuilder.Units.Controller).TypeHandle);
		}


		public TEllipseTool(TController env) : base(env)
		{
		}
	}

	public class TTextBoxTool : BaseTool
	{
		protected TTextBox textbox;

		public override  void MouseMove(MouseEventArgs e)
		{
			// if there's textbox
			if (textbox != null)
			{
				// get point in client coordinates 
				Point pt = DrawingWorkSpace().SurfaceToClient(textbox.Points[0]);
				// erase last rectangle
				if (lastMousePos != Point.Empty)
				{
					Rectangle lastRect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.Y - pt.Y);
					DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, lastRect, Color.Gray);
				}
				// save current mouse position
				lastMousePos = new Point(e.X, e.Y);
				// draw new rectangle
				Rectangle rect = new Rectangle(pt.X, pt.Y, lastMousePos.X - pt.X, lastMousePos.Y - pt.Y);
				DrawUtils.DrawReversibleRect(DrawingWorkSpace().Handle, rect, Color.Gray);
			}
		}

		public override  void MouseUp(MouseEventArgs e)
		{
			// get point in surface coordinates 
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			// if not zero rectangle
			if (pt != textbox.Points[0])
			{
				// get rectangle form shape
				RectangleF rect = textbox.GetRectangle();
				// resize rectangle to mouse up coordinates
				rect.Width = pt.X - rect.X;
				rect.Height = pt.Y - rect.Y;
				// set positive rectangle (optional) and set it to shape
				rect = TRectangleUtils.PositiveRectangle(rect);
				textbox.SetRectangle(rect);
				textbox.IsSelected = true;
				// redraw
				DrawingWorkSpace().Invalidate();
				// change tool to selection tool
				Environment.SelectSelectionTool();
				// show settings textbox settings form
				Environment.MainForm.textBoxSettingFrm.TextBox = textbox;

				Environment.MainForm.settingsFrm.Shape = textbox;

				Environment.MainForm.textBoxSettingFrm.Show();
				Environment.MainForm.textBoxSettingFrm.Activate();
			}
			// zero rectangle
			else
				// undo command
				Environment.CommandManager.Undo();
			// reset rectangle
			textbox = null;
			lastMousePos = Point.Empty;
		}

		public override  void MouseWheel(MouseEventArgs e)
		{
		}

		public override  void MouseDown(MouseEventArgs e)
		{
			// create new rectangle
			textbox = new TTextBox();

			// Get point on surface coordinates
			PointF pt = DrawingWorkSpace().ClientToSurface(e.X, e.Y);
			// set rectangle resizing according to mouse move
			textbox.SetRectangle(new RectangleF(pt, new SizeF(0f, 0f)));
			// add sape to document
			TCommandBase command = new TAddShapesCommand(textbox, DrawingWorkSpace().DrawingSurface);
			Environment.CommandManager.ExecuteCommand(command);
			Environment.ClearSelectedShapes();
		}

		static TTextBoxTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FENVITEC.IP.MontageBuilder.Units.Controller).TypeHandle);
		}


		public TTextBoxTool(TController env) : base(env)
		{
		}
	}
}
