/*
 * Renders an MIT tool one row at a time from the values of its source curve at the iterator's
 * position. Each sample index becomes a bin with an azimuth spread evenly over 360 degrees and is
 * passed to the base renderer's ProcessSampleNew. When the current range needs depth shifting,
 * samples whose shifted row falls outside the image after overdraw are skipped. One point stream
 * is created, and pixel scale is pixels per degree.
 */
using FENVITEC.IP.Charting;
using FENVITEC.IP.ImageAnalysis.Enhancements.Filtering;
using FENVITEC.IP.ImageAnalysis.Rendering.DataPoints;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
	public class MITToolRenderer : ToolRenderer
	{
		private MITTool mitTool;

		public MITToolRenderer(MITTool tool)
			: base(tool)
		{
			mitTool = tool;
		}

		public MITToolRenderer(Interfaces.ITool tool)
			: base(tool)
		{
			// The tool must be an MITTool; otherwise the field is null and ProcessRow dereferences
			// it.
			mitTool = tool as MITTool;
		}

		protected MITTool MITTool { get { return mitTool; } }

		protected override void ProcessRow(int yIndex)
		{
			if (InitialiseProcessRow(yIndex) && mitTool.GetReferenceCurve() != null)
			{
				var pointRow = GetPointRowForY(pointStreams[0], yIndex);
				
				var depthInfo = GetDepthInformation(yIndex);
				var values = iterator == null ? null : iterator.XValuesByCurve[mitTool.Source.Curve, iterator.ArrayIndex];

				// A row is skipped entirely when its value array is missing or its length differs
				// from SampleCount.
				if (values != null && values.Length == mitTool.SampleCount) {
					for (int bin = 0; bin < mitTool.SampleCount; bin++) {
						if (iterator != null) {
							bool process = true;

							if (currentRange.OverdrawDetails.DepthShiftingRequired) {
								var sampleInformation = GetSampleInformation(yIndex, 0, bin);
								var rowOffsetOfTool = indexHelper.InchesToRows(currentDepth, sampleInformation.DepthOffset, wellUnit);
								var depthRow = yIndex + rowOffsetOfTool;

								// The shifted row, less the overdraw rows, must lie within 0 to
								// image height - 1 for the sample to be drawn.
								process = (depthRow - currentRange.OverdrawDetails.OverdrawInRows >= 0 &&
											depthRow - currentRange.OverdrawDetails.OverdrawInRows < drawingSettings.ImageSize.Height);
							}
							// Divides by SampleCount: with 40 samples, bin 10 lands at 90 degrees.
							var azimuth = 360.0 / mitTool.SampleCount * bin;
							if (process) {
							  ProcessSampleNew(pointRow, values[bin], 0, bin, azimuth, bin.ToString());
							}
						}
					}
				}
			}
		}

		protected override double GetSamplePixelScale(RenderInformation processingInformation, SampleInformation sampleInformation)
		{
			return processingInformation.PixelsPerDegree;
		}
	
		protected override void CreatePointStreams(System.Collections.Generic.List<DataPoints.PointStream> pointStreams)
		{
			lock (pointStreamLock)
			{
				var pointStream = new DataPoints.PointStream(mitTool.Bins, mitTool.SampleCount, true);
				pointStreams.Add(pointStream);
			}
		}
	}
}
