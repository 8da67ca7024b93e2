namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using FENVITEC.IP.ImageAnalysis.Data;
	using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
	using FENVITEC.IP.ImageAnalysis.Data.Measurements;
	using FENVITEC.IP.ImageAnalysis.Tools;
	using FENVITEC.IP.Units;
	using FENVITEC.IP.Measurements;
	using FENVITEC.IP.Charting.Helpers;

	/// <summary>
	/// Add new pick base class - a generic class to add, draw, hover test and resize new pick.
	/// </summary>
	public abstract class AddVectorTypePickBase : CrossSectionPickBase
	{
		/// <summary>
		/// Pick stage sequence - none, etc.
		/// </summary>
		protected enum PickStage {None, PickAngle, PickAngle2, PickWidth, Finished}
		/// <summary>
		/// The new pick's mid-point style - vectors or circular mid-points etc.
		/// </summary>
		protected VectorMidEndStyle newPickEndStyle;


		#region Properties.
		/// <summary>
		/// The current pick's angle - new pick angle or it could be an edit of existing pick.
		/// </summary>
		protected double pickedAngleDegrees;
		/// <summary>
		/// Second angle - used when adding bedding or fracture vectors.
		/// </summary>
		protected double pickedAngle2Degrees;
		/// <summary>
		/// The pick width angle in degrees.
		/// </summary>
		protected double pickedWidthDegrees;
		/// <summary>
		/// Current pick stage - angle selection, resizing, etc.
		/// </summary>
		protected PickStage stage;
		#endregion

		/// <summary>
		/// Constructor for super type add new Pick strategy class.
		/// </summary>
		/// <param name="boreViewer">Parent borehole viewer</param>
		public AddVectorTypePickBase( BoreViewer boreViewer ) : base( boreViewer )
		{
		}

		/// <summary>
		/// Finds the nearest depth - the depth at the centre of the image.
		/// </summary>
		/// <returns></returns>
		protected override DepthInformation FindNearestDepth()
		{
			// The centre entry of the loaded depth list stands for the pick depth; five entries
			// give index 2. An empty list makes the indexer fail.
			int midIndex = boreViewer.LastDepthInformation.Count / 2;
			return boreViewer.LastDepthInformation[midIndex];
		}

		#region Methods

		/// <summary>
		/// Generic draw for new pick (any type).
		/// </summary>
		/// <param name="canvas"></param>
		public override void Draw(Graphics canvas)
		{
			
			// Stages are compared with > below, so the enum order None, PickAngle, PickAngle2,
			// PickWidth, Finished must be kept.
			if (stage == PickStage.PickAngle)
			{
				//arrow
				DrawVectorMidpointLine(canvas, pickedAngleDegrees, DashStyle.Dash, newPickEndStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);
			}
			else if (stage == PickStage.PickAngle2)
			{
				DrawVectorMidpointLine(canvas, pickedAngle2Degrees, DashStyle.Dash, newPickEndStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);
			}
			else if (stage > PickStage.PickAngle2)
			{
				DrawVector(canvas, pickedWidthDegrees, pickedAngleDegrees, newPickEndStyle);
			}
		}

		/// <summary>
		/// Detects whether or not the mouse is hovering over an object on the borehole viewer.
		/// </summary>
		/// <returns>true iff dragging</returns>
		public override bool IsMouseOverHandles()
		{
			// Only the angle and width stages count as dragging.
			return stage == PickStage.PickAngle || stage == PickStage.PickWidth;
		}

		/// <summary>
		/// Get the cursor that should be displayed for the current mouse cursor position;
		/// </summary>
		/// <returns>relevant cursor type</returns>
		public override Cursor GetCurrentCursorForPosition()
		{
			if (stage == PickStage.PickWidth)
				return Cursors.Hand;
			else if (stage == PickStage.PickAngle)
				return Cursors.SizeAll;
			else
				return Cursors.Arrow;
		}

		/// <summary>
		/// Mouse down event on borehole viewer.
		/// </summary>
		public override void MouseDown()
		{
			// The first press only arms angle picking; the angle itself is read on the next press,
			// move or release.
			if (stage == PickStage.None)
			{
				stage = PickStage.PickAngle;
			}
			else if (stage == PickStage.PickAngle)
			{
				pickedAngleDegrees = boreViewer.CursorPositionAngle;
				boreViewer.Refresh();
			}
			else if (stage == PickStage.PickAngle2)
			{
				pickedAngle2Degrees = boreViewer.CursorPositionAngle;
				boreViewer.Refresh();
			}
			else if (stage == PickStage.PickWidth)
			{
				// The cursor gives half the width, measured from the mid angle, so it is doubled;
				// a cursor 25 degrees away gives 50.
				pickedWidthDegrees = Angle.CalculateDistanceBetweenAnglesInDegrees(pickedAngleDegrees, boreViewer.CursorPositionAngle) * 2;
					boreViewer.Refresh();
			}
		}

		/// <summary>
		/// Mouse up event on borehole viewer.
		/// </summary>
		public override void MouseUp()
		{
			// Mouse up first records the current cursor for the active stage, then moves to the
			// next stage.
			MouseDown();

			if (stage == PickStage.PickAngle)
			{
					if (boreViewer.CurrentPickToolType == PickToolType.BreakoutAxis2 || boreViewer.CurrentPickToolType == PickToolType.BreakoutVector2)
					{
						stage = PickStage.PickAngle2;
						// Calling MouseDown again records the cursor into the new stage straight
						// away, so the second angle or width starts at the release point.
						MouseDown();
					}
					else
					{
						stage = PickStage.PickWidth;
						MouseDown();
					}

			}
			else if (stage == PickStage.PickAngle2)
			{
				// For the two-angle tools the width is the gap between the two picked angles, and
				// the mid angle is half that gap past the start angle.
				pickedWidthDegrees = Angle.CalculateDistanceBetweenAnglesInDegrees(pickedAngleDegrees, pickedAngle2Degrees);
				var a = FindStartAngle();
				pickedAngleDegrees = a + (pickedWidthDegrees / 2);
				// The normalised result is discarded here, so pickedAngleDegrees can stay above
				// 360.
				Angle.NormaliseAngleInDegrees(pickedAngleDegrees);
				stage = PickStage.Finished;
				// Clearing the tool type ends picking, so later presses make no new pick.
				boreViewer.CurrentPickToolType = PickToolType.None;
				boreViewer.Refresh();
			}
			else if (stage == PickStage.PickWidth)
			{
				stage = PickStage.Finished;
				boreViewer.CurrentPickToolType = PickToolType.None;
			}
		}


		/// <summary>
		/// Orders the two angles, then picks the start edge. Angles more than 180 degrees apart span
		/// 0 degrees the short way, so they start from the higher angle; 10 and 350 start at 350, and
		/// half the 20 degree width gives a mid angle of 360.
		/// </summary>
		private double FindStartAngle()
		{
			double angle1, angle2;
			if (pickedAngleDegrees < pickedAngle2Degrees)
			{
				angle1 = pickedAngleDegrees;
				angle2 = pickedAngle2Degrees;
			}
			else
			{
				angle1 = pickedAngle2Degrees;
				angle2 = pickedAngleDegrees;
			}
			double startAngle;

			//find starting angle to be used in calculating midpoint.
			if (angle2 - angle1 > 180)
				startAngle = angle2;
			else
				startAngle = angle1;

			return startAngle;
		}


		/// <summary>
		/// Mouse move event on borehole viewer.
		/// </summary>
		public override void MouseMove()
		{
			// Moves only update an active stage; after Finished moves do nothing.
			if (stage == PickStage.PickAngle || stage == PickStage.PickAngle2 || stage == PickStage.PickWidth)
				MouseDown();
		}

		/// <summary>
		/// Restrains the picked angle - useful for bedding and fracture vectors - i.e. there is no 360 deg angle.
		/// By default, does nothing, just returns the angle as is.
		/// </summary>
		/// <param name="angle">Angle to be restrained.</param>
		/// <returns>Restrained angle value.</returns>
		protected virtual double RestrainPickedAngle(double angle)
		{
			// The default keeps the angle unchanged; subclasses may override.
			return angle;
		}
		#endregion
	}
}
