/*
 * Two serializable trace types. ZoneType only passes its arguments to TraceBase. KeySeatType adds
 * one dip per trace to the base dips, and runs the breakout repair until it succeeds.
 */
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
  /// <summary>
  /// Defines a specific type of trace
  /// </summary>
  [System.Serializable]
  public class ZoneType : TraceBase
  {
    public ZoneType(DataTypes dataType, ImagePickSet pickSet) : base(dataType, pickSet)
    { }
  }

  [System.Serializable]
  public class KeySeatType : MultiTraceBase
  {
    public KeySeatType(DataTypes dataType, ImagePickSet pickSet) : base(dataType, pickSet)
    { }
    public override List<DipInformation> GetDipInformation(ITool tool, ICurveDataIterator iterator, DipOrientator.Orientation orientation)
    {
      // Starts from the base class's dips and appends to that same list rather than replacing it.
      List<DipInformation> dips = base.GetDipInformation(tool, iterator, orientation);
      foreach (Trace trace in Traces)
      {
        // Empty traces are skipped because they have no Points[0] to take a depth from.
        if (trace.Points.Count > 0)
        {
          dips.Add(new DipInformation(this, trace.Points[0].MeasuredDepth, trace.Points[0], orientation));
        }
      }
      return dips;
    }

    internal override void FixBreakoutToCorrectLogic(IWell well, ITool tool, ICurveDataIterator iterator,
      Unit wellDepthUnit, UnitCategory angleCategory)
    {
      if (!BreakoutCreatedWithCorrectLogic)
      {
        // The flag takes the repair's result, so a false return lets a later call try again.
        BreakoutCreatedWithCorrectLogic = FixBadTracesBreakoutLogic(Traces, well, tool, iterator, wellDepthUnit,
          angleCategory);
      }
    }
  }
}
