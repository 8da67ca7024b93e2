using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	/// <summary>
	/// Command used to edit an existing Hole object
	/// </summary>
	public abstract class HoleEditCommandBase : DataTypeCommandBase
	{
		/// <summary>
		/// The hole object associated with this command
		/// </summary>
		protected BreakoutVector hole;

		/// <summary>
		/// The new bearing of the centroid
		/// </summary>
		protected double newCentroidBearingDegrees;

		/// <summary>
		/// The new bearing of the first trace
		/// </summary>
		protected double newfirstTraceBearingDegrees;

		/// <summary>
		/// The previous bearing of the centroid
		/// </summary>
		protected double previousCentroidBearingDegrees;

		/// <summary>
		/// The previous bearing of the first trace
		/// </summary>
		protected double previousfirstTraceBearingDegrees;

		/// <summary>
		/// Create the command
		/// </summary>
		/// <param name="hole">The hole object to edit</param>
		/// <param name="newCentroidBearingDegrees">The new centroid bearing in degrees</param>
		/// <param name="newfirstTraceBearingDegrees">The new first trace bearing in degrees.</param>
		public HoleEditCommandBase(BreakoutVector hole, double newCentroidBearingDegrees, double newfirstTraceBearingDegrees) : base(hole)
		{
			// Only the previous centroid bearing is captured, so previousfirstTraceBearingDegrees
			// keeps its default of 0 unless a subclass sets it.
			this.hole = hole;
			this.newCentroidBearingDegrees = newCentroidBearingDegrees;
			this.newfirstTraceBearingDegrees = newfirstTraceBearingDegrees;
			this.previousCentroidBearingDegrees = hole.CentroidLocation.Bearing.GetValue(BoreViewer.Degrees);
		}

		/// <summary>
		/// Execute the command. Change the location of the centroid according to the passed in new angle
		/// </summary>
		public override void Execute()
		{
			// Execute and Undo change only the centroid bearing, while the first trace bearings
			// are used only in the width descriptions.
			hole.CentroidLocation.Bearing.Value = newCentroidBearingDegrees;
			base.Execute();
		}

		/// <summary>
		/// Undo the command. Change the location of the centroid according to the previously set centroid angle.
		/// </summary>
		public override void Undo()
		{
			hole.CentroidLocation.Bearing.Value = previousCentroidBearingDegrees;
			base.Execute();
		}
	}

	/// <summary>
	/// Command used to edit an existing Hole object
	/// </summary>
	public class HoleEditCentroidCommand : HoleEditCommandBase
	{
		/// <summary>
		/// Create the command
		/// </summary>
		/// <param name="hole">The hole object to edit</param>
		/// <param name="newCentroidBearingDegrees">The new centroid bearing in degrees</param>
		/// <param name="newfirstTraceBearingDegrees">The new first trace bearing in degrees.</param>
		public HoleEditCentroidCommand(BreakoutVector hole, double newCentroidBearingDegrees, double newfirstTraceBearingDegrees) : base(hole, newCentroidBearingDegrees, newfirstTraceBearingDegrees)
		{
		}

		/// <summary>
		/// The description used when executing the command
		/// </summary>
		public override string ExecuteDescription
		{
			get
			{
				return "Change " + dataType.TypeAsString() + " centroid " + new Measurements.Angle(previousCentroidBearingDegrees).ToString() + 
					" to " + new Measurements.Angle(newCentroidBearingDegrees).ToString();
			}
		}

		/// <summary>
		/// The description used when undoing the command
		/// </summary>
		public override string UndoDescription
		{
			get
			{
				return "Revert " + dataType.TypeAsString() + " centroid from " + new Measurements.Angle(newCentroidBearingDegrees).ToString() + 
					" to " + new Measurements.Angle(previousCentroidBearingDegrees).ToString();
			}
		}

	}

	/// <summary>
	/// Command used to edit an existing Hole object
	/// </summary>
	public class HoleEditWidthCommand : HoleEditCommandBase
	{
		/// <summary>
		/// Create the command
		/// </summary>
		/// <param name="hole">The hole object to edit</param>
		/// <param name="newCentroidBearingDegrees">The new centroid bearing in degrees</param>
		/// <param name="newfirstTraceBearingDegrees">The new first trace bearing in degrees.</param>
		public HoleEditWidthCommand(BreakoutVector hole, double newCentroidBearingDegrees, double newfirstTraceBearingDegrees) : base(hole, newCentroidBearingDegrees, newfirstTraceBearingDegrees)
		{
		}

		/// <summary>
		/// The description used when executing the command
		/// </summary>
		public override string ExecuteDescription
		{
			get
			{
				// The width text is derived from the first-trace and centroid bearings, so
				// previousfirstTraceBearingDegrees sets the "from" value.
				return "Change " + dataType.TypeAsString() + " width from " + CalculateWidth(previousfirstTraceBearingDegrees, previousCentroidBearingDegrees) + 
					" to " + CalculateWidth(newfirstTraceBearingDegrees, newCentroidBearingDegrees);
			}
		}

		/// <summary>
		/// The description used when undoing the command
		/// </summary>
		public override string UndoDescription
		{
			get
			{
				return "Revert " + dataType.TypeAsString() + " width from " + CalculateWidth(newfirstTraceBearingDegrees, newCentroidBearingDegrees) + 
					" to " + CalculateWidth(previousfirstTraceBearingDegrees, previousCentroidBearingDegrees);
			}
		}

		/// <summary>
		/// value1 is the first-trace bearing and value2 is the centroid bearing.
		/// </summary>
		private string CalculateWidth(double value1, double value2)
		{
			// The centroid lies halfway across the hole, so the width is twice the normalised
			// offset. For example, a first trace at 350 and a centroid at 10 give 20 after
			// normalisation and a width of 40.
			return new Measurements.Angle(Measurements.Angle.NormaliseAngleInDegrees(value2 - value1) * 2).ToString();
		}
	}
}
