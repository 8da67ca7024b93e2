using FENVITEC.IP.Measurements;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Rendering.DataPoints;
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using FENVITEC.IP.API;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
  /// <summary>
  /// Renders pad-based tools. Each arm gets its own point stream, and a processing range is built
  /// per stage.
  /// </summary>
  public class PadBasedToolRenderer : ToolRenderer
  {
    private PadBasedTool padBasedTool;

    public PadBasedToolRenderer(PadBasedTool tool) : base(tool)
    {
      padBasedTool = tool;
    }

    public PadBasedToolRenderer(ITool tool) : base(tool)
    {
      // padBasedTool is null when the tool is not a PadBasedTool, and the members below then throw
      // when they use it.
      padBasedTool = tool as PadBasedTool;
    }

    protected PadBasedTool PadBasedTool
    {
      get { return padBasedTool; }
    }

    protected override ProcessingRanges GetStaticProcessingRanges(double maximumAccelerometerShiftINWellUnits)
    {
      ICurve referenceCurve = tool.GetReferenceCurve();
      ProcessingRanges ranges = new ProcessingRanges();

      //For the pad based tools we create a new processing range for each stage
      foreach (Stage stage in padBasedTool.Stages)
      {
        // Static ranges always cover the whole depth span of the reference curve, not just the
        // depths on screen.
        ranges.Add(new ProcessingRange(drawingSettings.Well, tool, stage, referenceCurve.TopDepth, referenceCurve.BottomDepth, iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftINWellUnits, drawingSettings.ToolSettings.DepthShifting));
      }
      return ranges;
    }

    protected override ProcessingRanges GetStaticHistogramProcessingRanges(double maximumAccelerometerShiftINWellUnits)
    {
      ICurve referenceCurve = tool.GetReferenceCurve();
      ProcessingRanges ranges = new ProcessingRanges();

      //For the pad based tools we can only create processing ranges for each stage if we are not using zones
      if (!tool.UseZones)
      {
        foreach (Stage stage in padBasedTool.Stages)
        {
          ranges.Add(new ProcessingRange(drawingSettings.Well, tool, stage, referenceCurve.TopDepth, referenceCurve.BottomDepth, iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftINWellUnits, drawingSettings.ToolSettings.DepthShifting));
        }
      }
      else
      {
        foreach (IZone zone in tool.ActiveZones)
        {
          foreach (Stage stage in padBasedTool.Stages)
          {
            // One range is made for every pair of zone and stage, so the count is zones times
            // stages.
            ranges.Add(new ProcessingRange(drawingSettings.Well, tool, stage, zone.TopDepth, zone.BottomDepth, iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftINWellUnits, drawingSettings.ToolSettings.DepthShifting));
          }
        }
      }
      
      return ranges;
    }

    protected override ProcessingRanges GetProcessingRanges(double maximumAccelerometerShiftInWellUnits)
    {
      ProcessingRanges ranges = new ProcessingRanges();

      //For the pad based tools we create a new processing range for each stage
      foreach (Stage stage in padBasedTool.Stages)
      {
        ranges.Add(new ProcessingRange(drawingSettings.Well, tool, stage, drawingSettings.TopDepth, drawingSettings.BottomDepth, iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftInWellUnits, drawingSettings.ToolSettings.DepthShifting));
      }

      return ranges;
    }

    protected override ProcessingRanges GetHistogramRanges(double maximumAccelerometerShiftInWellUnits)
    {
      ProcessingRanges ranges = new ProcessingRanges();

      //For the pad based tools we create a new processing range for each stage
      foreach (Stage stage in padBasedTool.Stages)
      {
        // Uses the histogram depths rather than the drawing depths.
        ranges.Add(new ProcessingRange(drawingSettings.Well, tool, stage, drawingSettings.TopHistogramDepth, drawingSettings.BottomHistogramDepth, iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftInWellUnits, drawingSettings.ToolSettings.DepthShifting));
      }

      return ranges;
    }

    protected override void ProcessRow(int yIndex)
    {
      if (!InitialiseProcessRow(yIndex))
        return;

      // The unit is inches; the value is overwritten for each pad before it is converted to well
      // units.
      Scalar maxAccelerometerScalar = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch));
      // armIndex goes up once per pad, not once per arm, so it works as a pad counter across all
      // arms.
      int armIndex = 0;
      foreach (Arm arm in padBasedTool.Arms)
      {
        PointRow row = null;
        // Arms from stages other than the current range get no row, but their pads still move
        // armIndex forward.
        if (arm.Stage == currentRange.Stage)
        {
          row = GetPointRowForY(GetPointStreamForArm(arm), yIndex);
        }

        //Process all the legacy pads
        foreach (DefinedPad pad in arm.Pads)
        {
          if (row != null)
          {
            //Check the pad is within the processing range, as we dont know the depth shifting at this point in time we need to increase the depth by the
            //maximum accelerometer shift as well as the maximum depth shift on the pad and then re-check to see if we safely within the range.  When not
            //depth shifting the accelerometer and pad shifts are taken out so this check doesnt occur.  This check doesnt have to be done when statics are
            //processed as it is guaranteed they will be under the row, even when depth shifting is enabled.
            bool sampleInRange = true;
            if (currentRange.OverdrawDetails.DepthShiftingRequired)
            {
              // The largest vertical button offset on the pad is used as a cautious bound on how
              // far any sample could shift.
              maxAccelerometerScalar.Value = pad.GetMaximumTotalButtonVerticalOffset(!padBasedTool.StagesAligned, renderSettings.IncludeSwingArmOffsets);

              double maximumAccelerometerDepthWithPadShifting = depthHelper.IncreaseDepth(currentDepth, maxAccelerometerScalar.GetValue(wellUnit));
              // The window is widened by one curve spacing at each end, so samples that shift to
              // just beyond the drawn depths are still kept.
              sampleInRange = (depthHelper.IsDepthAfter(maximumAccelerometerDepthWithPadShifting, depthHelper.DecreaseDepth(drawingSettings.TopDepth, tool.GetReferenceCurve().CurveSet.Spacing), true) &&
                              depthHelper.IsDepthBefore(maximumAccelerometerDepthWithPadShifting, depthHelper.IncreaseDepth(drawingSettings.BottomDepth, tool.GetReferenceCurve().CurveSet.Spacing), true));
            }

            if (sampleInRange && !pad.Ignore)
            {
              int sampleIndex = 0;

              //Loop through the buttons and process them
              if (settings.for3DDisplay)
              {
                // if we are rendering for 3D, process the buttons in the same order as the images which are created horizontally not vertically.
                foreach (Button button in pad.Buttons)
                {
                  //Dont process the hidden buttons as they are not part of the sample row 
                  if (button.Hidden)
                  {
                    // Hidden buttons still use up a sample index, so indices keep lining up with
                    // the sample information.
                    sampleIndex += 1;
                    continue;
                  }

                  bool sampleVisible = true;
                  if (currentRange.OverdrawDetails.DepthShiftingRequired)
                  {
                      //Retrieve the sample information and calculate whether the sample lies between the top depth and bottom depth after shifting, if it doesnt it wont be rendered 
                      SampleInformation sampleInformation = GetSampleInformation(yIndex, armIndex, sampleIndex);
                      // The row index is checked after shifting, offset by the overdraw rows,
                      // against the image height. Rows that land outside the image are skipped.
                      double depthShiftInRows = indexHelper.InchesToRows(currentDepth, sampleInformation.DepthOffset, wellUnit);
                      double indexAfterShifting = yIndex + depthShiftInRows;
                      sampleVisible = ((indexAfterShifting - currentRange.OverdrawDetails.OverdrawInRows >= 0) && (indexAfterShifting - currentRange.OverdrawDetails.OverdrawInRows < drawingSettings.ImageSize.Height));
                  }
                  if (sampleVisible && button.Source.Curve != null && this.iterator != null)
                  {
                    //Process the sample as it lies in the current bitmap row
                    ProcessSample(row, button.Source.Curve, button.SourceIndex, armIndex, sampleIndex, button.HorizontalOffset, null);
                  }
                  sampleIndex += 1;
                }
              }
              else
              {
                // render bitmaps for 2D, bitmap pixels for samples are set by button collections, need to process buttons in the same order as button collections.
                ICurve curve = null;
                double[] curveValues = null;
                foreach (ButtonCollection buttonCollection in pad.ButtonCollections)
                {
                  // The curve values are fetched only when the curve changes between collections,
                  // not once per collection.
                  if (buttonCollection.Buttons[0].Source.Curve != curve)
                  {
                    curve = buttonCollection.Buttons[0].Source.Curve;
                    // This line runs even when row is null; only the visibility test below decides
                    // whether the sample is drawn.
                    curveValues = this.iterator.XValuesByCurve[curve, this.iterator.ArrayIndex];
                  }

                  foreach (Button button in buttonCollection.Buttons)
                  {
                    //Dont process the hidden buttons as they are not part of the sample row 
                    if (button.Hidden)
                    {
                      sampleIndex += 1;
                      continue;
                    }

                    bool sampleVisible = true;
                    if (currentRange.OverdrawDetails.DepthShiftingRequired)
                    {
                        //Retrieve the sample information and calculate whether the sample lies between the top depth and bottom depth after shifting, if it doesnt it wont be rendered 
                        SampleInformation sampleInformation = GetSampleInformation(yIndex, armIndex, sampleIndex);
                        double depthShiftInRows = indexHelper.InchesToRows(currentDepth, sampleInformation.DepthOffset, wellUnit);
                        double indexAfterShifting = yIndex + depthShiftInRows;
                        sampleVisible = ((indexAfterShifting - currentRange.OverdrawDetails.OverdrawInRows >= 0) && (indexAfterShifting - currentRange.OverdrawDetails.OverdrawInRows < drawingSettings.ImageSize.Height));
                    }

                    string buttonID = "";
                    if (settings.PaletteSettings.histogramPopulationType == HistogramPopulationMethods.ByPad)
                    {
                        // With any other population type, buttonID stays an empty string.
                        buttonID = pad.ID;
                    }
                    else if (settings.PaletteSettings.histogramPopulationType == HistogramPopulationMethods.ByButton)
                    {
                        buttonID = pad.ID + " " + button.ToString();
                    }

                    // SourceIndex starts at 1, so 1 is subtracted before indexing the array. The
                    // value is read only when the sample is drawn.
                    if (sampleVisible && curveValues != null && button.Source.Curve != null && this.iterator != null)
                    {
                      double sampleValue = curveValues[button.SourceIndex - 1];      // sample index is 1 based
                      //Process the sample as it lies in the current bitmap row
                        ProcessSampleNew(row, sampleValue, armIndex, sampleIndex, button.HorizontalOffset, buttonID);
                    }
                    sampleIndex += 1;
                  }
                }
              }
            }
          }
          armIndex += 1;
        }
      }
    }

    protected override double GetSamplePixelScale(RenderInformation processingInformation, SampleInformation sampleInformation)
    {
      return sampleInformation.PixelsPerInch;
    }

    protected override void CreatePointStreams(List<PointStream> pointStreams)
    {
      lock (pointStreamLock)
      {
        // Order the stages according to the sample order settings
        IEnumerable<Stage> orderedStages = drawingSettings.ToolSettings.StageSettings.GetOrderedStages(padBasedTool.Stages);

        foreach (Stage stage in orderedStages)
        {
          foreach (Arm arm in stage.Arms)
          {
            // One stream is made per arm, sized by its button count, and the arm is stored in Tag
            // so the lookup methods can find it.
            PointStream stream = new PointStream(arm.ButtonCount, arm.ButtonCount, false);
            stream.Tag = arm;
            pointStreams.Add(stream);
          }
        }
      }
    }

    protected override bool IsPointStreamVisible(PointStream stream)
    {
      // An arm whose stage has no settings is treated as hidden.
      StageSettings stageSettings = drawingSettings.ToolSettings.StageSettings.GetSettings((stream.Tag as Arm).Stage);
      return stageSettings != null && stageSettings.Visible;
    }

    protected virtual PointStream GetPointStream(List<PointStream> pointStreams, Arm arm)
    {
      lock (pointStreamLock)
      {
        foreach (PointStream stream in pointStreams)
        {
          // The match is by reference, so the same Arm instance that was stored in Tag must be
          // passed in.
          if (stream.Tag == arm)
            return stream;
        }
        // Returns null when no stream was made for this arm, and the caller then gets no row for
        // it.
        return null;
      }
    }

    protected virtual PointStream GetPointStreamForArm(Arm arm)
    {
      lock (pointStreamLock)
      {
        foreach (PointStream stream in pointStreams)
        {
          if (stream.Tag == arm)
            return stream;
        }
        return null;
      }
    }
  }
}
