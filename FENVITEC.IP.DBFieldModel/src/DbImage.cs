/*
 * Presents a database-loaded well's tool image as a field-model image. Update optionally clamps
 * the requested depth range to the well's depth curve and writes it into the well's
 * ToolDrawingSettings held in DbModelSettings. It then renders either on a worker, whose
 * completion callback stores the depths and calls base.Update with the settings saved when the
 * render began, or synchronously on the caller's thread. _updating blocks re-entry until a render
 * finishes, and _tempSettings carries the settings from the start of a threaded render to its
 * completion. GetPointXY turns a depth and bearing into a planar point from the radius of the
 * sample nearest that bearing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using FENVITEC.FieldModel;
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting;
using FENVITEC.IP.ImageAnalysis.Rendering;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.DBFieldModel
{
	public class DbImage : ImageBase
	{
		/// <summary>
		/// Only stores the well and tool; the well's data is not read until Initialise runs.
		/// </summary>
		public DbImage(int fieldID, IWell ipWell, FENVITEC.IP.ImageAnalysis.Interfaces.ITool ipTool)
			: base(fieldID)
		{
			_ipWell = ipWell;
			_ipTool = ipTool;
		}

		public override void Initialise(ModelSettings modelSettings)
		{
			base.Initialise(modelSettings);

			// Loads from the database once; later Initialise calls reuse the loaded well, whose
			// depth curve constrainRange and GetPointXY depend on.
			if (!_ipWell.IsLoaded)
			{
				_ipWell.LoadDataFromDB();
			}
		}

		/// <summary>
		/// Starts an asynchronous render. _updating stays true until finishUpdate clears it, so any
		/// Update arriving before the worker completes returns without rendering.
		/// </summary>
		private void updateImageData(ModelSettings modelSettings)
		{
			if (_updating)
				return;

			_updating = true;
			_tempSettings = modelSettings;
			var dbSettings = (DbModelSettings)modelSettings;

			var wholeTool = dbSettings.GetCurrentTool(Tool.Wellbore.Well.Name);

            // Binds the tool to this well before a renderer is created for it.
            wholeTool.Fixup(_ipWell);
			
			ToolRenderer renderer = ToolRendererFactory.Instance.CreateToolRenderer(wholeTool);

			var drawingSettings = dbSettings.GetToolDrawingSettings(Tool.Wellbore.Well.Name);
			// Routes the worker's completion to imageWorkerCompleteEvent, which finishes the
			// update.
			drawingSettings.CompleteEvent = imageWorkerCompleteEvent;
			renderer.Draw(drawingSettings);
		}

		/// <summary>
		/// Synchronous variant: it marks the settings for 3D display, takes depths straight from
		/// the returned progress and clears _updating itself, without going through finishUpdate.
		/// </summary>
		private void updateImageDataNonThreaded(ModelSettings modelSettings)
		{
			if (_updating)
				return;

			_updating = true;
			_tempSettings = modelSettings;
			var dbSettings = (DbModelSettings)modelSettings;

            var wholeTool = dbSettings.GetCurrentTool(Tool.Wellbore.Well.Name);

            wholeTool.Fixup(_ipWell);

            ToolRenderer renderer = ToolRendererFactory.Instance.CreateToolRenderer(wholeTool);

			var drawingSettings = dbSettings.GetToolDrawingSettings(Tool.Wellbore.Well.Name);
			drawingSettings.for3DDisplay = true;
			RenderingProgress progress = renderer.DrawNonThreaded(drawingSettings);
			// A null progress leaves the previous _depths in place.
			if (progress != null)
			{
				_depths = new DbImageDepthInformationEnumerable(progress.ImageInformation.Depths);
			}

			_updating = false;
		}

		public override void Update(double top, double bottom, bool threaded, int maxNumDataPoints)
		{
			var dbSettings = (DbModelSettings)ModelSettings;
			var drawingSettings = dbSettings.GetToolDrawingSettings(Tool.Wellbore.Well.Name);

			// Passing top = 0 and bottom = 0 keeps whatever range the drawing settings already
			// hold; any other pair is clamped and written to the draw, data and histogram ranges
			// alike.
			if (top != 0 || bottom != 0)
			{
				constrainRange(ref top, ref bottom);

				drawingSettings.TopDepth = top;
				drawingSettings.BottomDepth = bottom;
				drawingSettings.TopDrawDepth = top;
				drawingSettings.BottomDrawDepth = bottom;
				drawingSettings.TopHistogramDepth = top;
				drawingSettings.BottomHistogramDepth = bottom;
			}

			if (threaded)
			{
				updateImageData(ModelSettings);
			}
			else
			{
				updateImageDataNonThreaded(ModelSettings);
			}
		}

		/// <summary>
		/// Comparisons go through a DepthHelper built from the depth curve and its curve set rather
		/// than plain numeric tests. Only out-of-range ends are pulled in, and top and bottom are
		/// not checked against each other.
		/// </summary>
		private void constrainRange(ref double top, ref double bottom)
		{
			var curve = _ipWell.DepthCurve;
			var depthHelper = new DepthHelper(curve, curve.CurveSet);

			if (depthHelper.IsDepthBefore(top, curve.TopDepth))
			{
				top = curve.TopDepth;
			}

			if (depthHelper.IsDepthAfter(bottom, curve.BottomDepth))
			{
				bottom = curve.BottomDepth;
			}
		}

		private void imageWorkerCompleteEvent(object sender, RunWorkerCompletedEventArgs e)
		{
			// A result that is not a RenderingProgress becomes null, and finishUpdate then keeps
			// the old depths.
			RenderingProgress results = e.Result as RenderingProgress;
			finishUpdate(results);
		}

		private void finishUpdate(RenderingProgress results)
		{
			if (results != null)
			{
				_depths = new DbImageDepthInformationEnumerable(results.ImageInformation.Depths);
			}

			// Pushes the settings captured when the render started, then clears them and the guard
			// so the next Update can proceed.
			base.Update(_tempSettings);

			_tempSettings = null;
			_updating = false;
		}

		/// <summary>
		/// Builds a curve iterator over the well, adds the tool's curves, positions it at the
		/// single requested depth, and initialises that depth's samples. It then projects the
		/// radius of the sample nearest the bearing.
		/// </summary>
		public override PointF GetPointXY(double depth, double bearing)
		{
			var dbSettings = (DbModelSettings)ModelSettings;
			var ts = dbSettings.GetToolDrawingSettings(Tool.Wellbore.Well.Name);
			var tool = (FENVITEC.IP.ImageAnalysis.Tools.Tool)dbSettings.GetCurrentTool(Tool.Wellbore.Well.Name);

			var iterator = ts.Well.GetCurveDataIterator();

			var curves = tool.GetAllCurves();

			// add to iterator, if curve doesn't already exist in iterator
			foreach (var curve in curves)
			{
				AddCurveToIterator(iterator, curve);
			}

			var referenceCurve = tool.GetReferenceCurve();

			// Multi-column reference curves are attached as an array reference; single-column ones
			// are attached as a curve-set reference.
			if (referenceCurve.YDimension > 1)
			{
				iterator.SetArrayReferenceCurve(referenceCurve);
			}
			else
			{
				iterator.SetReferenceCurveSet(referenceCurve);
			}

			iterator.SetRange(depth, depth);

			iterator.Reset();
			// The iterator and InitialiseDepth are given the negated depth.
			iterator.MoveToDepth(-depth, false, true);

			// Setup our rendering settings, defaults angle and caliper units etc
			RenderInformation m_renderInformation = new RenderInformation();
			var settings = getRenderSettings(tool, ts);

			DepthInformation depthInfo = tool.InitialiseDepth(iterator, -depth, settings, m_renderInformation, null);

			// Get radial distance
			var sample = FindButtonNearestButtonToAngle(depthInfo, bearing);

			// Converts a clockwise-from-north bearing into a counter-clockwise-from-x angle. For
			// example, bearing 0 gives 450, reduced to 90, which lies on the y axis; bearing 90
			// gives 360, which is left as is (cos 1, on the x axis); bearing 180 gives 270.
			double angle1 = 450.0 - bearing;
			if (angle1 > 360)
			{
				angle1 -= 360;
			}
            
			// Return cartesian coordinate
			double x = (sample.Radius + 0.01) * Math.Cos((angle1) * 3.141592653589793 / 180) / 12;
			double y = (sample.Radius + 0.01) * Math.Sin((angle1) * 3.141592653589793 / 180) / 12;

			return new PointF((float)x, (float)y);
		}

		/// <summary>
		/// Scans every sample of every sample set. Because the comparison is strict, ties keep the
		/// earlier sample: with a target of 5, samples at 350 and 20 are both 15 away, so 350 wins.
		/// It returns null when there are no samples.
		/// </summary>
		public static SampleInformation FindButtonNearestButtonToAngle(DepthInformation depth, double angleDegrees)
		{
            // Lets test all of our buttons, Finding the button that minimises the difference
			SampleInformation nearest = null;
			foreach (var ss in depth.SampleSets)
			{
				foreach (SampleInformation s in ss.Samples)
				{
					if (nearest != null)
					{
						double distance1 = CalculateDistanceBetweenAnglesInDegrees(nearest.Angle, angleDegrees);
						double distance2 = CalculateDistanceBetweenAnglesInDegrees(s.Angle, angleDegrees);

						if (distance2 < distance1)
						{
							nearest = s;
						}
					}
					else
					{
						nearest = s;
					}
				}
			}

			return nearest;
		}
        /// <summary>
        /// Returns the smallest distance between two angles in degrees.
        /// The returned distance will always be positive.
        /// For instance the distance between 350 and 10 is 20
        /// And the distance between 72 and 17 is 55
        /// </summary>
        /// <param name="angle1">angle 1 in degrees</param>
        /// <param name="angle2">angle 2 in degrees</param>
        /// <returns></returns>
        private static double CalculateDistanceBetweenAnglesInDegrees(double angle1, double angle2)
        {
            double a = Angle.NormaliseAngleInDegrees(angle1 - angle2);
            double b = Angle.NormaliseAngleInDegrees(angle2 - angle1);
            return Math.Min(a, b);
        }

		/// <summary>
		/// Initialise runs first, so the assignments that follow are the final values for those
		/// fields. The bitmap width comes from the image size and the clip values from the palette
		/// settings.
		/// </summary>
		private static RenderSettings getRenderSettings(ImageAnalysis.Tools.Tool tool, ToolDrawingSettings drawingSettings)
		{
			var settings = new RenderSettings();

			settings.Initialise(tool, drawingSettings.ToolSettings.StageSettings.GetFrontStageIdentifier());
			settings.DrawFrom = drawingSettings.ToolSettings.DrawFrom;
			settings.DrawFromCustomAngle = drawingSettings.ToolSettings.DrawFromCustomAngle;
			settings.DrawFullWidth = drawingSettings.ToolSettings.DrawFullWidth;
			settings.ImageWidth = drawingSettings.ToolSettings.ImageWidth;
			settings.BitmapWidth = drawingSettings.ImageSize.Width;
			settings.DepthShifting = drawingSettings.ToolSettings.DepthShifting;
			settings.DefaultCaliperUnit = drawingSettings.ToolSettings.DefaultCaliperUnit;
			settings.DefaultAngleUnit = drawingSettings.ToolSettings.DefaultAngleUnit;
			settings.RenderStyle = drawingSettings.ToolSettings.RenderStyle;
			settings.EnableCurveDepthShifting = drawingSettings.ToolSettings.EnableCurveDepthShifting;
			settings.DepthShiftCurveName = drawingSettings.ToolSettings.DepthShiftCurveName;
			settings.AccelerometerOffsetInches = drawingSettings.ToolSettings.AccelerometerOffsetInches;
			settings.Clip = drawingSettings.PaletteSettings.Clip;
			settings.ClipMin = drawingSettings.PaletteSettings.ClipMin;
			settings.ClipMax = drawingSettings.PaletteSettings.ClipMax;

			return settings;
		}

		private static void AddCurveToIterator(ICurveDataIterator iterator, ICurve curve)
		{
			// Skips null curves and curves the iterator already holds, so no curve is added twice.
			if (curve!=null && !iterator.Contains(curve))
			{
				// The curve is not already in the iterator
				// Add it to the iterator

				iterator.Add(curve);
			}
		}

		/// <summary>
		/// Drops the well, tool, depths and pending settings, after which this instance can no
		/// longer render or answer GetPointXY.
		/// </summary>
		public override void ClearData()
		{
			UnsubscribeFromEvents();

			_ipWell = null;
			_ipTool = null;
			_depths = null;
			_tempSettings = null;
		}

		#region Private fields and properties

		private IWell _ipWell;
		private FENVITEC.IP.ImageAnalysis.Interfaces.ITool _ipTool;
		private ModelSettings _tempSettings;

		private bool _updating;

		private DbImageDepthInformationEnumerable _depths;
		/// <summary>
		/// Null until the first render completes, whether it is threaded or synchronous.
		/// </summary>
		public override FieldModel.Image.DepthInformationBaseEnumerable Depths
		{
			get { return _depths; }
		}
		#endregion
	}
}
