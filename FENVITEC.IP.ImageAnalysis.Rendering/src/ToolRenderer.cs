/*
 * Renders one tool's curve data into a 32-bit bitmap a row at a time, driven by the threaded
 * renderer base through Initialise, ReInitialise, PreProcess, Process and PostProcess. Draw first
 * sizes the working bitmap. ReInitialise rebuilds the iterator, depth and index helpers,
 * processing ranges, per-row arrays and colour mapper, and starts over whenever the settings
 * change during setup. Each Process call moves the iterator to row yIndex for every range and lets
 * the derived ProcessRow turn samples into coloured DataPoints, which RenderPointStreams paints
 * into the locked pixel buffer. bitmapLock guards the bitmap, its BitmapData and drawingSettings
 * across threads, and pointStreamLock guards the point streams.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using System.Drawing;
using FENVITEC.IP.Charting;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Data;
using System.Collections;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using FENVITEC.IP.ImageAnalysis.Enhancements.Filtering;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.ImageAnalysis.Rendering.DataPoints;
using Color = System.Drawing.Color;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
	/// <summary>
	/// This is the base class for renderers that are based on the tools.
	/// </summary>
	public abstract class ToolRenderer : ThreadedRenderer, IDisposable
	{
		protected const float normalisationSensitivity = 0.4f;
		/// <summary>
		/// Minimum depth per image row for average rendering. ShouldRenderAverages reads it in
		/// feet, or in well units when the well unit cannot convert to feet.
		/// </summary>
		protected const double minimumFeetForAverages = 0.5;
		private const string loadingMessage = "Loading image data ...";
		private const string previewMessage = "Generating preview ...";
		/// <summary>
		/// Shared tolerance for IsEqual, IsGreaterThan and the depth-gain comparison in
		/// InitialiseBitmap. For example, gains of 0.5 and 0.5004 differ by 0.0004 and count as
		/// unchanged.
		/// </summary>
		private const double doubleComparisonTolerance = 0.001;

		protected static Unit feet = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);

		/// <summary>
		/// Built on the first ShouldRenderAverages call and kept afterwards, so the unit chosen
		/// then is used for the life of the renderer.
		/// </summary>
		private FENVITEC.IP.Measurements.Scalar minimumForAverages = null;

		protected Tool tool = null;
		private Bitmap bitmap = null;
		/// <summary>
		/// One double per pixel of the working bitmap (Width * Height). CreateBitmap refills it
		/// with -999, the point renderers receive it, and the final RenderingProgress returns it.
		/// </summary>
		private double[] rawDataValueList = null;
		protected ToolDrawingSettings drawingSettings = null;
		/// <summary>
		/// Non-null only while the bitmap's bits are locked. Every lock and unlock site tests this
		/// field first, so the bitmap is never locked twice or unlocked while not locked.
		/// </summary>
		private BitmapData bitmapData = null;
		/// <summary>
		/// Byte count from Scan0 to the end of the last row's pixels at 4 bytes per pixel. For
		/// example, 100x50 with stride 400 gives 49*400 + 100*4 = 20000.
		/// </summary>
		private int bitmapSize;
		protected RenderSettings renderSettings = null;
		protected ICurveDataIterator iterator = null;
		protected ICurveDataIterator accelerometerDepthShiftIterator;
		/// <summary>
		/// Current row in the render buffer, which includes overdraw rows above and below the
		/// visible image. yIndexAsDouble accumulates fractional yIncrement steps, and yIndex is
		/// derived from it through GetRowIndexAsInt.
		/// </summary>
		private int yIndex = 0;
		private double yIndexAsDouble = 0;
		protected DepthHelper depthHelper;
		/// <summary>
		/// Linear mapping between image rows and depth, computed in ReInitialise from the image
		/// height and the top and bottom depths.
		/// </summary>
		protected double depthGain = 1;
		protected double depthOffset = 0;
		protected IndexHelper indexHelper;

        /// <summary>
        /// Values captured by RememberPreviousValues at the end of the last setup.
        /// IsReinitialisationRequired compares against them, and CopyOverlap uses them to find rows
        /// shared with the new depth window.
        /// </summary>
        private double previousTopDepth = float.MaxValue;
        private double previousBottomDepth = float.MinValue;
        private double previousTopDrawDepth = float.MaxValue;
        private double previousBottomDrawDepth = float.MinValue;
        private double previousImageWidth = float.MinValue;
		private double previousImageHeight = float.MinValue;
		/// <summary>
		/// Starts at float.MinValue, so the first InitialiseBitmap comparison always exceeds the
		/// tolerance and clears the bitmap instead of copying an overlap.
		/// </summary>
		private double previousDepthGain = float.MinValue;

		/// <summary>
		/// Per-row depth details, sized to the render buffer including overdraw. Entries start null
		/// and are filled on demand by InitialiseProcessRow and DepthShiftSample.
		/// </summary>
		private DepthInformation[] depthInformation = null;
		private RenderInformation[] processingInformation = null;

		private bool firstRun = true;

		/// <summary>
		/// One flag per visible image row. Non-forced ClearRow calls skip rows already flagged, so
		/// each row is wiped at most once per setup.
		/// </summary>
		private bool[] rowsCleared = null;
		/// <summary>
		/// Starts empty, so the first ClearRow builds a stride-length row of the transparent colour
		/// and reuses it until the stride changes.
		/// </summary>
		private byte[] emptyRow = new byte[0];
		protected Unit wellUnit;

		/// <summary>
		/// Set when the working bitmap size differs from the requested size. Both result getters
		/// then stretch a copy back to actualImageSize.
		/// </summary>
		private bool resizeImageOnReturn = false;

		/// <summary>
		/// Size the caller asked for, kept before CheckSettingsAndBitmap may overwrite ImageSize
		/// with the working size.
		/// </summary>
		private Rectangle actualImageSize = Rectangle.Empty;
		private int whiteARGB = Color.White.ToArgb();

		private IDynamicMapPopulator dynamicMapPopulator = null;

		protected bool renderAverages;
		protected Unit inches = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches);

		protected AccelerometerHelper accelerometerHelper = null;

		protected Scalar wellUnitsToInches = null;

		protected double currentDepth = double.NaN;

		/// <summary>
		/// Copy of the palette seen at the last reinitialisation check. It starts as 256 zero
		/// entries, and any difference from it forces a reinitialisation.
		/// </summary>
		private int[] previouslyProcessedPalette = new int[256];

		/// <summary>
		/// CheckSettingsAndBitmap sets both values to 1 in every branch. ClearRow clears
		/// ceil(yIncrement) rows per call, and DepthShiftSample snaps rows to multiples of
		/// ceil(rowHeight).
		/// </summary>
		protected double rowHeight = 1;
		private double yIncrement = 1;

		protected IProcessingRange currentRange;

		/// <summary>
		/// Streams filled by the derived CreatePointStreams. pointRenderers caches one renderer per
		/// stream. maximumOverdrawInRows is the largest overdraw of any range and fixes the buffer
		/// height at Height + 2 * overdraw.
		/// </summary>
		protected List<PointStream> pointStreams = new List<PointStream>();
		private Dictionary<PointStream, DataPointRenderer> pointRenderers = new Dictionary<PointStream, DataPointRenderer>();
		private int maximumOverdrawInRows = 0;

		protected object pointStreamLock = new object();
		private FENVITEC.IP.ImageAnalysis.Tools.ImageToolDepthMatch imageToolDepthMatch = null;
		private bool wantStaticCorrelationImage;

		/// <summary>
		/// In accelerometer preview, block renderers draw points this tall, converted to rows and
		/// never less than 2 rows.
		/// </summary>
		protected Scalar accelerometerPixelSize = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), 0.75);

		protected ProcessingRanges processingRanges = new ProcessingRanges();
		private ImageAnalysisPlotType plotType = ImageAnalysisPlotType.ImageTool;
		/// <summary>
		/// Set per row by CheckDiscriminators. GetThresholdValue returns dark grey for the whole
		/// row while it is true in luminance thresholding.
		/// </summary>
		private bool isBadData = false;


		public ToolRenderer(Tool tool)
		{
			this.tool = tool;
		}

		/// <summary>
		/// The as-cast leaves tool null when the argument is not a Tool.
		/// </summary>
		public ToolRenderer( FENVITEC.IP.ImageAnalysis.Interfaces.ITool tool)
		{
			this.tool = tool as Tool;
		}

		/// <summary>
		/// Locks the whole bitmap for writing when a bitmap is wanted and not already locked, then
		/// records the buffer size. A Bitmap built from width and height alone uses 32-bit ARGB,
		/// hence 4 bytes per pixel.
		/// </summary>
		private void CheckBitmapLock()
		{
			if(drawingSettings.CreateBitmap)
			{
				lock (bitmapLock)
				{
					if(bitmapData == null)
					{
						bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
						bitmapSize = ((bitmap.Height - 1) * bitmapData.Stride) + (bitmap.Width * 4);
					}					
				}
			}
		}

		/// <summary>
		/// Fills the entire locked buffer with the palette's transparent colour in one copy. Bytes
		/// cycle B, G, R, 255: j counts 0, 1, 2, writes 255 at 3 and wraps to 0.
		/// </summary>
		private void ClearBitmap(Worker worker, BitmapData bitmapData, bool showMessage)
		{
			if (drawingSettings.CreateBitmap)
			{
				lock (bitmapLock)
				{
					if (bitmapData != null)
					{
						byte[] emptyRow = new byte[bitmapData.Height * bitmapData.Stride];
						int j = 0;
						for (int i = 0; i < emptyRow.Length; i++)
						{
							if (j == 3)
							{
								j = 0;
								emptyRow[i] = 255;
							}
							else
							{
								if (j == 0)
								{
									emptyRow[i] = drawingSettings.PaletteSettings.TransparentColor.B;
								}
								else if (j == 1)
								{
									emptyRow[i] = drawingSettings.PaletteSettings.TransparentColor.G;
								}
								else if (j == 2)
								{
									emptyRow[i] = drawingSettings.PaletteSettings.TransparentColor.R;
								}
								j++;
							}
						}
						WritePixels(bitmapData.Scan0, emptyRow);
					}
				}
				// The loading or preview message is skipped when the bitmap will be stretched on
				// return, and it is shown only when the caller asks for it.
				if (showMessage && !resizeImageOnReturn)
				{
					if (!InAccelerometerPreviewMode())
					{
						ShowMessage(worker, loadingMessage);
					}
					else
					{
						ShowMessage(worker, previewMessage);
					}
				}
			}
		}

		private DepthInformation[] GetImageDepthInformation()
		{
			// Without overdraw the whole array is returned, including its spare final slot. With
			// overdraw, for example Height 100 and overdraw 10, the array has 121 entries and
			// entries 10 to 109 are returned.
			if (currentRange.OverdrawDetails.OverdrawInRows == 0)
			{
				return depthInformation;
			}
			DepthInformation[] redrawnInformation = new DepthInformation[drawingSettings.ImageSize.Height];
			// The rendered rows include overdraw above and below the image; skipping
			// OverdrawInRows leading entries keeps exactly ImageSize.Height rows for the
			// visible part.
			Array.Copy(depthInformation, currentRange.OverdrawDetails.OverdrawInRows, redrawnInformation, 0, redrawnInformation.Length);
			return redrawnInformation;
		}

		/// <summary>
		/// Initialise any settings which need to be fixed up whenever the curves which the tools needs changes.
		/// </summary>
		/// <param name="worker"></param>
		protected override void Initialise(Worker worker)
		{
			base.Initialise(worker);
			// A fresh RenderSettings is built from the current drawing settings on every
			// Initialise, then initialised against the tool and the front stage identifier.
			renderSettings = GetRenderSettings(drawingSettings);
            renderSettings.Initialise(tool, drawingSettings.ToolSettings.StageSettings.GetFrontStageIdentifier());
			// firstRun limits the start-up message to the first Initialise of this renderer
			// instance.
			if(firstRun)
			{				
				if(!resizeImageOnReturn)
				{
					if (!InAccelerometerPreviewMode())
					{
						ShowMessage(worker, loadingMessage);
					}
					else
					{
						ShowMessage(worker, previewMessage);
					}
				}
				firstRun = false;
			}
		}

		/// <summary>
		/// Copies tool, palette and clip options into a new RenderSettings. BitmapWidth comes from
		/// ImageSize.Width, which CheckSettingsAndBitmap may already have replaced with the working
		/// width.
		/// </summary>
		public static RenderSettings GetRenderSettings(ToolDrawingSettings drawingSettings)
		{
			RenderSettings renderSettings = new RenderSettings();
			renderSettings.DrawFrom = drawingSettings.ToolSettings.DrawFrom;
			renderSettings.DrawFromCustomAngle = drawingSettings.ToolSettings.DrawFromCustomAngle;
			renderSettings.DrawFullWidth = drawingSettings.ToolSettings.DrawFullWidth;
			renderSettings.ImageWidth = drawingSettings.ToolSettings.ImageWidth;
			renderSettings.BitmapWidth = drawingSettings.ImageSize.Width;
			renderSettings.DepthShifting = drawingSettings.ToolSettings.DepthShifting;
			renderSettings.DefaultCaliperUnit = drawingSettings.ToolSettings.DefaultCaliperUnit;
			renderSettings.DefaultAngleUnit = drawingSettings.ToolSettings.DefaultAngleUnit;
			renderSettings.RenderStyle = drawingSettings.ToolSettings.RenderStyle;
			renderSettings.EnableCurveDepthShifting = drawingSettings.ToolSettings.EnableCurveDepthShifting;
			renderSettings.DepthShiftCurveName = drawingSettings.ToolSettings.DepthShiftCurveName;
			renderSettings.AccelerometerOffsetInches = drawingSettings.ToolSettings.AccelerometerOffsetInches;
			renderSettings.Clip = drawingSettings.PaletteSettings.Clip;
			renderSettings.ClipMin = drawingSettings.PaletteSettings.ClipMin;
			renderSettings.ClipMax = drawingSettings.PaletteSettings.ClipMax;
			renderSettings.WideButtonWidth = drawingSettings.ToolSettings.WideButtonWidth;
			renderSettings.UseCenterOffsets = drawingSettings.UseCenterOffsets;
			return renderSettings;
		}

		public ImageAnalysisPlotType PlotType
		{
			get
			{
				return plotType;
			}
			set
			{
				// Choosing Spectra binds the shared ImageToolDepthMatch instance. PreProcess and
				// PostProcess then take the spectra path only while both the plot type and this
				// instance are set.
				plotType = value;
				if (plotType == ImageAnalysisPlotType.Spectra)
				{
					imageToolDepthMatch = ImageToolDepthMatch.Instance;
				}
			}
		}

		public bool WantStaticCorrelationImage
		{
			get
			{
				return wantStaticCorrelationImage;
			}
			set
			{
				wantStaticCorrelationImage = value;
			}
		}

		protected override bool IsReinitialisationRequired()
		{
			// Runs under bitmapLock because CheckSettingsAndBitmap can replace drawingSettings
			// from another thread.
			lock(bitmapLock)
			{
				if (iterator == null)
				{
					return true;
				}

				// The palette check has a side effect: it stores the new palette, so only the
				// first call after a palette change reports it.
				if (!PalettesEqual(drawingSettings.PaletteSettings.Palette, previouslyProcessedPalette))
				{
					previouslyProcessedPalette = CopyPalette(drawingSettings.PaletteSettings.Palette);
					return true;
				}

				// Depths and sizes are compared exactly, with no tolerance, against the values
				// saved by RememberPreviousValues.
				if (drawingSettings.TopDepth != previousTopDepth || drawingSettings.BottomDepth != previousBottomDepth)
				{
					return true;
				}

				if (drawingSettings.TopDrawDepth != previousTopDrawDepth || drawingSettings.BottomDrawDepth != previousBottomDrawDepth)
				{
					return true;
				}

				if (drawingSettings.ImageSize.Width != previousImageWidth || drawingSettings.ImageSize.Height != previousImageHeight)
				{
					return true;
				}
			}
			return false;
		}

		protected override void ReInitialise(Worker worker)
		{
			// Each pass runs the full setup under bitmapLock. A settings change detected mid-setup
			// continues the loop before state reaches Working, so setup repeats until it completes
			// against stable settings.
			while(state == RendererState.Initialising)
			{
				lock(bitmapLock)
				{					
					// Captured before RememberPreviousValues overwrites previousDepthGain, so
					// InitialiseBitmap can tell whether the row scale changed.
					double oldDepthGain = previousDepthGain;

					if (!tool.IsFixedUp())
					{
						tool.Fixup(drawingSettings.Well);
					}

					// Order matters: ShouldRenderAverages needs wellUnit, the index helper needs
					// the iterator, depth gain and offset, and InitialiseBitmap must run before
					// RememberPreviousValues because CopyOverlap compares the new depths with the
					// previous ones.
					InitialiseWellUnits();
					InitialiseAverageRendering();
					InitialiseIterator();

					// Maps rows 0 to Height onto TopDepth to BottomDepth.
					IndexHelper.CalculateDepthGainAndOffset(0, drawingSettings.ImageSize.Height, drawingSettings.TopDepth,
										drawingSettings.BottomDepth, ref depthGain, ref depthOffset);
					renderSettings.BitmapWidth = drawingSettings.ImageSize.Width;
					tool.InitialiseDrawing(renderSettings);
					depthHelper = new DepthHelper(drawingSettings.ReferenceCurve, tool.GetReferenceCurve().CurveSet);
					// Temporary forward helper with empty overdraw, used during setup and by the
					// accelerometer scan. InitialiseProcessingRange replaces it with one per range
					// when Process runs.
					indexHelper = new IndexHelper(iterator, accelerometerDepthShiftIterator, depthHelper, RenderDirection.Forwards, depthGain, depthOffset, new OverdrawDetails());
					GetDepthShiftAlreadyApplied();
					InitialiseBitmap(worker, oldDepthGain);
					RememberPreviousValues();
					if (IsReinitialisationRequired())
					{
						// we have to restart
						continue;
					}
					InitialiseRenderDirection();
					depthHelper.Reset();
					if (wellUnit == null)
					{
						throw new ImageProcessingException("The native units of the well (" + drawingSettings.Well.DefaultCurveSet.DepthCurve.Units
							+ ") are not supported by the Image Processor.");
					}
					// The largest accelerometer shift feeds into every processing range, and from
					// there into its overdraw.
					double maximumAccelerometerShiftINWellUnits = InitialiseAccelerometerPreview();
					processingRanges = GetProcessingRanges(maximumAccelerometerShiftINWellUnits);
					// Arrays are sized only after the ranges are known, because their length
					// depends on the largest overdraw. The iterator range then spans all ranges
					// plus their overdraw.
					InitialiseArrays(processingRanges);
					SetIteratorRange(processingRanges);
					// Colour mapping uses the separate histogram depth window rather than the
					// drawn window.
					ProcessingRanges histogramProcessingRange = GetHistogramRanges(maximumAccelerometerShiftINWellUnits);
					InitialiseColorMapper(worker, histogramProcessingRange, maximumAccelerometerShiftINWellUnits);
					InitialiseDataPointRendering();
					if (IsReinitialisationRequired())
					{
						// we have to restart
						continue;
					}					
				}
				state = RendererState.Working;
			}            
        }

		/// <summary>
		/// Widens the iterator to cover every range plus its overdraw. For example, ranges 100–200
		/// with overdraw 5 and 150–300 with overdraw 10 give 95–310. With no ranges,
		/// double.MaxValue and double.MinValue are passed unchanged.
		/// </summary>
		private void SetIteratorRange(ProcessingRanges processingRanges)
		{
			double minimumDepth = double.MaxValue;
			double maximumDepth = double.MinValue;
			double temporaryDepth;
			foreach(ProcessingRange processingRange in processingRanges)
			{
				temporaryDepth = processingRange.StartDepth - processingRange.OverdrawDetails.OverdrawInWellUnits;
				if(temporaryDepth < minimumDepth)
				{
					minimumDepth = temporaryDepth;
				}
				temporaryDepth = processingRange.EndDepth + processingRange.OverdrawDetails.OverdrawInWellUnits;
				if(temporaryDepth > maximumDepth)
				{
					maximumDepth = temporaryDepth;
				}
			}
			iterator.SetRange(minimumDepth, maximumDepth);
		}



		/// <summary>
		/// One range over the full depth extent of the tool's reference curve.
		/// </summary>
		protected virtual ProcessingRanges GetStaticProcessingRanges(double maximumAccelerometerShiftINWellUnits)
		{
			ICurve referenceCurve = tool.GetReferenceCurve();
			ProcessingRanges ranges = new ProcessingRanges();
			ranges.Add(new ProcessingRange(drawingSettings.Well, tool, referenceCurve.TopDepth, referenceCurve.BottomDepth, iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftINWellUnits, drawingSettings.ToolSettings.DepthShifting));
			return ranges;
		}

		/// <summary>
		/// Covers the whole reference curve unless the tool uses zones. In that case there is one
		/// range per active zone, and an empty set when no zone is active.
		/// </summary>
		protected virtual ProcessingRanges GetStaticHistogramProcessingRanges(double maximumAccelerometerShiftINWellUnits)
		{
			ICurve referenceCurve = tool.GetReferenceCurve();
			ProcessingRanges ranges = new ProcessingRanges();
			if (!tool.UseZones)
			{
				ranges.Add(new ProcessingRange(drawingSettings.Well, tool, referenceCurve.TopDepth, referenceCurve.BottomDepth, iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftINWellUnits, drawingSettings.ToolSettings.DepthShifting));
				return ranges;
			}

			foreach(IZone zone in tool.ActiveZones)
			{
				ranges.Add(new ProcessingRange(drawingSettings.Well, tool, zone.TopDepth, zone.BottomDepth, iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftINWellUnits, drawingSettings.ToolSettings.DepthShifting));
			}

			return ranges;
		}

		/// <summary>
		/// Virtual, so derived renderers can supply several ranges. Process loops over all of them
		/// for each row.
		/// </summary>
		protected virtual ProcessingRanges GetProcessingRanges(double maximumAccelerometerShiftInWellUnits)
		{
			ProcessingRanges ranges = new ProcessingRanges();
			ranges.Add(new ProcessingRange(drawingSettings.Well, tool, drawingSettings.TopDepth, drawingSettings.BottomDepth, iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftInWellUnits, drawingSettings.ToolSettings.DepthShifting));
			return ranges;
		}

		protected virtual ProcessingRanges GetHistogramRanges(double maximumAccelerometerShiftInWellUnits)
		{
			ProcessingRanges ranges = new ProcessingRanges();
			ranges.Add(new ProcessingRange(drawingSettings.Well, tool, drawingSettings.TopHistogramDepth, drawingSettings.BottomHistogramDepth, iterator, depthHelper, indexHelper, wellUnit, renderSettings, maximumAccelerometerShiftInWellUnits, drawingSettings.ToolSettings.DepthShifting));
			return ranges;
		}

		/// <summary>
		/// Rebuilt each time Process enters a range, so the row and depth calculations made inside
		/// ProcessRow use the current direction and that range's overdraw.
		/// </summary>
		private void InitialiseProcessingRange(IProcessingRange range)
		{
			currentRange = range;
			indexHelper = new IndexHelper(iterator, accelerometerDepthShiftIterator, depthHelper, direction, 
				depthGain, depthOffset, range.OverdrawDetails);
		}

		private double InitialiseAccelerometerPreview()
		{			
			// Depth-shift preview applies only with the option enabled and a non-blank curve name;
			// otherwise the shift is zero.
			if (renderSettings.EnableCurveDepthShifting && renderSettings.DepthShiftCurveName.Trim() != "")
			{
				return InitialiseAccelerometerDepthShift();
			}					
			return 0;
		}

		private void InitialiseBitmap(Worker worker, double oldDepthGain)
		{
			if (drawingSettings.CreateBitmap)
			{
				// When the row scale is unchanged within tolerance, CopyOverlap keeps shared
				// pixels and picks the render direction. Otherwise the bitmap is cleared and the
				// direction stays as before.
				if (Math.Abs(depthGain - oldDepthGain) < doubleComparisonTolerance)
				{
					direction = CopyOverlap(worker, bitmapData, drawingSettings.TopDepth, drawingSettings.BottomDepth);
				}
				else
				{
					ClearBitmap(worker, bitmapData, true);
				}
			}
		}


		private bool GetDepthShiftAlreadyApplied()
		{
			// Pad-based tools report IsOnDepth; every other tool gives false.
			if (tool is PadBasedTool)
			{
				return (tool as PadBasedTool).IsOnDepth;
			}
			return false;
		}

		private void InitialiseIterator()
		{
			// The iterator is created once and kept across reinitialisations. AddCurveToIterator
			// skips null curves and curves already present.
			if (iterator == null)
			{
				iterator = drawingSettings.Well.GetCurveDataIterator();
				List<ICurve> allCurves = tool.GetAllCurves();
				foreach (ICurve curve in allCurves)
				{
					AddCurveToIterator(curve);
				}
			}

			ICurve referenceCurve = tool.GetReferenceCurve();
			// The reference curve is set again on every pass. Array curves (YDimension above 1)
			// use the array reference mode, and single-value curves use the curve-set mode.
			if ( referenceCurve.YDimension > 1)
			{
				iterator.SetArrayReferenceCurve(referenceCurve);
			}
			else
			{
				iterator.SetReferenceCurveSet(referenceCurve);
			}
		}

        private void InitialiseWellUnits()
        {
            wellUnit = UnitHelper.GetWellDepthUnit(drawingSettings.Well);
            renderSettings.DepthUnit = wellUnit;
			wellUnitsToInches = new Scalar(wellUnit);
        }

		private void InitialiseAverageRendering()
		{
			// Averages are considered only when enabled and not producing hardcopy output.
			// ShouldRenderAverages then decides from the row size.
			if (drawingSettings.ToolSettings.DrawAverages && !drawingSettings.HardcopyOutput)
			{
				renderAverages = ShouldRenderAverages(tool, wellUnit, drawingSettings.TopDepth, drawingSettings.BottomDepth, drawingSettings.ImageSize.Height);
			}
			else
			{
				renderAverages = false;
			}
		}

		private void InitialiseArrays(IEnumerable<IProcessingRange> ranges)
		{
			maximumOverdrawInRows = 0;
			foreach (ProcessingRange range in ranges)
			{
				if (range.OverdrawDetails.OverdrawInRows > maximumOverdrawInRows)
				{
					maximumOverdrawInRows = range.OverdrawDetails.OverdrawInRows;
				}
			}
			// One extra slot beyond Height + 2*overdraw; GetImageDepthInformation skips only
			// the top overdraw.
			depthInformation = new DepthInformation[GetNumberOfRowsToRender() + 1];
			processingInformation = new RenderInformation[depthInformation.Length];
			// Every processing-information slot is pre-filled, so GetProcessingInformation never
			// returns null for an index in range, whereas depthInformation entries start null. For
			// example, Height 400 with overdraw 20 gives 441 slots of each.
			for(int i=0; i< processingInformation.Length; i++)
			{
				processingInformation[i] = new RenderInformation();
			}
			// Sized to the visible height only and recreated on each setup, which resets every
			// cleared-row flag.
			rowsCleared = new bool[drawingSettings.ImageSize.Height];
		}

		private void InitialiseRenderDirection()
		{
			// Forward rendering starts at buffer row 0. Backward rendering resets the iterator to
			// its far end and starts at the last buffer row, rows - 1.
			if (direction == RenderDirection.Forwards)
			{
				iterator.Reset();
				yIndex = 0;
				yIndexAsDouble = 0;
			}
			else
			{
				iterator.Reset(true);
				yIndex = GetNumberOfRowsToRender() - 1;
				yIndexAsDouble = yIndex;
			}			
		}

		private int GetNumberOfRowsToRender()
		{
			return GetNumberOfRowsToRender(maximumOverdrawInRows);
		}

		/// <summary>
		/// Visible height plus overdraw rows above and below. For example, Height 400 with overdraw
		/// 20 gives 440 rows.
		/// </summary>
		private int GetNumberOfRowsToRender(int overdrawRows)
		{
			return drawingSettings.ImageSize.Height + (overdrawRows * 2);			
		}

		private void RememberPreviousValues()
		{
            previousTopDepth = drawingSettings.TopDepth;
            previousBottomDepth = drawingSettings.BottomDepth;
            previousTopDrawDepth = drawingSettings.TopDrawDepth;
            previousBottomDrawDepth = drawingSettings.BottomDrawDepth;
            previousImageWidth = drawingSettings.ImageSize.Width;
            previousImageHeight = drawingSettings.ImageSize.Height;
			previousDepthGain = depthGain;
        }

		public IDynamicMapPopulator DynamicMapPopulator
		{
			get
			{
				return dynamicMapPopulator;
			}
		}

		private void InitialiseColorMapper(Worker worker, IEnumerable<IProcessingRange> ranges, double maximumAccelerometerShiftInWellUnits)
		{
			// NoBins needs no mapping, because GetBinValue then uses raw values directly.
			if (drawingSettings.PaletteSettings.histogramMethod == FastHistogramMethods.NoBins)
			{
				return;
			}

			if (drawingSettings.PaletteSettings.Normalization != ColorMappingTypes.Static)
			{
				double tempDepthGain = depthGain;
				double tempDepthOffset = depthOffset;
				ICurve referenceCurve = tool.GetReferenceCurve();
				// Rows of data in the histogram window: depth span / spacing * YDimension, rounded
				// up. For example, 1000 units at spacing 0.1 with YDimension 1 gives 10000 rows,
				// and endForGain caps the population at 5000.
				int wellRows = (int)Math.Ceiling((drawingSettings.BottomHistogramDepth - drawingSettings.TopHistogramDepth) * (1 / referenceCurve.CurveSet.Spacing) * referenceCurve.YDimension);
				int endForGain = Math.Min(5000, wellRows);
				IndexHelper.CalculateDepthGainAndOffset(0, endForGain, drawingSettings.TopHistogramDepth,
													   drawingSettings.BottomHistogramDepth, ref tempDepthGain, ref tempDepthOffset);

				double tempClipMin = drawingSettings.PaletteSettings.ClipMin;
				double tempClipMax = drawingSettings.PaletteSettings.ClipMax;

				// Only the Clipped population type keeps the palette clip limits. Other types use
				// the tool's full sample range. Logarithmic scaling then takes log10(limit +
				// addition) of whichever pair is chosen.
				if (drawingSettings.PaletteSettings.histogramPopulationType != HistogramPopulationMethods.Clipped)
				{
					tempClipMin = tool.MinimumSampleValue;
					tempClipMax = tool.MaximumSampleValue;
				}

				if (drawingSettings.PaletteSettings.histogramScale == HistogramScaleMethods.Logarithmic)
				{
					tempClipMin = Math.Log10(tempClipMin + drawingSettings.PaletteSettings.histogramScaleAddition);
					tempClipMax = Math.Log10(tempClipMax + drawingSettings.PaletteSettings.histogramScaleAddition);
				}

				// A populator shared through settings is reused: only its gain and offset are
				// updated before marking it complete, and nothing is added to it here.
				if (settings.DynamicMapPopulator != null)
				{
					dynamicMapPopulator = settings.DynamicMapPopulator;
					dynamicMapPopulator.SetGainAndOffset(tempDepthGain, tempDepthOffset);
					dynamicMapPopulator.PopulationComplete();
				}
				else
				{
					dynamicMapPopulator = DynamicMapPopulatorFactory.CreateDynamicMapPopulator(GetDynamicMapPopulatorSettings());
					dynamicMapPopulator.ResetPopulation();
					dynamicMapPopulator.SetGainAndOffset(tempDepthGain, tempDepthOffset);
					dynamicMapPopulator.SetDataMinMax(tempClipMin, tempClipMax);
					// A new populator is filled now unless a selected range with a non-zero
					// DepthRange is active; in that case it is left empty here.
					if (!drawingSettings.PaletteSettings.SelectedRange || (settings.PaletteSettings.SelectedRange && settings.PaletteSettings.DepthRange == 0))
					{
						if (settings.CreateBitmap)
						{
							Feedback(worker, true);
						}
						dynamicMapPopulator.AddValuesToDynamicMap(ranges, 0, endForGain, yIndex);
						dynamicMapPopulator.PopulationComplete();
					}
					//else we should have a dynamic map which will be populated when moving through the image
				}
			}
			else
			{
				// Static mapping is built once. It stays in place while dynamicMapPopulator is
				// non-null, even across reinitialisations.
				if (dynamicMapPopulator == null)
				{
					PopulateStaticColourMap(ranges, maximumAccelerometerShiftInWellUnits);
				}
			}
		}

		/// <summary>
		/// Builds a linear colour map from the whole reference curve rather than the drawn window,
		/// so colours stay fixed while scrolling.
		/// </summary>
		private void PopulateStaticColourMap(IEnumerable<IProcessingRange> ranges, double maximumAccelerometerShiftInWellUnits)
		{
			double staticDepthGain = 0;
			double staticDepthOffset = 0;
			ICurve referenceCurve = tool.GetReferenceCurve();
			ProcessingRanges histogramRanges = GetStaticHistogramProcessingRanges(maximumAccelerometerShiftInWellUnits);
			int wellRows = (int)Math.Ceiling((referenceCurve.BottomDepth - referenceCurve.TopDepth) * (1 / referenceCurve.CurveSet.Spacing) * referenceCurve.YDimension);
			//If well is large then we only take a portion of the curve
			if (wellRows > 5000)
			{
				if (wellRows / 4 < 5000)
				{
					wellRows = 5000;
				}
				else
				{
					wellRows = wellRows / 4;
				}
			}
			int endForGain = wellRows;
			if (!drawingSettings.UseNewRenderLogic)
			{
				endForGain = Math.Min(5000, wellRows);
			}
			IndexHelper.CalculateDepthGainAndOffset(0, endForGain, referenceCurve.TopDepth,
												   referenceCurve.BottomDepth, ref staticDepthGain, ref staticDepthOffset);
			DynamicMapPopulatorSettings settings = GetDynamicMapPopulatorSettings();
			settings.DepthGain = staticDepthGain;
			settings.DepthOffset = staticDepthOffset;
			settings.NormalizationMode = PaletteSettings.NormalizationMode.Linear;
			settings.histogramMethod = drawingSettings.PaletteSettings.histogramMethod;
			settings.histogramScale = drawingSettings.PaletteSettings.histogramScale;
			settings.histogramScaleAddition = drawingSettings.PaletteSettings.histogramScaleAddition;
			settings.Clip = drawingSettings.PaletteSettings.Clip;
			settings.ClipMax = drawingSettings.PaletteSettings.ClipMax;
			settings.ClipMin = drawingSettings.PaletteSettings.ClipMin;
			IndexHelper indexHelper = new IndexHelper(iterator, accelerometerDepthShiftIterator, depthHelper, RenderDirection.Forwards, staticDepthGain, staticDepthOffset, new OverdrawDetails());
			// because some techniques need to check depth ranges ( eg. CMA cluster finding)
			// we need an up-to-date overdrawDetails object 
			OverdrawDetails overdrawDetails;
			OverdrawHelper overdrawHelper = new OverdrawHelper();
			// The first helper, with empty overdraw, is used only to compute the real overdraw. A
			// second helper carrying that overdraw and the current direction is then handed to the
			// populator.
			overdrawDetails = overdrawHelper.CalculateOverdraw(tool, iterator, depthHelper, indexHelper, wellUnit, renderSettings, referenceCurve.TopDepth, referenceCurve.BottomDepth, maximumAccelerometerShiftInWellUnits);
			// By-sample depth shifting switches off the overdraw's DepthShiftingRequired flag for
			// the static map.
			overdrawDetails.DepthShiftingRequired = overdrawDetails.DepthShiftingRequired && (drawingSettings.ToolSettings.DepthShifting != DepthShiftTypes.BySample);
			indexHelper = new IndexHelper(iterator, accelerometerDepthShiftIterator, depthHelper, direction, staticDepthGain, staticDepthOffset, overdrawDetails);
			settings.IndexHelper = indexHelper;
			dynamicMapPopulator = DynamicMapPopulatorFactory.CreateDynamicMapPopulator(settings);
			dynamicMapPopulator.ResetPopulation();
			dynamicMapPopulator.SetDataMinMax(drawingSettings.PaletteSettings.ClipMin, drawingSettings.PaletteSettings.ClipMax);
			dynamicMapPopulator.AddValuesToDynamicMap(histogramRanges, 0, endForGain, 0);
			dynamicMapPopulator.PopulationComplete();
		}

		/// <summary>
		/// Averages are drawn when one image row covers at least the larger of the minimum and the
		/// reference curve's sample spacing.
		/// </summary>
		private bool ShouldRenderAverages(Tool tool, Unit wellUnit, double topDepth, double bottomDepth, int imageHeight)
		{
			if (minimumForAverages == null)
			{
				if (wellUnit.CanConvert(ToolRenderer.feet))
				{
					minimumForAverages = new Scalar(ToolRenderer.feet, minimumFeetForAverages);
				}
				else
				{
					minimumForAverages = new Scalar(wellUnit, minimumFeetForAverages);
				}
			}
			// For example, depths 0 to 1000 over 500 rows give 2 units per row, so with spacing
			// 0.5 averages are drawn. Depths 0 to 100 over 500 rows give 0.2, so they are not.
			double pixelWidth = (bottomDepth - topDepth) / imageHeight;
			return (pixelWidth >= Math.Max(minimumForAverages.GetValue(wellUnit), tool.GetReferenceCurve().CurveSet.Spacing ));
		}

		/// <summary>
		/// Takes a snapshot of the current direction, iterator, helpers, gain and offset, so call
		/// it only after ReInitialise has set them.
		/// </summary>
		private DynamicMapPopulatorSettings GetDynamicMapPopulatorSettings()
		{
			DynamicMapPopulatorSettings settings = new DynamicMapPopulatorSettings();
			settings.DynamicMap = ColorMapFactory.CreateColourMapper(drawingSettings.PaletteSettings.Normalization, 0, 1, 99, drawingSettings.PaletteSettings.histogramMethod);
			settings.Tool = tool;
			settings.Direction = direction;
			settings.Iterator = iterator;
			settings.DepthHelper = depthHelper;
			settings.IndexHelper = indexHelper;
			settings.AccelerometerHelper = accelerometerHelper;
			settings.DepthGain = depthGain;
			settings.DepthOffset = depthOffset;
			settings.ImageHeight = drawingSettings.ImageSize.Height;
			settings.IncludeSwingArmOffsets = renderSettings.IncludeSwingArmOffsets;
			settings.RenderAverages = renderAverages;
			settings.WellUnit = wellUnit;
			settings.histogramMethod = drawingSettings.PaletteSettings.histogramMethod;
			settings.histogramPopulationType = drawingSettings.PaletteSettings.histogramPopulationType;
			settings.histogramScale = drawingSettings.PaletteSettings.histogramScale;
			settings.histogramScaleAddition = drawingSettings.PaletteSettings.histogramScaleAddition;
			return settings;
		}

		/// <summary>
		/// Gets whether this <c>ToolRenderer</c> is in accelerometer preview mode.
		/// </summary>
		/// <remarks>The <c>ToolRenderer</c> is only in accelerometer preview mode if the corresponding option is
		/// selected and if a curve has been specified for accelerometer correction.</remarks>
		/// <returns></returns>
		protected bool InAccelerometerPreviewMode()
		{
			// Also false until accelerometerDepthShiftIterator exists with a positive Count, which
			// happens only after InitialiseAccelerometerDepthShift finds the named curve.
			return renderSettings.EnableCurveDepthShifting && 
				(renderSettings.DepthShiftCurveName.Trim() != "") &&
				accelerometerDepthShiftIterator != null &&
				accelerometerDepthShiftIterator.Count > 0;
		}

		/// <summary>
		/// Returns the largest absolute shift found on the visible rows, converted from the shift
		/// curve's units to the well unit. It returns 0 when the curve is missing, every sample is
		/// null, or the largest shift is zero.
		/// </summary>
		private double InitialiseAccelerometerDepthShift()
		{
			ICurve shiftCurve = drawingSettings.Well.FindCurve(renderSettings.DepthShiftCurveName, true);
			if (shiftCurve != null)
			{
				// The shift iterator is created and given its curve only once, then reused on
				// later reinitialisations.
				if (accelerometerDepthShiftIterator == null)
				{
					accelerometerDepthShiftIterator = drawingSettings.Well.GetCurveDataIterator();
					if (shiftCurve != null)
					{
						accelerometerDepthShiftIterator.Add(shiftCurve);
						if (shiftCurve.YDimension > 1)
						{
							accelerometerDepthShiftIterator.SetArrayReferenceCurve(shiftCurve);
						}
						else
						{
							accelerometerDepthShiftIterator.SetReferenceCurveSet(shiftCurve);
						}
					}
				}
				accelerometerHelper = new AccelerometerHelper(drawingSettings.Well, accelerometerDepthShiftIterator, renderSettings.AccelerometerOffsetInches);
				accelerometerHelper.DepthShiftType = renderSettings.DepthShifting;
				double maximumAccelerometerShiftInWellUnits = 0;
				bool allNull = true;
				// One depth per visible row, taken from the temporary forward helper. Null samples
				// are ignored for the maximum.
				for (int i = 0; i < drawingSettings.ImageSize.Height; i++)
				{
					double depth = indexHelper.CalculateDepthForYPosition(i);
					accelerometerDepthShiftIterator.MoveToDepth(depth, false);
					double shiftInWellUnits = accelerometerDepthShiftIterator.Current;
					if (!NumericMeasurement.IsNullValueDouble(shiftInWellUnits) && Math.Abs(shiftInWellUnits) > maximumAccelerometerShiftInWellUnits)
					{
						maximumAccelerometerShiftInWellUnits = Math.Abs(shiftInWellUnits);
					}
					if (!NumericMeasurement.IsNullValueDouble(shiftInWellUnits))
					{
						allNull = false;
					}
				}
				if (maximumAccelerometerShiftInWellUnits != 0 && shiftCurve != null && !allNull)
				{
					// The shift curve's units are read from the length category before conversion
					// to the well depth unit.
					Scalar accelerometerShiftInWellUnits = new Scalar(UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(shiftCurve.Units));
					accelerometerShiftInWellUnits.Value = maximumAccelerometerShiftInWellUnits;
					return accelerometerShiftInWellUnits.GetValue(wellUnit);
				}
				else
				{
					return 0;
				}
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Reuses pixels when the new depth window overlaps the previous one, clears the rest, and
		/// returns the direction in which to render the missing rows. It needs currentRange from an
		/// earlier run; otherwise the whole bitmap is cleared.
		/// </summary>
		private RenderDirection CopyOverlap(Worker worker, BitmapData bitmapData, double topDepth, double bottomDepth)
		{
			if (drawingSettings.CreateBitmap)
			{
				lock (bitmapLock)
				{
					if (bitmapData != null)
					{
						int startOverlapRow = 0;
						int endOverlapRow = 0;
						int startRowToDraw = 0;
						RenderDirection newDirection = RenderDirection.Backwards;
						bool shiftOverlap = false;
						if (currentRange != null)
						{
							// New bottom inside the old window: the old top rows move down to
							// where the previous top now falls, rows above them are cleared, and
							// rendering runs forwards to fill them.
							if (IsGreaterThan(bottomDepth, previousTopDepth) &&
								IsLessThan(bottomDepth, previousBottomDepth))
							{
								startOverlapRow = 0;
								// IncreaseDepth and DecreaseDepth turn the depth difference into
								// an offset from topDepth, so the new index helper returns that
								// difference as a row count, less the overdraw.
								endOverlapRow = indexHelper.CalculateYPositionForDepthAsInt(depthHelper.IncreaseDepth(topDepth, depthHelper.DecreaseDepth(bottomDepth, previousTopDepth))) - currentRange.OverdrawDetails.OverdrawInRows;
								startRowToDraw = indexHelper.CalculateYPositionForDepthAsInt(depthHelper.IncreaseDepth(topDepth, depthHelper.DecreaseDepth(previousTopDepth, topDepth))) - currentRange.OverdrawDetails.OverdrawInRows;
								shiftOverlap = true;
								newDirection = RenderDirection.Forwards;
								// Keeps the copied block from running past the bottom of the
								// image.
								if (startRowToDraw + endOverlapRow > drawingSettings.ImageSize.Height)
								{
									endOverlapRow = drawingSettings.ImageSize.Height - startRowToDraw;
								}
							}
							else if (IsGreaterThan(topDepth, previousTopDepth) &&
									 IsLessThan(topDepth, previousBottomDepth))
							{
								startOverlapRow = indexHelper.CalculateYPositionForDepthAsInt(depthHelper.IncreaseDepth(topDepth, depthHelper.DecreaseDepth(topDepth , previousTopDepth))) - currentRange.OverdrawDetails.OverdrawInRows;
								endOverlapRow = indexHelper.CalculateYPositionForDepthAsInt(depthHelper.IncreaseDepth(topDepth, depthHelper.DecreaseDepth (previousBottomDepth, previousTopDepth))) - currentRange.OverdrawDetails.OverdrawInRows;
								startRowToDraw = 0;
								shiftOverlap = true;
								newDirection = RenderDirection.Backwards;
							}
						}
						if (shiftOverlap)
						{
							// All three rows are clamped to 0..Height before the byte copy, so a
							// partial overlap still stays inside the locked buffer.
							startRowToDraw = EnsureBitmapRowValid(startRowToDraw);
							startOverlapRow = EnsureBitmapRowValid(startOverlapRow);
							endOverlapRow = EnsureBitmapRowValid(endOverlapRow);
							byte[] tempBitmap = new byte[(endOverlapRow - startOverlapRow) * bitmapData.Stride];
							IntPtr temp = new IntPtr(bitmapData.Scan0.ToInt64() + (startOverlapRow * bitmapData.Stride));
							ReadPixels(temp, tempBitmap);
							temp = new IntPtr(bitmapData.Scan0.ToInt64() + (startRowToDraw * bitmapData.Stride));
							WritePixels(temp, tempBitmap);
							// so we don't clear rows which we want to keep !!
							if (startRowToDraw == 0)
							{
								// Forced clears do not set rowsCleared, so these rows can still be
								// cleared again normally once rendering reaches them.
								for (int i = endOverlapRow - startOverlapRow; i < drawingSettings.ImageSize.Height; i += (int)Math.Ceiling(yIncrement))
								{
									ClearRow(i, true);
								}
							}
							else
							{
								for (int i = 0; i < startRowToDraw; i += (int)Math.Ceiling(yIncrement))
								{
									ClearRow(i, true);
								}
							}
						}
						else
						{
							// No overlap: rendering runs forwards when the new top is at or past
							// the old top (within tolerance), and backwards otherwise.
							if (IsGreaterThan(topDepth, previousTopDepth) || IsEqual(topDepth, previousTopDepth))
							{
								newDirection = RenderDirection.Forwards;
							}
							ClearBitmap(worker, bitmapData, true);
						}
						// Preview mode always renders forwards, whatever the overlap.
						if (InAccelerometerPreviewMode())
						{
							newDirection = RenderDirection.Forwards;
						}
						return newDirection;
					}
					return RenderDirection.Forwards;
				}
			}
			else
			{
				return RenderDirection.Forwards;
			}
		}

		/// <summary>
		/// Clamps to 0..Height inclusive, because Height is used as an exclusive end row.
		/// </summary>
		private int EnsureBitmapRowValid(int value)
		{
			if (value < 0)
			{
				return 0;
			}
			if (value > bitmapData.Height)
			{
				return bitmapData.Height;
			}
			return value;
		}

		private int[] CopyPalette(int[] palette)
		{
			int[] tempPalette = new int[palette.Length];
			System.Array.Copy(palette, tempPalette, palette.Length);
			return tempPalette;
		}

		/// <summary>
		/// Element-wise comparison; arrays of different lengths are never equal.
		/// </summary>
		private bool PalettesEqual(int[] palette1, int[] palette2)
		{
			if (palette1.Length != palette2.Length)
			{
				return false;
			}
			for (int i = 0; i < palette1.Length; i++)
			{
				if (palette1[i] != palette2[i])
				{
					return false;
				}
			}
			return true;
		}

		private bool IsEqual(double double1, double double2)
		{
			return IsEqual(double1, double2, doubleComparisonTolerance);
		}

		/// <summary>
		/// Exact match, or a difference no larger than the tolerance.
		/// </summary>
		private bool IsEqual(double double1, double double2, double tolerance)
		{
			if (double1 == double2)
			{
				return true;
			}
			if (Math.Abs(double1 - double2) <= tolerance)
			{
				return true;
			}
			return false;
		}

		private bool IsLessThan(double double1, double double2)
		{
			return IsLessThan(double1, double2, doubleComparisonTolerance);
		}

		/// <summary>
		/// Ordering follows the depth helper's IsDepthBefore, not plain numeric comparison.
		/// </summary>
		private bool IsLessThan(double double1, double double2, double tolerance)
		{
			return depthHelper.IsDepthBefore(double1, double2, doubleComparisonTolerance);
		}

		private bool IsGreaterThan(double double1, double double2)
		{
			return IsGreaterThan(double1, double2, doubleComparisonTolerance);
		}

		private bool IsGreaterThan(double double1, double double2, double tolerance)
		{
			return depthHelper.IsDepthAfter(double1, double2, tolerance);
		}

		#region Process results
		/// <summary>
		/// SourceCopy writes source pixels, alpha included, without blending onto the blank target;
		/// bicubic interpolation scales them to the requested size.
		/// </summary>
		private System.Drawing.Bitmap StretchBitmap(System.Drawing.Bitmap source, System.Drawing.Rectangle size)
		{
			Bitmap temp = new System.Drawing.Bitmap(size.Width, size.Height);
			using (Graphics graphics = Graphics.FromImage(temp))
			{
				graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
				graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
				graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                graphics.DrawImage(source, size, new Rectangle(0, 0, source.Width, source.Height), GraphicsUnit.Pixel);
			}
			return temp;
		}

		/// <summary>
		/// Returns a clone so the caller's bitmap is independent of the working one. Filters and
		/// stretching apply only to that copy. Spectra plots return the bitmap alone, while other
		/// plots add visible-row depth information, elapsed milliseconds and raw values.
		/// </summary>
		protected override object GetThreadResult()
		{
			System.Drawing.Bitmap tempBitmap = null;
			if (drawingSettings.CreateBitmap)
			{
				tempBitmap = bitmap.Clone() as Bitmap;
				if (drawingSettings.ToolSettings.EnhancementSettings.EnableFilters)
				{
					tempBitmap = FilterManager.Instance.ApplyFilters(drawingSettings.ToolSettings.EnhancementSettings.Filters, tempBitmap);
				}
				if (resizeImageOnReturn)
				{
					Bitmap temp = StretchBitmap(tempBitmap, actualImageSize);
					tempBitmap.Dispose();
					tempBitmap = temp;
				}
			}
			if (plotType == ImageAnalysisPlotType.Spectra)
            {
				return new RenderingProgress(drawingSettings.ID, tempBitmap);
			}
			return new RenderingProgress(drawingSettings.ID, tempBitmap, GetImageDepthInformation(),
				(int)System.DateTime.Now.Subtract(startTime).TotalMilliseconds, rawDataValueList);

		}

		protected override object GetProgressResult()
		{
			// The bits are unlocked and bitmapData cleared before cloning; the next PreProcess
			// locks them again through CheckBitmapLock.
			if (drawingSettings.CreateBitmap)
			{
				if (bitmapData != null)
				{
					lock (bitmapLock)
					{
						bitmap.UnlockBits(bitmapData);
						bitmapData = null;
					}
				}
			}

			System.Drawing.Bitmap tempBitmap = null;
			if (drawingSettings.CreateBitmap)
			{
				lock (bitmapLock)
				{
					tempBitmap = bitmap.Clone() as Bitmap;
					if (resizeImageOnReturn)
					{
						Bitmap temp = StretchBitmap(tempBitmap, actualImageSize);
						tempBitmap.Dispose();
						tempBitmap = temp;
					}
				}
			}

			return new RenderingProgress(drawingSettings.ID, tempBitmap);
		}
		#endregion

		protected override void PreProcess()
		{
			// Relocks the bits that a progress result or message may have released.
			CheckBitmapLock();            
			if (plotType != ImageAnalysisPlotType.Spectra || imageToolDepthMatch == null)
			{
				// Scrolling normalisation is updated before each row once setup has finished, but
				// only when a populator exists and the histogram method uses bins.
				if (state == RendererState.Working && dynamicMapPopulator != null && drawingSettings.PopulateDynamicMap && drawingSettings.PaletteSettings.histogramMethod != FastHistogramMethods.NoBins)
				{
					dynamicMapPopulator.PopulateScrollingNormalization(processingRanges, settings, drawingSettings, yIndex);
				}
			}
			else
			{
				// Spectra plots skip row processing entirely. PostProcess draws the depth-matched
				// image instead.
				state = RendererState.Complete;
			}
		}

		protected override void PostProcess(bool cancelled)
		{
			if (plotType == ImageAnalysisPlotType.Spectra && imageToolDepthMatch != null)
			{				
				// Spectra path: unlocks the bits so the tool image from ImageToolDepthMatch can be
				// drawn at the origin with GDI+, then locks them again.
				if (bitmapData != null)
				{
					bitmap.UnlockBits(bitmapData);
					Bitmap toolImage = imageToolDepthMatch.GetImageToolBitmap(tool, actualImageSize, settings.TopDrawDepth, settings.BottomDrawDepth, wantStaticCorrelationImage, false);
					if (toolImage != null)
					{
						using (Graphics graphics = Graphics.FromImage(bitmap))
						{
							graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
							graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
							graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
							graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
							graphics.DrawImage(toolImage, 0, 0, new Rectangle(0, 0, toolImage.Width, toolImage.Height), GraphicsUnit.Pixel);
						}
					}
					bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
				}
			}
			else
			{
				// Streams are closed only on a normal finish. In preview mode the bitmap is
				// cleared and every stream is rendered in one pass here, because Process skips
				// per-row rendering in preview.
				if (!cancelled)
                {
					lock (pointStreamLock)
					{
						foreach (PointStream pointStream in pointStreams)
						{
							pointStream.Close();
						}
					}
                }                

                if (drawingSettings.CreateBitmap)
                {
                    if (!cancelled)
                    {						
						if (InAccelerometerPreviewMode())
						{
							ClearBitmap(null, bitmapData, false);
						}
						RenderPointStreams();
					}
					// The bits end unlocked, whether or not rendering was cancelled.
					lock (bitmapLock)
					{
						if(bitmapData != null)
						{
							bitmap.UnlockBits(bitmapData);
							bitmapData = null;
						}
					}					
				}
			}
		}

        private void CheckDiscriminators( )
        {
            // Reset for every row. Only luminance thresholding with at least one discriminator can
            // mark a row as bad data.
            isBadData = false;
            if( tool.DoThresholding && tool.ThresholdType == Tool.ThresholdingHistogramType.Luminance )
            { 
                if( tool.ThresholdDiscriminators != null && tool.ThresholdDiscriminators.Count > 0)
                {
                    // Array-curve mode passes the iterator's current array index; other modes pass
                    // 1.
                    if( iterator.Mode == CurveDataIteratorMode.ArrayCurve)
                    {
                         if( !tool.ThresholdDiscriminators.CheckDiscriminators( settings.Well, iterator.Index, 1, iterator.ArrayIndex, iterator.ReferenceCurve.CurveSet, true ))
                        {
                            isBadData = true;
                        }
                    }
                    else
                    {
                        if( !tool.ThresholdDiscriminators.CheckDiscriminators( settings.Well, iterator.Index, 1, 1, iterator.ReferenceCurve.CurveSet, true))
                        {
                            isBadData = true;
                        }
                    }

                }
            }
        }

		protected override void Process(Worker worker)
		{
            // Percentage of buffer rows done. For example, yIndex 220 of 440 rows gives 50.
            progress = ((float)yIndex / (float)GetNumberOfRowsToRender()) * 100;
			foreach (IProcessingRange range in processingRanges)
			{
				InitialiseProcessingRange(range);
				// Rows where the iterator cannot be placed are cleared, but only for the first
				// range or a reference range, so later ranges do not wipe rows that earlier ranges
				// drew.
				if (indexHelper.MoveIteratorToDepthIndex(yIndex, true, range.VerticalOffsetInWellUnits))
				{
					if (state == RendererState.Working)
					{
                        CheckDiscriminators();
						ProcessRow(yIndex);
					}
				}
				else
				{
					if (yIndex - currentRange.OverdrawDetails.OverdrawInRows >= 0)
					{
						bool shouldClear = ((range == processingRanges[0]));
						if (range.IsReference)
						{
							shouldClear = true;
						}
						if (shouldClear)
						{
							ClearRow(yIndex - currentRange.OverdrawDetails.OverdrawInRows);
						}
					}
				}
			}
			// Points are painted after every row except in preview mode, where PostProcess paints
			// them all at the end.
			if (!InAccelerometerPreviewMode())
			{
				RenderPointStreams();
			}
			Feedback(worker);
			MoveToNextImageRow();
		}

		/// <summary>
		/// Called from ProcessRow to prepare a row. It returns false past the end of the buffer,
		/// creates the row's depth information once, sets currentDepth and clears the visible row
		/// unless preview is on.
		/// </summary>
		protected bool InitialiseProcessRow(int yIndex)
		{
			if (!DepthIndexValid(yIndex))
			{
				return false;
			}
			DepthInformation information = GetDepthInformation(yIndex);
            if( information == null )
			{
				information = tool.InitialiseDepth(iterator, indexHelper.CalculateDepthForYPosition(yIndex), renderSettings, GetProcessingInformation(yIndex), accelerometerHelper);
				SetDepthInformation(yIndex, information);
			}
			currentDepth = indexHelper.CalculateDepthForYPosition(yIndex);

			if (!InAccelerometerPreviewMode() && 
				(yIndex - currentRange.OverdrawDetails.OverdrawInRows >= 0 &&
				yIndex - currentRange.OverdrawDetails.OverdrawInRows < drawingSettings.ImageSize.Height))
			{
				ClearRow(yIndex - currentRange.OverdrawDetails.OverdrawInRows);
			}
			return true;
		}

        /// <summary>
        /// Like ProcessSampleNew, but with an explicit sample width, and pixel scale and depth
        /// offset taken from sample 0 of the set. Samples rejected by the depth discriminators are
        /// dropped before any colouring.
        /// </summary>
        protected void ProcessRotationalSample(PointRow pointRow, double rawValue, int sampleSetIndex, int sampleIndex,  double rotationalShift, double sampleWidth, string dataKey = null)
        {
			if (!settings.CheckDiscriminators(currentDepth))
			{
				return;
			}
			// Logarithmic scaling uses log10(value + addition). Static mapping then clips to the
			// palette limits before colouring.
			if (drawingSettings.PaletteSettings.histogramScale == HistogramScaleMethods.Logarithmic)
			{
				rawValue = Math.Log10(rawValue + drawingSettings.PaletteSettings.histogramScaleAddition);
			}
			double normalisedValue = rawValue;
			if (drawingSettings.PaletteSettings.Normalization == ColorMappingTypes.Static)
			{
				normalisedValue = ClipValue(normalisedValue);
			}
			double drawingNormalisedValue = 0;
			byte[] drawingColour = null;

			RenderInformation renderInformation = GetProcessingInformation(yIndex);
			SampleSetInformation padInformation = GetSampleSetInformation(yIndex, sampleSetIndex);
			SampleInformation buttonInformation = GetSampleInformation(yIndex, sampleSetIndex, 0);
			int depthShiftedYIndex = DepthShiftSample(this.yIndexAsDouble, ref pointRow, ref renderInformation, ref padInformation, ref buttonInformation, sampleSetIndex, sampleIndex);
			DetermineColor(normalisedValue, depthShiftedYIndex, dataKey, ref drawingNormalisedValue, ref drawingColour);

			// Only points that land on a visible row and lie inside TopDrawDepth..BottomDrawDepth,
			// both ends included, become DataPoints.
			if (depthShiftedYIndex - currentRange.OverdrawDetails.OverdrawInRows >= 0 &&
				depthShiftedYIndex - currentRange.OverdrawDetails.OverdrawInRows < drawingSettings.ImageSize.Height)
			{
				double depthForShiftedYIndex = indexHelper.CalculateDepthForYPosition(depthShiftedYIndex);
				if (depthHelper.IsDepthAfter(depthForShiftedYIndex, drawingSettings.TopDrawDepth, true) &&
						depthHelper.IsDepthBefore(depthForShiftedYIndex, drawingSettings.BottomDrawDepth, true))
				{
					// Horizontal position is the sample-set centre plus the rotational shift
					// scaled by the derived GetSamplePixelScale.
					double x = padInformation.Centre + (rotationalShift * GetSamplePixelScale(renderInformation, buttonInformation));
					DataPoint dataPoint = GetDataPoint(pointRow, drawingNormalisedValue, drawingColour, sampleWidth, x);
					dataPoint.RawValue = rawValue;
					pointRow.Points.Add(dataPoint);
				}
			}
		}

        /// <summary>
        /// Colours a value the caller has already read. The raw value and colour are stored on the
        /// sample's information, and a DataPoint is added to the possibly depth-shifted row.
        /// </summary>
        protected void ProcessSampleNew(PointRow pointRow, double rawValue, int sampleSetIndex, int sampleIndex, double rotationalShift, string dataKey = null)
        {
			if (!settings.CheckDiscriminators(currentDepth))
			{
				return;
			}
			if (drawingSettings.PaletteSettings.histogramScale == HistogramScaleMethods.Logarithmic)
			{
				rawValue = Math.Log10(rawValue + drawingSettings.PaletteSettings.histogramScaleAddition);
			}
			double normalisedValue = rawValue;
			if (drawingSettings.PaletteSettings.Normalization == ColorMappingTypes.Static)
			{
				normalisedValue = ClipValue(normalisedValue);
			}
			double drawingNormalisedValue = 0;
			byte[] drawingColour = null;

			RenderInformation renderInformation = GetProcessingInformation(yIndex);
			SampleSetInformation sampleSetInformation = GetSampleSetInformation(yIndex, sampleSetIndex);
			SampleInformation sampleInformation = GetSampleInformation(yIndex, sampleSetIndex, sampleIndex);


			int depthShiftedYIndex = DepthShiftSample(this.yIndexAsDouble, ref pointRow, ref renderInformation, ref sampleSetInformation, ref sampleInformation, sampleSetIndex, sampleIndex);
			DetermineColor(normalisedValue, depthShiftedYIndex, dataKey, ref drawingNormalisedValue, ref drawingColour);

			if( sampleInformation != null)
			{
				sampleInformation.RawValue = rawValue;
				sampleInformation.Value = drawingColour;
			}
			if (depthShiftedYIndex - currentRange.OverdrawDetails.OverdrawInRows >= 0 &&
				depthShiftedYIndex - currentRange.OverdrawDetails.OverdrawInRows < drawingSettings.ImageSize.Height)
			{
				double depthForShiftedYIndex = indexHelper.CalculateDepthForYPosition(depthShiftedYIndex);
				if (depthHelper.IsDepthAfter(depthForShiftedYIndex, drawingSettings.TopDrawDepth, true) &&
						depthHelper.IsDepthBefore(depthForShiftedYIndex, drawingSettings.BottomDrawDepth, true))
				{
					double x = sampleSetInformation.Centre + (rotationalShift * GetSamplePixelScale(renderInformation, sampleInformation));
					DataPoint dataPoint = GetDataPoint(pointRow, drawingNormalisedValue, drawingColour, sampleSetInformation, x, sampleSetIndex, sampleIndex);
					dataPoint.RawValue = rawValue;
					pointRow.Points.Add(dataPoint);
				}
			}
		}

        /// <summary>
        /// Reads the value from the iterator through GetSampleValue, then follows the same scaling,
        /// clipping, depth-shift, colouring and visibility steps as ProcessSampleNew.
        /// </summary>
        protected void ProcessSample(PointRow pointRow, ICurve sourceCurve, int sourceIndex, int sampleSetIndex, int sampleIndex, double rotationalShift, string dataKey = null)
        {
			if (!settings.CheckDiscriminators(currentDepth))
			{
				return;
			}
			double value = GetSampleValue(sourceCurve, sourceIndex);
			if (drawingSettings.PaletteSettings.histogramScale == HistogramScaleMethods.Logarithmic)
			{
				value = Math.Log10(value + drawingSettings.PaletteSettings.histogramScaleAddition);
			}
			double normalisedValue = value;
			if (drawingSettings.PaletteSettings.Normalization == ColorMappingTypes.Static)
			{
				normalisedValue = ClipValue(normalisedValue);
			}
			double drawingNormalisedValue = 0;
			byte[] drawingColour = null;

			RenderInformation renderInformation = GetProcessingInformation(yIndex);
			SampleSetInformation sampleSetInformation = GetSampleSetInformation(yIndex, sampleSetIndex);
			SampleInformation sampleInformation = GetSampleInformation(yIndex, sampleSetIndex, sampleIndex);

			int depthShiftedYIndex = DepthShiftSample(this.yIndexAsDouble,	ref pointRow, ref renderInformation, ref sampleSetInformation, ref sampleInformation, sampleSetIndex, sampleIndex);
			DetermineColor(normalisedValue, depthShiftedYIndex, dataKey, ref drawingNormalisedValue, ref drawingColour);

			if (sampleInformation != null)
			{
				sampleInformation.RawValue = value;
				sampleInformation.Value = drawingColour;
			}
			if (depthShiftedYIndex - currentRange.OverdrawDetails.OverdrawInRows >= 0 &&
				depthShiftedYIndex - currentRange.OverdrawDetails.OverdrawInRows < drawingSettings.ImageSize.Height)
			{
				double depthForShiftedYIndex = indexHelper.CalculateDepthForYPosition(depthShiftedYIndex);
				if (depthHelper.IsDepthAfter(depthForShiftedYIndex, drawingSettings.TopDrawDepth, true) &&
						depthHelper.IsDepthBefore(depthForShiftedYIndex, drawingSettings.BottomDrawDepth, true))
				{
					double x = sampleSetInformation.Centre + (rotationalShift * GetSamplePixelScale(renderInformation, sampleInformation));
					DataPoint dataPoint = GetDataPoint(pointRow, drawingNormalisedValue, drawingColour, sampleSetInformation, x, sampleSetIndex, sampleIndex);
					dataPoint.RawValue = value;
					pointRow.Points.Add(dataPoint);
				}
			}
		}

		/// <summary>
		/// Without a Normaliser, the populator gives a bin 0–255 when a histogram method is set, or
		/// a fraction 0–1 otherwise. With one, normalisation depends on depth, and the shared
		/// palette's histogramMethod is set to None so GetColour indexes the palette by fraction.
		/// </summary>
		public void DetermineColor(double value, int sampleYIndex, string dataKey,
			ref double normalisedValue, ref byte[] colour)
		{
			if (Tool.Normaliser == null)
			{
				if (drawingSettings.PaletteSettings.histogramMethod != FastHistogramMethods.None)
				{
					normalisedValue = GetBinValue(value, drawingSettings.PaletteSettings, dataKey);
				}
				else
				{
					normalisedValue = GetNormalisedValue(value, drawingSettings.PaletteSettings, dataKey);
				}
			}
			else
			{
				double depthForSampleYIndex = indexHelper.CalculateDepthForYPosition(sampleYIndex);
				normalisedValue = Tool.Normaliser.Normalise(value, depthForSampleYIndex);
				drawingSettings.PaletteSettings.histogramMethod = FastHistogramMethods.None;
			}

			int colourIndex = GetColour(value, normalisedValue);
			// A negative colour index, or a palette colour equal to the transparent ARGB, becomes
			// the transparent colour in BGR order with alpha 0. Its normalised value becomes NaN.
			if (colourIndex == drawingSettings.PaletteSettings.TransparentColorARGB)
			{
				colour = new byte[4];
				colour[0] = drawingSettings.PaletteSettings.TransparentColor.B;
				colour[1] = drawingSettings.PaletteSettings.TransparentColor.G;
				colour[2] = drawingSettings.PaletteSettings.TransparentColor.R;
				colour[3] = 0;
				normalisedValue = double.NaN;
			}
			else
			{
				colour = ConvertColour(colourIndex);
			}
		}

		protected FENVITEC.IP.ImageAnalysis.Rendering.DataPoints.DataPoint GetDataPoint(PointRow pointRow, double normalisedValue, byte[] colour, double sampleWidth, double x)
		{
			// x is the sample centre, so the point starts half a width to the left. For example, x
			// 50 with width 10 starts at 45.
			double xLeft = x - (sampleWidth / 2);
			FENVITEC.IP.ImageAnalysis.Rendering.DataPoints.DataPoint dataPoint = new FENVITEC.IP.ImageAnalysis.Rendering.DataPoints.DataPoint(pointRow, xLeft, sampleWidth, normalisedValue, colour);
			return dataPoint;
		}

		protected virtual FENVITEC.IP.ImageAnalysis.Rendering.DataPoints.DataPoint GetDataPoint(PointRow pointRow, double normalisedValue, byte[] colour, SampleSetInformation sampleSetInformation, double x, int sampleSetIndex, int sampleIndex)
		{
			double xLeft = x - (sampleSetInformation.SampleWidth / 2);
			FENVITEC.IP.ImageAnalysis.Rendering.DataPoints.DataPoint dataPoint = new FENVITEC.IP.ImageAnalysis.Rendering.DataPoints.DataPoint(pointRow, xLeft, sampleSetInformation.SampleWidth, normalisedValue, colour);
			return dataPoint;
		}

		protected double GetSampleValue(ICurve curve, int sampleIndex)
		{
			int indexInCurve = sampleIndex;
			// In averages mode every sample reads index 0 of the curve.
			if (renderAverages)
			{
				indexInCurve = 0;
			}
			return iterator.ArrayValueByCurve[curve, indexInCurve, iterator.ArrayIndex];
		}

		private void MoveToNextImageRow()
		{
			// Forwards finishes at Height + 2 * overdraw of the current range. Backwards finishes
			// when the row drops below 0.
			if (direction == RenderDirection.Forwards)
			{
				yIndexAsDouble += yIncrement;
				yIndex = indexHelper.GetRowIndexAsInt(yIndexAsDouble);
				if (yIndex >= GetNumberOfRowsToRender(currentRange.OverdrawDetails.OverdrawInRows))
				{
					state = RendererState.Complete;
				}
			}
			else
			{
				yIndexAsDouble -= yIncrement;
				yIndex = indexHelper.GetRowIndexAsInt(yIndexAsDouble);
				if (yIndex < 0)
				{
					state = RendererState.Complete;
				}
			}
		}

		/// <summary>
		/// Null values pass unchanged. Out-of-range values become the nearest limit when Clip is
		/// set, and -999 otherwise. For example, with limits 0 and 100, value 120 becomes 100 or
		/// -999.
		/// </summary>
		private double ClipValue(double value)
		{
			if (!NumericMeasurement.IsNullValueDouble(value))
			{
				if (value < drawingSettings.PaletteSettings.ClipMin)
				{
					if (drawingSettings.PaletteSettings.Clip)
					{
						return drawingSettings.PaletteSettings.ClipMin;
					}
					return -999;
				}
				else
				{
					if (value > drawingSettings.PaletteSettings.ClipMax)
					{
						if (drawingSettings.PaletteSettings.Clip)
						{
							return drawingSettings.PaletteSettings.ClipMax;
						}
						return -999;
					}
				}
			}
			return value;
		}

		protected bool DepthIndexValid(int depthIndex)
		{
			// Only the upper bound is tested.
			if (depthIndex >= depthInformation.Length)
			{
				return false;
			}
			return true;
		}

		protected DepthInformation GetDepthInformation(int depthIndex)
		{
			return depthInformation[depthIndex];
		}

        protected RenderInformation GetProcessingInformation(int depthIndex)
        {
            return processingInformation[depthIndex];
        }
		protected void SetDepthInformation(int depthIndex, DepthInformation information)
		{
			depthInformation[depthIndex] = information;            
		}

		/// <summary>
		/// Returns null when the row has no depth information or no sample sets.
		/// </summary>
		protected SampleSetInformation GetSampleSetInformation(int depthIndex, int padIndex)
		{
			DepthInformation depth = GetDepthInformation(depthIndex);
			if (depth != null )
			{
				if (depth.SampleSets != null)
				{
					return depth.SampleSets[padIndex];
				}
				return null;
			}
			return null;
		}

		/// <summary>
		/// Returns null at whichever level is missing: the row, its sample sets, the set, or its
		/// samples.
		/// </summary>
		protected SampleInformation GetSampleInformation(int depthIndex, int padIndex, int buttonIndex)
		{
			DepthInformation depth = GetDepthInformation(depthIndex);
			if (depth != null && depth.SampleSets != null)
			{
				if (depth.SampleSets[padIndex] != null)
				{
					if (depth.SampleSets[padIndex].Samples != null)
					{
						return depth.SampleSets[padIndex].Samples[buttonIndex];
					}
					return null;
				}
				return null;
			}
			return null;
		}



		protected void ClearRow(int y)
		{
			ClearRow(y, false);
		}

		private void ClearRow(int y, bool force)
		{
			// y is a visible-image row, with callers having already removed the overdraw. Rows
			// outside the flag array or the bitmap are ignored.
			if (drawingSettings.CreateBitmap && rowsCleared != null && y >= 0 && y < rowsCleared.Length)
			{
				lock (bitmapLock)
				{
					if (bitmapData != null)
					{
						//we want to clear the rows we'll be rendering to but as we are passing down we'll clear 
						//the next 'rowHeight' depending how fast we're moving ...
						int start = y;
						// Clears ceil(yIncrement) rows from y in the render direction. With
						// yIncrement 1, forwards clears only y (end y+1) and backwards clears only
						// y (end y-1).
						int end = y + (int)Math.Ceiling(yIncrement);
						int increment = 1;
						if (direction == RenderDirection.Backwards)
						{
							end = y - (int)Math.Ceiling(yIncrement);
							increment = -1;
						}
						for (int i = start;
								((direction == RenderDirection.Forwards && i < end)
									|| (direction != RenderDirection.Forwards && end < i));
								i += increment)
						{
							if(i < 0 || i >= rowsCleared.Length || i >= bitmapData.Height)
							{
								continue;
							}
							if (force || !rowsCleared[i])
							{
								// The template uses the same B, G, R, 255 pattern as ClearBitmap
								// and is rebuilt only when the stride changes.
								if (emptyRow.Length != bitmapData.Stride)
								{
									// this is slow so we only do it once
									emptyRow = new byte[bitmapData.Stride];
									int countToFour = 0;
									for (int j = 0; j < emptyRow.Length; j++)
									{
										if (countToFour == 3)
										{
											countToFour = 0;
											emptyRow[j] = 255;
										}
										else
										{
											if (countToFour == 0)
											{
												emptyRow[j] = drawingSettings.PaletteSettings.TransparentColor.B;
											}
											else if (countToFour == 1)
											{
												emptyRow[j] = drawingSettings.PaletteSettings.TransparentColor.G;
											}
											else if (countToFour == 2)
											{
												emptyRow[j] = drawingSettings.PaletteSettings.TransparentColor.R;
											}
											countToFour++;
										}
									}
								}
								IntPtr temp = new IntPtr(bitmapData.Scan0.ToInt64() + (i * bitmapData.Stride));                                
								WritePixels(temp, emptyRow);
								// Forced clears leave the flag unset, so a later normal clear
								// still runs.
								if (!force)
								{
									rowsCleared[i] = true;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Raw copy of exactly pixels.Length bytes. The caller must keep the address inside the
		/// locked buffer.
		/// </summary>
		private void ReadPixels(IntPtr address, byte[] pixels)
		{
			Marshal.Copy(address, pixels, 0, pixels.Length);
		}

		private void WritePixels(IntPtr address, byte[] pixels)
		{
			Marshal.Copy(pixels, 0, address, pixels.Length);
		}

		/// <summary>
		/// Moves a sample to the row its depth offset points to, and swaps the caller's row, render
		/// and sample objects for that row's. Without a shift, the current row is returned.
		/// </summary>
		private int DepthShiftSample(double yIndex, ref PointRow pointRow, ref RenderInformation processingInformation, ref SampleSetInformation sampleSetInformation, ref SampleInformation sampleInformation, int padIndex, int sampleIndex)
		{
			// handles depthShifting	
			double shiftedYIndex = yIndex;
			if (indexHelper.ApplyDepthShift(ref shiftedYIndex, sampleInformation.DepthOffset, currentDepth, false, drawingSettings.ImageSize.Height, wellUnit))
			{
				int depthIndex = indexHelper.GetRowIndexAsInt(shiftedYIndex);
				if (settings.ToolSettings.RenderStyle == Tool.RenderStyles.LinearInterpolation ||
					settings.ToolSettings.RenderStyle == Tool.RenderStyles.ExtendedLinearInterpolation)
				{
					// Interpolating styles snap the shifted row to a multiple of ceil(rowHeight).
					// For example, with rowHeight 3, row 7 gives 7/3 = 2.33, which rounds to 2, so
					// row 6.
					if (rowHeight > 1)
					{
						depthIndex = (int)(Math.Round((depthIndex / Math.Ceiling(rowHeight)), MidpointRounding.AwayFromZero) * Math.Ceiling(rowHeight));
					}
				}

				lock (bitmapLock)
				{
					// A target row without depth information is initialised by moving the iterator
					// there briefly. The iterator then returns to the original row so ProcessRow
					// keeps reading the right samples.
					if (GetDepthInformation(depthIndex) == null)
					{
						indexHelper.MoveIteratorToDepthIndex(depthIndex);
						SetDepthInformation(depthIndex, tool.InitialiseDepth(this.iterator, indexHelper.CalculateDepthForYPosition(depthIndex), renderSettings, GetProcessingInformation(depthIndex), accelerometerHelper));
						indexHelper.MoveIteratorToDepthIndex(indexHelper.GetRowIndexAsInt(yIndex));
					}
					pointRow = GetPointRowForY(pointRow.Stream, depthIndex);
					processingInformation = GetProcessingInformation(depthIndex);
					sampleInformation = GetSampleInformation(depthIndex, padIndex, sampleIndex);
					if (!InAccelerometerPreviewMode())
					{
						ClearRow(depthIndex - currentRange.OverdrawDetails.OverdrawInRows);
					}
					// Only by-row shifting also takes the sample-set information, and hence the
					// centre, from the target row.
					if (drawingSettings.ToolSettings.DepthShifting == DepthShiftTypes.ByRow)
					{
						sampleSetInformation = GetSampleSetInformation(depthIndex, padIndex);
					}
				}

				return depthIndex;
			}
			return indexHelper.GetRowIndexAsInt(yIndex);
		}

		private void AddCurveToIterator(ICurve curve)
		{
			if (curve != null && !this.iterator.Contains(curve))
			{
				this.iterator.Add(curve);
			}
		}
        
		/// <summary>
		/// Default colour is blue. A single non-luminance threshold gives yellow or green for Data
		/// types; other types give blue when the test passes and fall through to the palette
		/// otherwise.
		/// </summary>
		private System.Drawing.Color GetThresholdValue(double value, int colourIndex )
		{
			System.Drawing.Color col = System.Drawing.Color.Blue;
			if(tool.DoThresholding )
			{
				List<double> thresholds = tool.Thresholds;
                List<Color> colors = tool.ThresholdColors;

				if( thresholds.Count == 1 && tool.ThresholdType != Tool.ThresholdingHistogramType.Luminance )
				{
					if (tool.ThresholdType == Tool.ThresholdingHistogramType.Data)
					{
						if (tool.ThresholdTest == Tool.ThresholdTestMethod.LTCutoff)
						{
							if (value < thresholds[0] )
							{
                                col = Color.Yellow; 
							}
							else
							{
                                col = Color.Green;
							}
						}
						else
						{
							if (value > thresholds[0] )
							{
                                col = Color.Yellow; 
							}
							else
							{
                                col = Color.Green;
							}
						}
						return col;
					}

					if( tool.ThresholdTest == Tool.ThresholdTestMethod.LTCutoff)
					{
						if (value < thresholds[0] )
						{
							col = System.Drawing.Color.Blue;
							return col;
						}
					}
					else
					{
						if (value > thresholds[0])
						{
							col = System.Drawing.Color.Blue;
							return col;
						}
					}
				}
                else
                {
                    // Luminance mode: bad-data rows are dark grey. Otherwise the first passing
                    // threshold's colour is used, and colors[thresholds.Count] when none pass, so
                    // colors needs one entry more than thresholds.
                    if (tool.ThresholdType == Tool.ThresholdingHistogramType.Luminance)
                    {
                        if (isBadData)
                        {
                            return Color.DarkGray;
                        }
                        for (int i = 0; i < thresholds.Count; i++)
                        {
                            if (tool.ThresholdTest == Tool.ThresholdTestMethod.LTCutoff)
                            {
                                if (value < thresholds[i])
                                {
                                    col = colors[i];
                                    return col;
                                    
                                }
                            }
                            else
                            {
                                if (value > thresholds[i])
                                {
                                    col = colors[i];
                                    return col;
                                }
                            }
                        }
                       col = colors[thresholds.Count];
                       return col;

                    }


                    // Other multi-threshold types always use a less-than test. For example,
                    // thresholds [10, 20] and colours [a, b, c] map 15 to b and 25 to c.
                    for (int i = 0; i < thresholds.Count; i++)
                    {
                        if (value < thresholds[i])
                        {
                            col = colors[i];
                            return col;
                        }
                    }
                    col =  colors[thresholds.Count];
                    return col;
                }
			}

			// Palette fallback skips index 0 and out-of-range indices, which stay blue.
			if (colourIndex > 0 && colourIndex < drawingSettings.PaletteSettings.Palette.Length)
			{
				int r = 255;
				int g = 255;
				int b = 255;
				int alpha = 255;
				ConvertColourToRGB(drawingSettings.PaletteSettings.Palette[colourIndex], ref r, ref g, ref b);
				col = System.Drawing.Color.FromArgb(alpha, r, g, b);
			}



			return col;
		}
        
		/// <summary>
		/// Returns an ARGB int. With bins the bin number is the palette index; otherwise the
		/// fraction is scaled to the palette. A negative index returns the transparent ARGB.
		/// </summary>
		private int GetColour(double value, double normalisedValue)
		{
			int colourIndex;
			if (Tool.Normaliser == null)
			{
				if (drawingSettings.PaletteSettings.histogramMethod != FastHistogramMethods.None)
				{
					colourIndex = (int)normalisedValue;
				}
				else
				{
					colourIndex = GetColourIndex(value, normalisedValue, drawingSettings.PaletteSettings);
				}
			}
			else
			{
				colourIndex = GetColourIndex(value, normalisedValue, drawingSettings.PaletteSettings);
			}
			if (colourIndex < 0)
			{
				return drawingSettings.PaletteSettings.TransparentColorARGB;
			}
			int temp;
			// Quantises bins to the tool's colour count by snapping to the middle of each step.
			// For example, a 256 palette with 16 colours gives step 16, and index 37 becomes 32 +
			// 8 = 40.
			if (tool.NumColours != drawingSettings.PaletteSettings.Palette.Length && drawingSettings.PaletteSettings.histogramMethod != FastHistogramMethods.None)
			{
				temp = drawingSettings.PaletteSettings.Palette.Length / tool.NumColours;
				colourIndex = (colourIndex / temp) * temp + (temp / 2);
			}

			int color;
			color = whiteARGB;
			int alpha = 0;
			int r = 255;
			int g = 255;
			int b = 255;
			// Thresholding colours apply only with bins and static normalisation, and are always
			// opaque.
			if (tool.DoThresholding && drawingSettings.PaletteSettings.histogramMethod != FastHistogramMethods.None && drawingSettings.PaletteSettings.Normalization == ColorMappingTypes.Static)
			{
				alpha = 255;
				System.Drawing.Color temp2 = GetThresholdValue(value, colourIndex);
				r = temp2.R;
				g = temp2.G;
				b = temp2.B;
			}
			else
			{
				// Palette colours are opaque unless an overlay image uses transparency. An index
				// outside the palette yields white with alpha 0.
				if ( colourIndex >= 0 && colourIndex < drawingSettings.PaletteSettings.Palette.Length)
				{
					color = drawingSettings.PaletteSettings.Palette[colourIndex];
					if (drawingSettings.ToolSettings.DrawingOverlayImage && drawingSettings.ToolSettings.UseOverlayTransparency)
					{
						alpha = drawingSettings.ToolSettings.OverlayTransparency;
					}
					else
					{
						alpha = 255;
					}
					ConvertColourToRGB(color, ref r, ref g, ref b);
				}
			}
			
			return System.Drawing.Color.FromArgb(alpha, r, g, b).ToArgb();
		}

		internal int GetColourIndex(double value, double normalisedValue, PaletteSettings paletteSettings )
		{
			if (!NumericMeasurement.IsNullValueDouble(value))
			{
				// Truncates the scaled fraction. For example, 0.5 with a 256-entry palette gives
				// 127.
				return (int)(normalisedValue * (paletteSettings.Palette.Length - 1));
			}
			else
			{
				return -1;
			}
		}

		internal double GetBinValue(double value, PaletteSettings paletteSettings, string dataKey)
		{
			// Non-null values map through the populator, or stay raw with NoBins, and are clamped
			// to 0–255.
			if (!NumericMeasurement.IsNullValueDouble(value))
			{
				double binValue = 0;
				if (drawingSettings.PaletteSettings.histogramMethod == FastHistogramMethods.NoBins)
				{
					binValue = value;
				}
				else
				{
					binValue = dynamicMapPopulator.GetValue(dataKey, value);
				}

				if (binValue < 0)
				{
					binValue = 0;
				}
				else if (binValue > 255)
				{
					binValue = 255;
				}
				return binValue;
			}
			else
			{
				// Inside the tool's data depth range, a null value becomes NaN under NoSample and
				// the tool's minimum sample value otherwise. Outside that range it is always NaN.
				if (currentDepth >= tool.DataMinDepth && currentDepth <= tool.DataMaxDepth)
				{
					if (drawingSettings.ToolSettings.MissingDataOption == Tool.MissingDataOptions.NoSample )
					{
						return Double.NaN;
					}
					return tool.MinimumSampleValue;
				}
				return Double.NaN;
			}
		}

		/// <summary>
		/// Non-null values map through the populator and are clamped to 0–1. Null values give NaN
		/// under NoSample and 0 otherwise.
		/// </summary>
		internal double GetNormalisedValue(double value, PaletteSettings paletteSettings, string dataKey)
		{
			if (!NumericMeasurement.IsNullValueDouble(value))
			{
				double normalisedValue = dynamicMapPopulator.GetValue(dataKey, value);

				if (normalisedValue < 0)
				{
					normalisedValue = 0;
				}
				else if (normalisedValue > 1)
				{
					normalisedValue = 1;
				}
				return normalisedValue;
			}
			else
			{
                if( drawingSettings.ToolSettings.MissingDataOption == Tool.MissingDataOptions.NoSample )
                { 
                    return Double.NaN;
                }
				return 0;
			}
		}

		private void ShowMessage(Worker worker, string message)
		{
			// Needs a worker, a bitmap and intermediate progress. GDI+ drawing needs the bits
			// unlocked, so they are released first and relocked afterwards only if they were
			// locked on entry.
			if (worker != null && drawingSettings.CreateBitmap && drawingSettings.ReturnIntermediateProgress)
			{
				bool needToLock = false;
				if (bitmapData != null)
				{
					lock (bitmapLock)
					{
						bitmap.UnlockBits(bitmapData);
					}
					bitmapData = null;
					needToLock = true;
				}
				lock (bitmapLock)
				{
					using (Graphics emptyGraphics = Graphics.FromImage(bitmap))
					{
						emptyGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
						float padding = 4;
						Font font = new Font("Tahoma", 8.25f, FontStyle.Regular);
						SizeF imageSizeF = emptyGraphics.MeasureString(message, font);					
						// The text is centred on a white box padded by 4 pixels on each side, then
						// pushed out at once through Feedback.
						float leftPosition = (bitmap.Width - imageSizeF.Width) / 2;
						float topPosition = (bitmap.Height - imageSizeF.Height) / 2;
						emptyGraphics.FillRectangle(Brushes.White, leftPosition - padding, topPosition - padding, imageSizeF.Width + padding * 2, imageSizeF.Height + padding * 2);
						emptyGraphics.DrawString(message, font, Brushes.Black, leftPosition, topPosition);
					}
				}
				Feedback(worker, true);	
				if(needToLock)
				{
					CheckBitmapLock();
				}
			}
		}

		/// <summary>
		/// Draw the ToolRenderer in a threaded fashion.
		/// </summary>
		/// <param name="settings">DrawingSettings</param>
		/// <returns>Bool indicating if drawing was successful</returns>
		public override bool Draw(DrawingSettings settings)
		{
			CheckSettingsAndBitmap(settings);
			// Drawing goes ahead when a bitmap exists or none is wanted. The base receives
			// drawingSettings as cast and possibly resized here.
			if (bitmap != null || !drawingSettings.CreateBitmap)
			{
				return base.Draw(drawingSettings);
			}
			return false;
		}

		/// <summary>
		/// Draw the ToolRenderer in a non-threaded fashion.
		/// </summary>
		/// <param name="settings">DrawingSettings</param>
		/// <returns>Bool indicating if drawing was successful</returns>
		public override RenderingProgress DrawNonThreaded(DrawingSettings settings)
		{
			CheckSettingsAndBitmap(settings);
			return base.DrawNonThreaded(settings);
		}

		/// <summary>
		/// A zero or negative image size is ignored, leaving the previous settings in place.
		/// Otherwise the settings object, which the caller also holds, gets the working size
		/// written into its ImageSize.
		/// </summary>
		private void CheckSettingsAndBitmap(DrawingSettings settings)
		{
			if (settings.ImageSize.Height > 0 && settings.ImageSize.Width > 0)
			{
				// we need to assign drawingSettings within the lock because it can be used in Draw()
				// which is called in a different thread.
				lock (bitmapLock)
				{
					drawingSettings = settings as ToolDrawingSettings;
					if (drawingSettings.CreateBitmap)
					{
						resizeImageOnReturn = false;
						actualImageSize = drawingSettings.ImageSize;
						ICurve referenceCurve = tool.GetReferenceCurve();
						ICurve sourceCurve = referenceCurve;
						double spacing = referenceCurve.CurveSet.Spacing;
						if (sourceCurve != null)
						{
							// Spacing per data row shrinks by the array dimension. For example,
							// depths 1000–1100 at spacing 0.5 with YDimension 1 give 200 data
							// rows.
							spacing = spacing / sourceCurve.YDimension;
						}
						int wellRows = Convert.ToInt32(Math.Ceiling((drawingSettings.BottomDepth - drawingSettings.TopDepth) / spacing));
						// New render logic renders one bitmap row per data row: 200 pixels wide
						// for pad-based tools, the bin count (at least 200) for rotational tools,
						// and the requested width otherwise. The result is always stretched on
						// return.
						if (drawingSettings.UseNewRenderLogic)
						{
							double width = drawingSettings.ImageSize.Width;
							if (Tool is PadBasedTool)
							{
								width = 200;
							}
							if (Tool is RotationalTool)
							{
								width = (Tool as RotationalTool).Bins;
								if (width < 200)
								{
									width = 200;
								}
							}
							drawingSettings.ImageSize.Width = (int)width;
							drawingSettings.ImageSize.Height = wellRows;
							rowHeight = 1;
							yIncrement = 1;
							resizeImageOnReturn = true;
						}
						else
						{
							// Old logic shrinks only when the request is taller than the data, so
							// rows are never duplicated; the result is stretched back on return.
							if (drawingSettings.ImageSize.Height > wellRows)
							{
								resizeImageOnReturn = true;
								drawingSettings.ImageSize.Height = wellRows;
								rowHeight = 1;
								yIncrement = 1;
                            }
							else
							{
								rowHeight = 1;
								yIncrement = 1;
							}
						}
						// expensive so lets try and avoid it if possible.
						if (bitmap == null)
						{
							CreateBitmap(drawingSettings.ImageSize, false);
						}
						else
						{
							// Same-size bitmaps are cloned to keep their pixels for CopyOverlap.
							// Any failure falls back to a blank bitmap.
							try
							{
								if (bitmap.Width != drawingSettings.ImageSize.Width || bitmap.Height != drawingSettings.ImageSize.Height)
								{
									CreateBitmap(drawingSettings.ImageSize, false);
								}
								else
								{
									CreateBitmap(drawingSettings.ImageSize, true);
								}
							}
							catch
							{
								CreateBitmap(drawingSettings.ImageSize, false);
							}            
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlocks any held bits before replacing the bitmap. A clone replaces and disposes the old
		/// bitmap when copying, or when a zero size is passed.
		/// </summary>
		private void CreateBitmap(Rectangle imageSize, bool copyPrevious)
		{
			if (drawingSettings.CreateBitmap)
			{
				if (bitmapData != null)
				{
					bitmap.UnlockBits(bitmapData);
					bitmapData = null;
				}
				if (!copyPrevious || bitmap == null)
				{
					if (imageSize.Width != 0 && imageSize.Height != 0)
					{
						bitmap = new System.Drawing.Bitmap(imageSize.Width, imageSize.Height);
					}
					else
					{
						if (bitmap != null)
						{
							Bitmap temp = bitmap;
							bitmap = bitmap.Clone() as Bitmap;
							temp.Dispose();
						}
					}
				}
				else
				{
					Bitmap temp = bitmap;
					bitmap = bitmap.Clone() as Bitmap;
					temp.Dispose();
				}
				if(rawDataValueList != null)
				{
					rawDataValueList = null;
				}
				// Reallocated at Width * Height on every call and filled with -999.
				rawDataValueList = new double[imageSize.Width * imageSize.Height];
				for (int r = 0; r < imageSize.Width * imageSize.Height; r++)
				{
					rawDataValueList[r] = -999;
				}
			}
		}

		public FENVITEC.IP.ImageAnalysis.Tools.Tool Tool
		{
			get
			{
				return tool;
			}
		}

		private void InitialiseDataPointRendering()
		{
			// Clears the stream list and renderer cache under pointStreamLock before the derived
			// class adds fresh streams, so renderers are recreated for the new streams.
			lock (pointStreamLock)
			{
				if (pointStreams != null)
				{
					pointStreams.Clear();
				}
				if (pointRenderers != null)
				{
					pointRenderers.Clear();
				}
				CreatePointStreams(pointStreams);
			}			
		}

		protected PointRow GetPointRowForY(PointStream pointStream, int yIndex)
		{
			// Converts a buffer row to a visible row by removing the overdraw, so rows in the top
			// overdraw get negative y. For example, overdraw 20 and yIndex 25 give row 5.
			yIndex -= currentRange.OverdrawDetails.OverdrawInRows;
			PointRow pointRow = pointStream.GetRowForY(yIndex);
			if (pointRow == null)
			{
				pointRow = new PointRow(pointStream, yIndex, (int)Math.Ceiling(rowHeight));
				pointStream.Rows.Add(pointRow);
			}
			return pointRow;
		}

		/// <summary>
		/// Process calls this once per range for each row, after the iterator has been moved to
		/// that row.
		/// </summary>
		protected abstract void ProcessRow(int yIndex);

		/// <summary>
		/// Multiplier that turns a rotational shift into a pixel offset from the sample-set centre.
		/// </summary>
		protected abstract double GetSamplePixelScale(RenderInformation processingInformation, SampleInformation sampleInformation);

		/// <summary>
		/// Fills the given list during ReInitialise, while pointStreamLock is held.
		/// </summary>
		protected abstract void CreatePointStreams(List<PointStream> pointStreams);

		private void RenderPointStreams()
		{
			// Takes bitmapLock before pointStreamLock. Nothing is painted while the bits are
			// unlocked.
			lock (bitmapLock)
			{
				lock (pointStreamLock)
				{
					if (bitmapData != null)
					{
						foreach (PointStream pointStream in pointStreams)
						{
							if( IsPointStreamVisible( pointStream ))
							{
								DataPointRenderer renderer = null;
								// One renderer per stream, created on first use and cached until
								// InitialiseDataPointRendering clears the cache.
								if (!pointRenderers.ContainsKey(pointStream))
								{
									renderer = CreateDataPointRenderer(pointStream);
									pointRenderers.Add(pointStream, renderer);
								}
								else
								{
									renderer = pointRenderers[pointStream];
								}
								if (InAccelerometerPreviewMode() && renderer is BlockRenderer)
								{
									(renderer as BlockRenderer).PixelHeightMultiplier = GetDataPointRendererPixelHeightMultiplier();
								}
								// Linear, extended linear and curve styles interpolate between
								// points; block style does not.
								bool interpolate = (settings.ToolSettings.RenderStyle == Tool.RenderStyles.LinearInterpolation ||
									settings.ToolSettings.RenderStyle == Tool.RenderStyles.ExtendedLinearInterpolation ||
									settings.ToolSettings.RenderStyle == Tool.RenderStyles.CurveInterpolation );
								renderer.Process(bitmapData, rawDataValueList, drawingSettings.ImageSize.Width, drawingSettings.ImageSize.Height, direction, interpolate);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Derived classes should override this to return visibility state of the stream.
		/// </summary>
		/// <param name="stream"></param>
		/// <returns></returns>
		protected virtual bool IsPointStreamVisible(PointStream stream)
		{
			return true;
		}

		/// <summary>
		/// Render style selects the renderer type. Values span 0–1 for fractions, or 0–256 when
		/// histogram bins are used.
		/// </summary>
		private DataPointRenderer CreateDataPointRenderer(PointStream pointStream)
		{
			DataPointRenderingTypes renderingType = DataPointRenderingTypes.Block;
			if (drawingSettings.ToolSettings.RenderStyle == Tool.RenderStyles.LinearInterpolation)
			{
				renderingType = DataPointRenderingTypes.LinearInterpolation;
			}
			else if (drawingSettings.ToolSettings.RenderStyle == Tool.RenderStyles.ExtendedLinearInterpolation)
			{
				renderingType = DataPointRenderingTypes.ExtendedLinearInterpolation;
			}
			else if (drawingSettings.ToolSettings.RenderStyle == Tool.RenderStyles.CurveInterpolation)
			{
				renderingType = DataPointRenderingTypes.Curve;
			}
			double min = 0;
			double max = 1;
			if (drawingSettings.PaletteSettings.histogramMethod != FastHistogramMethods.None)
			{
				max = 256;
			}
			return DataPointRendererFactory.CreateRenderer(renderingType, pointStream, drawingSettings, tool, min, max);
		}

		private double GetDataPointRendererPixelHeightMultiplier()
		{
			// Converts the preview pixel size at currentDepth to rows, at least 2, rounded up. For
			// example, 3.2 becomes 4 and 1.5 becomes 2.
			double pixels = indexHelper.InchesToRows(currentDepth, accelerometerPixelSize.Value, wellUnit);
			if (pixels < 2 )
			{
				pixels = 2;
			}
			return Math.Ceiling(pixels);
		}

		#region IDisposable Members
		/// <summary>
		/// Full disposal nulls the collections and then disposes the base renderer.
		/// </summary>
		public new void Dispose()
		{
			Dispose(true);
			base.Dispose();
		}

		/// <summary>
		/// Frees resources but leaves empty collections and keeps the local populator, so the
		/// renderer can still be used.
		/// </summary>
		public void ShallowDispose()
		{
			Dispose(false);
		}

		private void Dispose(bool deepDisposal)
		{
			// The bitmap is disposed under bitmapLock, and bitmapData is dropped without
			// unlocking.
			lock (bitmapLock)
			{
				if (bitmap != null)
				{
					bitmap.Dispose();
					bitmap = null;
				}
				bitmapData = null;
			}

			if (depthInformation != null)
			{
				foreach (DepthInformation information in depthInformation)
				{
					if (information != null)
					{
						information.Dispose();
					}
				}
				if (deepDisposal)
				{
					depthInformation = null;
				}
				else
				{
					depthInformation = new DepthInformation[0];
				}
			}

			if (pointRenderers != null)
			{
				foreach (DataPointRenderer renderer in pointRenderers.Values)
				{
					if (renderer != null)
					{
						renderer.Dispose();
					}
				}
				if (deepDisposal)
				{
					pointRenderers = null;
				}
				else
				{
					pointRenderers.Clear();
				}
			}

			if (pointStreams != null)
			{
				foreach (PointStream pointStream in pointStreams)
				{
					if (pointStream != null)
					{
						pointStream.Dispose();
					}
				}
				if (deepDisposal)
				{
					pointStreams = null;
				}
				else
				{
					pointStreams.Clear();
				}
			}

			// Both modes dispose the drawing settings, both iterators and the accelerometer
			// helper.
			if (drawingSettings != null)
			{
				drawingSettings.Dispose();
			}
			if (iterator != null)
			{
				iterator.Dispose();
			}
			if (accelerometerDepthShiftIterator != null)
			{
				accelerometerDepthShiftIterator.Dispose();
			}
			if (dynamicMapPopulator != null)
			{
				if (settings.DynamicMapPopulator == null )
				{
					// i.e. haven't created a locally shared one
					if (deepDisposal)
					{
						dynamicMapPopulator.Dispose();
					}
				}
			}
			if (accelerometerHelper != null)
			{
				accelerometerHelper.Dispose();
			}
		}

		#endregion


		
	}
}
