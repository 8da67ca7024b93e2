using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using System;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
  /// <summary>
  /// This class is used to calculate the overdraw of the tool.  This is used when depth shifting has been enabled to guarantee that all samples are
  /// processed before they are drawn in the sample.  This class also takes into account the maximum amount of shift the accelerometer applies
  /// while calculating the overdraw.
  /// </summary>
  public class OverdrawHelper
  {
    //The overdraw factor is used to account for any possible inaccuracies that could be present during the conversion from inches to rows
    private const double overdrawFactor = 1.5;
    private readonly Unit inches = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch);

    /// <summary>
    /// This method calculates the overdraw required for the provided details using the provided tool and drawing information.  This method
    /// accounts for the maximum accelerometer shifting while calculating the overdraw in inches.
    /// </summary>
    /// <returns>The overdraw details</returns>
    public OverdrawDetails CalculateOverdraw(Tool tool, ICurveDataIterator iterator, DepthHelper depthHelper, IndexHelper indexHelper, Unit wellUnit, RenderSettings renderSettings, double topDepth, double bottomDepth, double maximumAccelerometerShiftInWellUnits)
    {
      // Every field stays at its default unless the two helper calls below set it, so both calls
      // must run before the details are returned.
      OverdrawDetails details = new OverdrawDetails();

      //Move the iterator into the center of the process range in order to guarantee that it covers the sample rows
      double middleDepth = depthHelper.IncreaseDepth(topDepth, (depthHelper.DecreaseDepth(bottomDepth, topDepth) / 2.0));
      // The tool is initialised from the middle of the range so the sample rows it reads lie
      // inside the range rather than at an edge.
      indexHelper.MoveIteratorToDepth(middleDepth);
      RenderInformation info = new RenderInformation();

      // InitialiseDepth fills info, and info.MaxDepthShift is read on the next call, so this call
      // has to come first.
      tool.InitialiseDepth(iterator, iterator.Depth, renderSettings, info, null);

      //Calculate the overdraw in well units in order to determine if the tool would shift
      this.CalculateOverdrawInWellUnits(details, info.MaxDepthShift, wellUnit, maximumAccelerometerShiftInWellUnits);

      //Convert to rows if the tool will shift
      this.ConvertOverdrawToRows(details, iterator, depthHelper, indexHelper, topDepth, bottomDepth);

      // OverdrawInRows is zero whenever DepthShiftingRequired is false.
      return details;
    }

    /// <summary>
    /// This method calculate an simplified overdraw that is usually greater than the actual overdraw.  This is faster than the original
    /// calculation as it doesn't require a call to the initialise depth method.  Also it doesn't take into account the maximum accelerometer
    /// shifting.  It uses pad button vertical offsets along with any defined swing arm offsets to determine the maximum
    /// inches that any sample would be shifted, from which the system will use the 1.5 overdraw factor to determine the actual amount of overdraw.
    /// </summary>
    /// <returns>The simplified overdraw details</returns>
    public OverdrawDetails CalculateSimplifiedOverdraw(Tool tool, ICurveDataIterator iterator, DepthHelper depthHelper, IndexHelper indexHelper, Unit wellUnit, double topDepth, double bottomDepth, bool includeSwingArmOffsets)
    {
      OverdrawDetails details = new OverdrawDetails();
      // Stays 0 for tools that are not pad based, which leads to zero overdraw and no depth
      // shifting.
      double largestOffset = 0;

      if (tool is FENVITEC.IP.ImageAnalysis.Tools.PadBased.PadBasedTool)
      {
        FENVITEC.IP.ImageAnalysis.Tools.PadBased.PadBasedTool padBasedTool = tool as FENVITEC.IP.ImageAnalysis.Tools.PadBased.PadBasedTool;
        foreach (FENVITEC.IP.ImageAnalysis.Tools.PadBased.Button button in padBasedTool.GetButtons(false))
        {
          // Only the size of the offset counts, because a button may shift a sample either up or
          // down by the same distance.
          double buttonOffset = button.GetTotalVerticalOffsetInches(false, includeSwingArmOffsets);
          if (Math.Abs(buttonOffset) > largestOffset)
          {
            largestOffset = Math.Abs(buttonOffset);
          }
        }
      }

      //Calculate the overdraw in well units in order to determine if the tool would shift
      this.CalculateOverdrawInWellUnits(details, largestOffset, wellUnit, 0);

      //Convert to rows if the tool will shift
      this.ConvertOverdrawToRows(details, iterator, depthHelper, indexHelper, topDepth, bottomDepth);

      return details;
    }

    /// <summary>
    /// This method calculates the overdraw in well units given the maximum radial shift of the tool, the wells unit type and the maximum
    /// accelerometer shift expected by the system.
    /// </summary>
    private void CalculateOverdrawInWellUnits(OverdrawDetails overdrawDetails, double maximumDepthShift, Unit wellUnit, double maximumAccelerometerShiftInWellUnits)
    {
      //If the well units can convert to inches then we have enough information to calculate the overdraw, if not depth shifting is disabled as it relies on inches to rows conversion
      if (wellUnit.CanConvert(inches))
      {
        //Create the measurement to convert to the well unit
        Scalar maximumDepthShiftInches = new Scalar(this.inches);
        maximumDepthShiftInches.Value = maximumDepthShift;

        // Example: a 2 inch shift in a well measured in feet is about 0.1667 ft; times 1.5 gives
        // 0.25 ft, and then the accelerometer shift is added on.
        overdrawDetails.OverdrawInWellUnits = (float)(maximumDepthShiftInches.GetValue(wellUnit) * overdrawFactor) + maximumAccelerometerShiftInWellUnits;
      }
      else
      {
        // A well unit that cannot be converted to inches turns depth shifting off, even when a
        // shift was measured.
        overdrawDetails.OverdrawInWellUnits = 0;
      }
      // A negative sum still counts as shifting, because the test is against zero and not greater
      // than zero.
      overdrawDetails.DepthShiftingRequired = (overdrawDetails.OverdrawInWellUnits != 0);
    }

    /// <summary>
    /// This method sets the iterator range to include the overdraw and converts the overdraw from well units to rows.
    /// </summary>
    private void ConvertOverdrawToRows(OverdrawDetails overdrawDetails, ICurveDataIterator iterator, DepthHelper depthHelper, IndexHelper indexHelper, double topDepth, double bottomDepth)
    {
      //Now that we have a maximum depth shift we need to calculate the overdraw in rows, this needs to be greater than or equal to the maximum shift in order to properly render the chart

      //Reset the depth helper prior to use
      depthHelper.Reset();

      //Set the range of the iterator to account for the additional overdraw
      iterator.SetRange(depthHelper.ConvertToMeasuredDepth(topDepth) - overdrawDetails.OverdrawInWellUnits, depthHelper.ConvertToMeasuredDepth(bottomDepth) + overdrawDetails.OverdrawInWellUnits);

      //Check if depth shifting will occur, if it doesnt we can guarantee an overdraw of 0 rows
      if (overdrawDetails.DepthShiftingRequired)
      {
        // Reset here so the value stays zero if a helper call below throws.
        overdrawDetails.OverdrawInRows = 0;

        //Move the top depth up by the overdraw calculated in well units
        double increasedTopDepth = depthHelper.DecreaseDepth(topDepth, overdrawDetails.OverdrawInWellUnits);

        //Calculate the Y locations in the bitmap of the original top depth and the increased top depth
        double increasedTopDepthYIndex = indexHelper.CalculateYPositionForDepth(increasedTopDepth);
        // The overdraw is measured at the top of the range, so a depth-to-row scale that changes
        // along the range gives a different row count than measuring at the bottom would.
        double topDepthYIndex = indexHelper.CalculateYPositionForDepth(topDepth);

        //The number of rows is the different between these two bitmap Y indexes
        overdrawDetails.OverdrawInRows = Convert.ToInt32(Math.Round(Math.Abs(increasedTopDepthYIndex - topDepthYIndex), System.MidpointRounding.AwayFromZero));
      }
      else
      {
        // The iterator range above is still widened by OverdrawInWellUnits, which is zero on this
        // path.
        overdrawDetails.OverdrawInRows = 0;
      }
    }
  }
}
