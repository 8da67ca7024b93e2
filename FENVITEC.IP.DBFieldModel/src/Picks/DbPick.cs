/*
 * Three pick types wrap picks held in an image-analysis pick set so the field model's pick base
 * classes can use them, reading depth, dip, colors and traces from the wrapped pick reached
 * through a DbPickSpec cast. Nominal, top and bottom depths and apparent dip orientation come from
 * DbPickHelper, which is passed the pick itself. A pick counts as removed once its ID is missing
 * from the owning DbPickSet's DataTypes dictionary. Every cast expects PickSpec to be a DbPickSpec
 * and PickSet a DbPickSet; any other type throws InvalidCastException.
 */
using System.Collections.Generic;
using System.Drawing;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.FieldModel.Picks;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel;
using IP = FENVITEC.IP.ImageAnalysis.Interfaces;
using Trace = FENVITEC.FieldModel.Picks.Trace;

namespace FENVITEC.IP.DBFieldModel.Picks
{
  /// <summary>
  /// This class is what holds the pick info (the actual pick shape info that is
  /// manipulated with the mouse as well as other info such as mesh and style).
  /// </summary>
  internal class DbPickParallelSurfaceTraceType : PickParallelSurfaceTraceTypeBase
  {
    public DbPickParallelSurfaceTraceType(int fieldID, IPickSpec spec)
      : base(fieldID, spec)
    { }

    public override double Depth
    {
      get { return DbPickHelper.GetNominalDepth(this); }
    }

    public override double DipAngle
    {
      get
      {
        // The measured angle and azimuth, in degrees, are turned into an apparent orientation by
        // DbPickHelper, and this is redone on every read of DipAngle or DipAzimuth. The direct
        // cast throws if the wrapped pick is not a SurfaceTraceType.
        var mdAngle = ((SurfaceTraceType)((DbPickSpec)PickSpec).IpPick).PlanarOrientation.Angle.GetValue(Utils.Degrees);
        var mdAz = ((SurfaceTraceType)((DbPickSpec)PickSpec).IpPick).PlanarOrientation.Azimuth.GetValue(Utils.Degrees);
        var orient = DbPickHelper.GetApparentOrientation(this, mdAngle, mdAz);
        return orient.Angle.GetValue(Utils.Degrees);
      }
    }

    public override double DipAzimuth
    {
      get
      {
        var mdAngle = ((SurfaceTraceType)((DbPickSpec)PickSpec).IpPick).PlanarOrientation.Angle.GetValue(Utils.Degrees);
        var mdAz = ((SurfaceTraceType)((DbPickSpec)PickSpec).IpPick).PlanarOrientation.Azimuth.GetValue(Utils.Degrees);
        var orient = DbPickHelper.GetApparentOrientation(this, mdAngle, mdAz);
        return orient.Azimuth.GetValue(Utils.Degrees);
      }
    }

    #region ICrossSectionPickType Members

    public override double TopDepth
    {
      get { return DbPickHelper.GetTopDepth(this); }
    }

    public override double BottomDepth
    {
      get { return DbPickHelper.GetBottomDepth(this); }
    }

    public override int FillColor
    {
      get { return ((DbPickSpec)PickSpec).IpPick.ItemStyle.FillColor.ToArgb(); }
    }

    public override int EdgeColor
    {
      get { return ((DbPickSpec)PickSpec).IpPick.ItemStyle.PenColor.ToArgb(); }
    }

    public override float Transparency
    {
      get
      {
        // This reads the pen transparency, while the zone type reads the fill transparency.
        var pen = ((DbPickSpec)PickSpec).IpPick.ItemStyle.PenTransparency;
        // Maps the stored 0–255 value onto 1.0 to 0.0: 0 gives 1.0, 51 gives 0.8, and 255 gives
        // 0.0.
        return 1.0f - (pen / 255.0f);
      }
    }

    public override bool IsRemoved()
    {
      // Removal is judged only by whether the pick's ID is still a key in the pick set's
      // DataTypes, so this stays true after deletion even while this object is still alive.
      return !((DbPickSet)PickSet).IpPickSet.DataTypes.ContainsKey(((DbPickSpec)PickSpec).IpPick.ID);
    }

    public override List<Trace> Traces
    {
      get
      {
        return GetTraces();
      }
    }

    private List<Trace> GetTraces()
    {
      // The soft cast yields null for other pick types, so Traces returns null rather than an
      // empty list and callers must check for it.
      SurfaceTraceType traceType = ((DbPickSpec)PickSpec).IpPick as SurfaceTraceType;

      if (traceType != null)
      {
        return GetTraces(traceType.Traces);
      }
      return null;
    }

    private List<Trace> GetTraces(List<ImageAnalysis.Data.Measurements.Trace> list)
    {
      var t = new List<Trace>();
      Trace trace;
      List<RelativeLocation> relativeLocationList;
      double depth, azimuth;
      int i;
      RelativeLocation relativeLocation;
      PointF pointF;
      Point3f point;

      foreach (ImageAnalysis.Data.Measurements.Trace ipTrace in list)
      {
        trace = new Trace(ipTrace.Closed);

        relativeLocationList = ipTrace.Points;
        // The running totals restart for each trace, so every trace begins its accumulation from
        // zero.
        depth = 0.0;
        azimuth = 0.0;

        for (i = 0; i < relativeLocationList.Count; i++)
        {
          relativeLocation = relativeLocationList[i];
          // Each point's depth and bearing are added to the running totals, so the stored points
          // are steps from the previous point. For depths 100, 0.5, 0.5 the points land at 100,
          // 100.5 and 101. The azimuth total is not wrapped to 360 before use.
          depth += relativeLocation.MeasuredDepth.GetValue(DbPickHelper.GetWellDepthUnit(this));
          azimuth += relativeLocation.Bearing.GetValue(Utils.Degrees);

          // The accumulated depth and azimuth are mapped to XY on the current tool's image, and
          // the depth becomes the Z value as a float.
          pointF = PickSet.Wellbore.CurrentTool.Image.GetPointXY(depth, azimuth);
          point = new Point3f(pointF.X, pointF.Y, (float)depth);
          trace.Points.Add(point);
        }

        t.Add(trace);
      }
      return t;
    }

    #endregion

    public override void UnsubscribeFromEvents()
    {
      // The base class releases its subscriptions first, then the spec releases its own.
      base.UnsubscribeFromEvents();
      ((DbPickSpec)PickSpec).UnsubscribeFromEvents();
    }
  }

  internal class DbPickSurfaceType : PickSurfaceTypeBase
  {
    public DbPickSurfaceType(int fieldID, IPickSpec spec)
      : base(fieldID, spec)
    { }

    /// <summary>
    /// Nominal Depth may be different than the point depth for IP picks. This depth
    /// is what is used by the picks table window.
    /// </summary>
    public override double Depth
    {
      get { return DbPickHelper.GetNominalDepth(this); }
    }

    public override double DipAngle
    {
      get
      {
        // For surface picks the orientation sits under Surface, not directly on the pick as it
        // does for trace picks.
        var mdAngle = ((SurfaceType)((DbPickSpec)PickSpec).IpPick).Surface.PlanarOrientation.Angle.GetValue(Utils.Degrees);
        var mdAz = ((SurfaceType)((DbPickSpec)PickSpec).IpPick).Surface.PlanarOrientation.Azimuth.GetValue(Utils.Degrees);
        var orient = DbPickHelper.GetApparentOrientation(this, mdAngle, mdAz);
        return orient.Angle.GetValue(Utils.Degrees);
      }
    }

    public override double DipAzimuth
    {
      get
      {
        var mdAngle = ((SurfaceType)((DbPickSpec)PickSpec).IpPick).Surface.PlanarOrientation.Angle.GetValue(Utils.Degrees);
        var mdAz = ((SurfaceType)((DbPickSpec)PickSpec).IpPick).Surface.PlanarOrientation.Azimuth.GetValue(Utils.Degrees);
        var orient = DbPickHelper.GetApparentOrientation(this, mdAngle, mdAz);
        return orient.Azimuth.GetValue(Utils.Degrees);
      }
    }

    #region ICrossSectionPickType Members

    /// <summary>
    /// Only the edge color is taken from the wrapped pick's style here; fill color and transparency
    /// are left to the base class.
    /// </summary>
    public override int EdgeColor
    {
      get { return ((DbPickSpec)PickSpec).IpPick.ItemStyle.PenColor.ToArgb(); }
    }

    public override bool IsRemoved()
    {
      // Same removal rule as the trace type: the pick is removed once its ID is gone from
      // DataTypes.
      return !((DbPickSet)PickSet).IpPickSet.DataTypes.ContainsKey(((DbPickSpec)PickSpec).IpPick.ID);
    }

    #endregion

    public override void UnsubscribeFromEvents()
    {
      base.UnsubscribeFromEvents();
      ((DbPickSpec)PickSpec).UnsubscribeFromEvents();
    }
  }

  /// <summary>
  /// This class is what holds the pick info (the actual pick shape info that is
  /// manipulated with the mouse as well as other info such as mesh and style).
  /// </summary>
  internal class DbPickZoneType : PickZoneTypeBase
  {
    public DbPickZoneType(int fieldID, IPickSpec spec)
      : base(fieldID, spec)
    { }

    /// <summary>
    /// Nominal Depth may be different than the point depth for IP picks. This depth
    /// is what is used by the picks table window.
    /// </summary>
    public override double Depth
    {
      get { return DbPickHelper.GetNominalDepth(this); }
    }

    #region ICrossSectionPickType Members

    public override double TopDepth
    {
      get { return DbPickHelper.GetTopDepth(this); }
    }

    public override double BottomDepth
    {
      get { return DbPickHelper.GetBottomDepth(this); }
    }

    public override int FillColor
    {
      get { return ((DbPickSpec)PickSpec).IpPick.ItemStyle.FillColor.ToArgb(); }
    }

    public override int EdgeColor
    {
      get { return ((DbPickSpec)PickSpec).IpPick.ItemStyle.PenColor.ToArgb(); }
    }

    public override float Transparency
    {
      get
      {
        // Zones use the fill transparency, inverted the same way, so 255 gives 0.0.
        var pen = ((DbPickSpec)PickSpec).IpPick.ItemStyle.FillTransparency;
        return 1.0f - (pen / 255.0f);
      }
    }

    public override bool IsRemoved()
    {
      // The zone is removed once its ID no longer appears in the pick set's DataTypes.
      return !((DbPickSet)PickSet).IpPickSet.DataTypes.ContainsKey(((DbPickSpec)PickSpec).IpPick.ID);
    }

    #endregion

    public override void UnsubscribeFromEvents()
    {
      // Base subscriptions are released before the spec's, matching the other two pick types.
      base.UnsubscribeFromEvents();
      ((DbPickSpec)PickSpec).UnsubscribeFromEvents();
    }
  }
}
