using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	/// <summary>
	/// Used to edit specifically the azimuth of a BreakoutVector
	/// </summary>
	public class BreakoutVectorEditAzimuthCommand : BreakoutEditAzmithCommandBase
	{
		private BreakoutVector breakoutVector;
		private double newAngleDegrees;
		private double previousAngleDegrees;

		/// <summary>
		/// Creates a BreakoutVectorEditAzimuthCommand
		/// </summary>
		/// <param name="breakout"></param>
		/// <param name="newAzimuthDegrees">The new Azimuth in Degrees</param>
		/// <param name="newAngleDegrees">The new Angle in Degrees</param>
		/// <param name="depth">The depth to display this editing at</param>
		public BreakoutVectorEditAzimuthCommand(BreakoutVector breakout, double newAzimuthDegrees, double newAngleDegrees, ImageAnalysis.Tools.DepthInformation depth) : 
			base(breakout, breakout.Vector.Azimuth.GetValue(BoreViewer.Degrees), newAzimuthDegrees, depth)
		{
			// The previous azimuth is captured by the base constructor and the previous angle
			// here, both before Execute runs, so Undo restores the values the vector had when the
			// command was created.
			this.breakoutVector = breakout;
			this.previousAngleDegrees = breakout.Vector.Angle.GetValue(BoreViewer.Degrees);
			this.newAngleDegrees = newAngleDegrees;
		}




		/// <summary>
		/// Execute the command. The <see cref="BreakoutVector"/> object is then moved
		/// </summary>
		public override void Execute()
		{
			// Azimuth and angle are written before base.Execute so anything the base does
			// afterwards sees the new vector.
			breakoutVector.Vector.Azimuth.Value = newAzimuthDegrees;
			breakoutVector.Vector.Angle.Value = newAngleDegrees;
			base.Execute();
		}

		/// <summary>
		/// Undo the command. The <see cref="BreakoutVector"/> object is then returned to the previous azimuth and angle.
		/// </summary>
		public override void Undo()
		{
			// The azimuth restored here is the one the base recorded when the command was built,
			// not the value at Execute time.
			breakoutVector.Vector.Azimuth.Value = previousAzimuthDegrees;
			breakoutVector.Vector.Angle.Value = previousAngleDegrees;
			base.Undo();
		}
	}

	/// <summary>
	/// Used to edit specifically the azimuth of a BreakoutAxis
	/// </summary>
	public class BreakoutAxisEditAzimuthCommand : BreakoutEditAzmithCommandBase
	{
		private BreakoutAxis breakoutAxis;
		private double newAngleDegrees;
		private double previousAngleDegrees;

		/// <summary>
		/// Creates a BreakoutAxisEditAzimuthCommand
		/// </summary>
		/// <param name="breakout"></param>
		/// <param name="newAzimuthDegrees">The new Azimuth in Degrees</param>
		/// <param name="newAngleDegrees">The new Angle in Degrees</param>
		/// <param name="depth">The depth to display this editing at</param>
		public BreakoutAxisEditAzimuthCommand(BreakoutAxis breakout, double newAzimuthDegrees, double newAngleDegrees, ImageAnalysis.Tools.DepthInformation depth) : 
			base(breakout, breakout.Axis.Azimuth.GetValue(BoreViewer.Degrees), newAzimuthDegrees, depth)
		{
			// The previous angle is read from the axis while the command is built, so it must be
			// created before the axis is moved.
			this.breakoutAxis = breakout;
			this.previousAngleDegrees = breakout.Axis.Angle.GetValue(BoreViewer.Degrees);
			this.newAngleDegrees = newAngleDegrees;
		}



		/// <summary>
		/// Execute the command. The <see cref="BreakoutAxis"/> object is then moved
		/// </summary>
		public override void Execute()
		{
			// Both components are written before base.Execute, so the base step runs against the
			// moved axis.
			breakoutAxis.Axis.Azimuth.Value = newAzimuthDegrees;
			breakoutAxis.Axis.Angle.Value = newAngleDegrees;
			base.Execute();
		}

		/// <summary>
		/// Undo the command. The <see cref="BreakoutAxis"/> object is then returned to the previous azimuth and angle.
		/// </summary>
		public override void Undo()
		{
			breakoutAxis.Axis.Azimuth.Value = previousAzimuthDegrees;
			breakoutAxis.Axis.Angle.Value = previousAngleDegrees;
			base.Undo();
		}
	}

	/// <summary>
	/// Command used to edit the Width of a BreakoutBase
	/// </summary>
	public class BreakoutEditWidthCommand : DataTypeCommandBase
	{
		double previousWidthDegrees;
		double newWidthDegrees;
		BreakoutBase breakout;

		/// <summary>
		/// Create a BreakoutEditWidthCommand
		/// </summary>
		/// <param name="breakout">The <see cref="BreakoutBase"/> object to edit</param>
		/// <param name="newWidthDegrees">The new width in degrees</param>
		public BreakoutEditWidthCommand(BreakoutBase breakout, double newWidthDegrees) : base(breakout)
		{
			this.breakout = breakout;
			// The old width is recorded in degrees when the command is built, and the descriptions
			// and Undo both rely on this one snapshot.
			this.previousWidthDegrees = breakout.Width.GetValue(BoreViewer.Degrees);
			this.newWidthDegrees = newWidthDegrees;
		}

		/// <summary>
		/// The description used when executing the command
		/// </summary>
		public override string ExecuteDescription
		{
			get
			{
				// The previous and new widths are formatted as Angle values, so the text follows
				// Angle's own formatting rather than the raw double.
				return "Change " + dataType.TypeAsString() + " width from " + new Angle(previousWidthDegrees).ToString() + " to " + new Angle(newWidthDegrees).ToString();
			}
		}

		/// <summary>
		/// The description used when undoing the command
		/// </summary>
		public override string UndoDescription
		{
			get
			{
				return "Revert " + dataType.TypeAsString() + " width from " + new Angle(newWidthDegrees).ToString() + " to " + new Angle(previousWidthDegrees).ToString();
			}
		}

		/// <summary>
		/// Execute the command
		/// </summary>
		public override void Execute()
		{
			// The width is written in degrees, which matches how the previous width was read.
			breakout.Width.Value = newWidthDegrees;
			base.Execute();
		}

		/// <summary>
		/// Undo the command of executing
		/// </summary>
		public override void Undo()
		{
			breakout.Width.Value = previousWidthDegrees;
			base.Execute();
		}
	}
}
