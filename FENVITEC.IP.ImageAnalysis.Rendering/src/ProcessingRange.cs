/*
 * Describes one depth span to render for a tool, optionally limited to one stage of it. The
 * constructor works out a vertical offset first, shifts the start and end depths by it, and then
 * computes overdraw from the shifted span, so these calls must stay in that order. Only a stage of
 * a pad-based tool whose stages are not aligned gets a non-zero offset, converted from inches into
 * the well's depth unit. Depth shifting stays required only if the overdraw helper asks for it and
 * shifting is not set to None.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Charting;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
	public class ProcessingRange : IProcessingRange
	{
		/// <summary>
		/// Source unit for stage vertical offsets, which are stored in inches.
		/// </summary>
		private static Unit inches = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches);

		private double verticalOffsetInWellUnits;

		public ProcessingRange(IWell well, Tool tool, Stage stage, double start, double end, ICurveDataIterator iterator, DepthHelper depthHelper, IndexHelper indexHelper, Unit wellUnit, RenderSettings renderSettings, double maximumAccelerometerShiftInWellUnits, DepthShiftTypes depthShifting)
		{
			Well = well;
			Tool = tool;
			Stage = stage;
			// Must run before the depths are set. For example, a 12-inch stage offset in a well
			// measured in feet adds 1.0, so a start of 1000 becomes 1001.
			InitialiseVerticalOffset();
			StartDepth = start + VerticalOffsetInWellUnits;
			EndDepth = end + VerticalOffsetInWellUnits;
			InitialiseOverdrawDetails(iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftInWellUnits, depthShifting);
		}

		public ProcessingRange(IWell well, Tool tool, double start, double end, ICurveDataIterator iterator, DepthHelper depthHelper, IndexHelper indexHelper, Unit wellUnit, RenderSettings renderSettings, double maximumAccelerometerShiftInWellUnits, DepthShiftTypes depthShifting)
			: this(well, tool, null, start, end, iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftInWellUnits, depthShifting)
		{
		}

		public double EndDepth { get; private set; }

		/// <summary>
		/// A range without a stage is never the reference, so the populator then falls back to the
		/// first range.
		/// </summary>
		public bool IsReference
		{
			get
			{
				if (Stage == null)
				{
					return false;
				}
				return Stage.IsReferenceStage;
			}
		}

		public IOverdrawDetails OverdrawDetails { get; private set; }

		public Stage Stage { get; private set; }

		public double StartDepth { get; private set; }

		public Tool Tool { get; private set; }

		public double VerticalOffsetInWellUnits
		{
			get { return verticalOffsetInWellUnits; }
		}

		public IWell Well { get; private set; }

		public override string ToString()
		{
			return string.Format("Start={0}, End={1}, Offset={2}, Reference={3}", StartDepth, EndDepth, VerticalOffsetInWellUnits, IsReference);
		}

		private void InitialiseOverdrawDetails(ICurveDataIterator iterator, DepthHelper depthHelper, IndexHelper indexHelper, Unit wellUnit, RenderSettings renderSettings, double maximumAccelerometerShiftInWellUnits, DepthShiftTypes depthShifting)
		{
			var overdrawHelper = new OverdrawHelper();
			OverdrawDetails = overdrawHelper.CalculateOverdraw(Tool, iterator, depthHelper, indexHelper, wellUnit, renderSettings, StartDepth, EndDepth, maximumAccelerometerShiftInWellUnits);
			// The overdraw helper's flag is kept only when a shifting type other than None is
			// selected.
			OverdrawDetails.DepthShiftingRequired = OverdrawDetails.DepthShiftingRequired && depthShifting != DepthShiftTypes.None;
		}

		private void InitialiseVerticalOffset()
		{
			if (Stage == null)
			{
				verticalOffsetInWellUnits = 0.0;
				return;
			}

			var padBasedTool = Tool as PadBasedTool;
			if (padBasedTool != null && !padBasedTool.StagesAligned)
			{
				var wellDepthUnit = UnitHelper.GetWellDepthUnit(Well);
				// If the well unit cannot be converted from inches, the offset falls through to 0.
				if (wellDepthUnit.CanConvert(inches))
				{
					var offset = new Scalar(inches, Stage.VerticalOffset);
					verticalOffsetInWellUnits = offset.GetValue(wellDepthUnit);
					return;
				}
			}
			verticalOffsetInWellUnits = 0.0;
		}
	}
}
