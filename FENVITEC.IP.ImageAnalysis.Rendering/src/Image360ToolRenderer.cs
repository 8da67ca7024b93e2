/*
 * Renders a 360-degree image tool one row at a time. For each bin of the sample-source curve at
 * the iterator's position, it computes an azimuth from the bin number and passes the value to the
 * base renderer's ProcessSampleNew. When the current range needs depth shifting, a bin is skipped
 * if its shifted row falls outside the image once overdraw rows are removed. One point stream
 * sized by Bins and SampleCount is created, and pixel scale is pixels per degree.
 */
using FENVITEC.IP.Charting;
using FENVITEC.IP.ImageAnalysis.Enhancements.Filtering;
using FENVITEC.IP.ImageAnalysis.Rendering.DataPoints;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
	public class Image360ToolRenderer : ToolRenderer
	{
		private Image360Tool image360Tool;

		public Image360ToolRenderer(Image360Tool tool)
			: base(tool)
		{
			image360Tool = tool;
		}

		public Image360ToolRenderer(Interfaces.ITool tool)
			: base(tool)
		{
			// The tool must be an Image360Tool; otherwise the field is null and ProcessRow
			// dereferences it.
			image360Tool = tool as Image360Tool;
		}

		protected Image360Tool Image360Tool { get { return image360Tool; } }

		protected override void ProcessRow(int yIndex)
		{
			if (InitialiseProcessRow(yIndex) && image360Tool.GetReferenceCurve() != null)
			{
				var pointRow = GetPointRowForY(pointStreams[0], yIndex);
				// data is read up to index Bins - 1 with no length check, so the curve must supply
				// at least Bins values.
				var data = iterator == null ? null : iterator.XValuesByCurve[image360Tool.GetSampleSource(0), iterator.ArrayIndex];

				for (int bin = 0; bin < image360Tool.Bins; bin++)
				{
					if (iterator != null)
					{
						bool process = true;

						if (currentRange.OverdrawDetails.DepthShiftingRequired)
						{
							var sampleInformation = GetSampleInformation(yIndex, 0, bin);
							var rowOffsetOfTool = indexHelper.InchesToRows(currentDepth, sampleInformation.DepthOffset, wellUnit);
							var depthRow = yIndex + rowOffsetOfTool;

							// With overdraw 5, image height 400 and yIndex 10, a tool offset of
							// -20 rows gives depthRow -10; -10 - 5 is below 0, so the bin is
							// skipped.
							process = (depthRow - currentRange.OverdrawDetails.OverdrawInRows >= 0 &&
										depthRow - currentRange.OverdrawDetails.OverdrawInRows < drawingSettings.ImageSize.Height);
						}
						var curveVal = data[bin];
						// The azimuth divides by Bins, not SampleCount. With 36 bins, bin 9
						// lands at 90 degrees.
						var azimuth = 360.0 / image360Tool.Bins * bin;
						if (process)
						{
							ProcessSampleNew(pointRow, curveVal, 0, bin, azimuth, bin.ToString());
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
				var pointStream = new DataPoints.PointStream(image360Tool.Bins, image360Tool.SampleCount, true);
				pointStreams.Add(pointStream);
			}
		}
	}
}
