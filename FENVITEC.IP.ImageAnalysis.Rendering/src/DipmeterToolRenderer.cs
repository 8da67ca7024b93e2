/*
 * Renders a dipmeter tool with the pad-based renderer, but puts every arm onto one point stream
 * sized by the tool's sample count. Both stream lookups return that first stream for any arm,
 * under pointStreamLock.
 */
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Rendering.DataPoints;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.API;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Measurements;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
  public class DipmeterToolRenderer : PadBasedToolRenderer
  {
    public DipmeterToolRenderer(DipmeterTool tool) : base(tool) { }
    public DipmeterToolRenderer(ITool tool) : base(tool) { }

    protected override void CreatePointStreams(List<PointStream> pointStreams)
    {
      lock (pointStreamLock)
      {
        // Unlike the pad-based version, this single stream gets no Tag, so arm matching by Tag
        // would never find it.
        PointStream stream = new PointStream(tool.SampleCount, tool.SampleCount, true);
        pointStreams.Add(stream);
      }
    }

    protected override bool IsPointStreamVisible(PointStream stream)
    {
      // Overridden because the base reads (stream.Tag as Arm).Stage, which would throw on this
      // untagged stream.
      return true;
    }

    protected override PointStream GetPointStream(List<PointStream> pointStreams, Arm arm)
    {
      lock (pointStreamLock)
      {
        // Requires CreatePointStreams to have run; an empty list throws
        // ArgumentOutOfRangeException here.
        return pointStreams[0];
      }
    }

    protected override PointStream GetPointStreamForArm(Arm arm)
    {
      lock (pointStreamLock)
      {
        return pointStreams[0];
      }
    }
  }
}
