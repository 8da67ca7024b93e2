using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;


namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	/// <summary>
	/// Command used to edit some aspect of a KeySeat.
	/// </summary>
	public abstract class KeySeatEditCommandBase : DataTypeCommandBase
	{
		/// <summary>
		/// The key seat to edit
		/// </summary>
		protected KeySeatType keySeat;

		/// <summary>
		/// The trace to edit
		/// </summary>
		protected Trace trace;

		/// <summary>
		/// The new position of the trace
		/// </summary>
		protected double newLeftPosition;

		/// <summary>
		/// The new angle of the trace
		/// </summary>
		protected double newAngle;

		/// <summary>
		/// The new width of the trace
		/// </summary>
		protected double newWidth;

		/// <summary>
		/// The previous position of the trace
		/// </summary>
		protected double previousLeftPosition;

		/// <summary>
		/// The previous width of the trace
		/// </summary>
		protected double previousWidth;

		/// <summary>
		/// The previous angle of the trace
		/// </summary>
		protected double previousAngle;

		/// <summary>
		/// Create the command
		/// </summary>
		/// <param name="keySeat">The key seat to edit</param>
		/// <param name="trace">The trace to edit</param>
		/// <param name="newLeftPosition">The new position of the trace</param>
		/// <param name="newAngle">The new angle of the trace</param>
		public KeySeatEditCommandBase(KeySeatType keySeat, Trace trace, double newLeftPosition, double newAngle, double newWidth)
			: base(keySeat)
		{
			this.keySeat = keySeat;
			this.trace = trace;
			this.newLeftPosition = newLeftPosition;
			// Points[0] holds the left position and dip angle, and Points[1]'s bearing is used as
			// the width, so the trace must have at least two points.
			this.previousLeftPosition = trace.Points[0].Bearing.GetValue(BoreViewer.Degrees);
			this.newWidth = newWidth;
			this.previousWidth = trace.Points[1].Bearing.GetValue(BoreViewer.Degrees);
			this.newAngle = newAngle;
			// All previous values are read when the command is built, so creating it after the
			// trace has been edited would make Undo restore the edited values.
			this.previousAngle = trace.Points[0].DipAngle.GetValue(BoreViewer.Degrees);
		}

		/// <summary>
		/// Execution of the command is allowed if the trace is contained in the key seat and Execution is allowed in the base class
		/// </summary>
		/// <returns><see langword="true"/> if it's allowed to be executed, otherwise <see langword="false"/></returns>
		public override bool ExecutionAllowed()
		{
			// The command is refused once the trace is no longer part of the key seat, which stops
			// edits to a trace that has been removed.
			return keySeat.Traces.Contains(trace) && base.ExecutionAllowed();
		}

		/// <summary>
		/// Execute the command. The trace then has the new values assigned to it.
		/// </summary>
		public override void Execute()
		{
			// All three values are written together whether the command edits position or width,
			// so each subclass passes the unchanged values through for the fields it does not
			// edit.
			this.trace.Points[0].Bearing.Value = newLeftPosition;
			this.trace.Points[0].DipAngle.Value = newAngle;
			this.trace.Points[1].Bearing.Value = newWidth;
			base.Execute();
		}

		/// <summary>
		/// Undo the command of execution. The trace then has the previous values assigned to it.
		/// </summary>
		public override void Undo()
		{
			// Undo restores all three values, which matches the three that Execute writes.
			this.trace.Points[0].Bearing.Value = previousLeftPosition;
			this.trace.Points[0].DipAngle.Value = previousAngle;
			this.trace.Points[1].Bearing.Value = previousWidth;
			base.Undo();
		}
	}

	/// <summary>
	/// Commanded used to edit a trace in a key seat
	/// </summary>
	public class KeySeatEditPositionCommand : KeySeatEditCommandBase
	{
		/// <summary>
		/// Create the command
		/// </summary>
		/// <param name="keySeat">The key seat containing the trace to edit</param>
		/// <param name="trace">The trace to edit</param>
		/// <param name="newPosition">The new position</param>
		/// <param name="newAngle">The new angle of the trace</param>
		public KeySeatEditPositionCommand(KeySeatType keySeat, Trace trace, double newPosition, double newAngle, double newWidth)
			: base(keySeat, trace, newPosition, newAngle, newWidth)
		{
		}

		/// <summary>
		/// The description used when executing the command
		/// </summary>
		public override string ExecuteDescription
		{
			get
			{
                // Only the position appears in the text, although the angle and width may also
                // change.
                return "Change " + dataType.TypeAsString() + " trace position from " + new Measurements.Angle(previousLeftPosition).ToString() + " to " + new Measurements.Angle(newLeftPosition).ToString();
			}
		}

		/// <summary>
		/// The description used when undoing the command
		/// </summary>
		public override string UndoDescription
		{
			get
			{
                return "Revert " + dataType.TypeAsString() + " trace position from " + new Measurements.Angle(newLeftPosition).ToString() + " to " + new Measurements.Angle(previousLeftPosition).ToString();
			}
		}

	}

	/// <summary>
	/// Commanded used to edit a trace in a key seat
	/// </summary>
	public class KeySeatEditWidthCommand : KeySeatEditCommandBase
	{
		/// <summary>
		/// Create the command
		/// </summary>
		/// <param name="keySeat">The key seat containing the trace to edit</param>
		/// <param name="trace">The trace to edit</param>
		/// <param name="newLeftPosition">The new position</param>
		/// <param name="newAngle">The new angle of the trace</param>
		public KeySeatEditWidthCommand(KeySeatType keySeat, Trace trace, double newLeftPosition, double newAngle, double newWidth)
			: base(keySeat, trace, newLeftPosition, newAngle, newWidth)
		{
		}

		/// <summary>
		/// The description used when executing the command
		/// </summary>
		public override string ExecuteDescription
		{
			get
			{
                // The width is reported from Points[1]'s bearing, which is shown as an Angle.
                return "Change " + dataType.TypeAsString() + " trace width from " + new Measurements.Angle(previousWidth).ToString() + " to " + new Measurements.Angle(newWidth).ToString();
			}
		}

		/// <summary>
		/// The description used when undoing the command
		/// </summary>
		public override string UndoDescription
		{
			get
			{
                return "Revert " + dataType.TypeAsString() + " trace width from " + new Measurements.Angle(newWidth).ToString() + " to " + new Measurements.Angle(previousWidth).ToString();
			}
		}

	}
}
