/*
 * Builds and maintains the histogram maps that normalise curve values before image rows are
 * coloured. The factory picks a pad-based or a rotational subclass from the tool type. The base
 * class walks bitmap rows and moves the shared iterator through settings.IndexHelper. For each row
 * that maps to data, it calls the subclass's abstract add or remove hooks.
 * PopulateScrollingNormalization uses these to keep a window of rows in the map: it fills the
 * window once, then on later calls swaps the previous interval for one centred on the current row.
 * Lookups clip in Value mode, then read either the single map or a per-key map from the settings.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting;
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.ImageAnalysis.Enhancements.Filtering;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
	/// <summary>
	/// Pad-based tools get the pad-based populator; any other tool gets the rotational one,
	/// including a null Tool, because an is test on null is false.
	/// </summary>
	public static class DynamicMapPopulatorFactory
	{
		public static DynamicMapPopulator CreateDynamicMapPopulator(DynamicMapPopulatorSettings settings)
		{
			if (settings.Tool is PadBasedTool)
			{
				return new PadBasedDynamicMapPopulator(settings);
			}
			return new RotationalDynamicMapPopulator(settings);
		}
	}

	/// <summary>
	/// Loops over an iterator and populates a histogram map for each curve found, the specified type of map is then used to
	/// normalise and clip the values on each curve.
	/// </summary>
	public abstract class DynamicMapPopulator : IDynamicMapPopulator, IDisposable
	{
		public enum DynamicMapAction
		{
			Add, Remove
		}

		protected const int minimumValuesToLeaveInMap = 3;

		protected DynamicMapPopulatorSettings settings;

		public DynamicMapPopulator(DynamicMapPopulatorSettings settings)
		{
			this.settings = settings;
		}
	
		/// <summary>
		/// Rows of the interval last added by PopulateScrollingNormalization; the next rolling step
		/// removes exactly these rows before adding the new window.
		/// </summary>
		private int dynamicTopIntervalIndex;
		private int dynamicBottomIntervalIndex;
		/// <summary>
		/// False until the first full window has been added; it decides between the initial fill
		/// and the rolling update in PopulateScrollingNormalization.
		/// </summary>
		private bool dynamicRollingIntervalPopulated;
		protected double currentDepth;

		private void CheckSettings()
		{
			try
			{
				settings.Validate();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The ranged hooks run after the iterator has been moved to the row for that range; the
		/// parameterless hooks serve the depth-based AddValues and RemoveValues.
		/// </summary>
		protected abstract void AddValuesToDynamicMapForDepth(IProcessingRange range, int bitmapRowIndex);

		protected abstract void AddValuesToDynamicMapForDepth();

		protected abstract void RemoveValuesFromDynamicMapForDepth(IProcessingRange range, int bitmapRowIndex);

		protected abstract void RemoveValuesFromDynamicMapForDepth();

		/// <summary>
		/// Gets the normalised value based on the processor type and other settings.
		/// </summary>
		/// <param name="value">The value to get.</param>
		public double this[double value]
		{
			get {
				// In Value mode, values at or beyond the clip limits bypass the map: at or below
				// ClipMin gives 0, and at or above ClipMax gives 255, or 1.0 for MAD4. With limits
				// 10 and 90, a value of 95 returns 255.
				if (settings.NormalizationMode == PaletteSettings.NormalizationMode.Value)
				{
					if (settings.histogramMethod != FastHistogramMethods.MAD4)
					{
						if (value <= settings.ClipMin) { return 0.0; }
						if (value >= settings.ClipMax) { return 255.0; }
					}
					else
					{
						if (value <= settings.ClipMin) { return 0.0; }
						if (value >= settings.ClipMax) { return 1.0; }
					}
				}
				return settings.DynamicMap[value];
			}
		}
		
		private bool _enforceDepthRange = true;
		public bool EnforceDepthRange
		{
			get { return _enforceDepthRange; }
			set { _enforceDepthRange = value; }
		}

		/// <summary>
		/// Clips like the indexer, then picks a map: with a population type other than NoDivision
		/// and a non-empty key, the map stored under that key; otherwise the single DynamicMap.
		/// </summary>
		public double GetValue(string key, double value)
		{
			if (settings.NormalizationMode == PaletteSettings.NormalizationMode.Value)
			{
				if (settings.histogramMethod != FastHistogramMethods.MAD4)
				{
					if (value <= settings.ClipMin) { return 0.0; }
					if (value >= settings.ClipMax) { return 255.0; }
				}
				else
				{
					if (value <= settings.ClipMin) { return 0.0; }
					if (value >= settings.ClipMax) { return 1.0; }
				}
			}
			if (settings.histogramPopulationType != HistogramPopulationMethods.NoDivision && !string.IsNullOrEmpty(key))
			{
				MapBase map = null;
				// The dictionary indexer throws KeyNotFoundException for an absent key; only a key
				// stored with a null map yields 0.
				map = settings.DynamicMapDictionary[key];
				if (map != null)
				{
					return map[value];
				}
				else
				{
					return 0;
				}

			}
			else
			{
				return settings.DynamicMap[value];
			}
		}

		/// <summary>
		/// Gives the single map and every keyed map the same data limits, so all of them scale over
		/// one range.
		/// </summary>
		public  void SetDataMinMax(double minValue, double maxValue)
		{
			settings.DynamicMap.SetDataMinMax(minValue, maxValue, true);
			if(settings.DynamicMapDictionary.Count > 0)
			{
				foreach(var item in settings.DynamicMapDictionary)
				{
					item.Value.SetDataMinMax(minValue, maxValue, true);
				}
			}
		}
		
		#region Methods used to control the dynamic range.

		public void ResetPopulation()
		{
			dynamicRollingIntervalPopulated = false;
		}

		public void PopulationComplete()
		{
			dynamicRollingIntervalPopulated = true;
		}

		#endregion

		/// <summary>
		/// IndexHelper is rebuilt because the gain and offset reach it only through its
		/// constructor.
		/// </summary>
		public void SetGainAndOffset(double gain, double offset)
		{
			settings.DepthGain = gain;
			settings.DepthOffset = offset;
			settings.CreateIndexHelper();
		}
		/// <summary>
		/// IndexHelper is rebuilt afterwards so it uses the newly calculated gain and offset.
		/// </summary>
		public void CalculateGainAndOffset(double topDepth, double bottomDepth, int topRowIndex, int bottomRowIndex)
		{
			settings.CalculateGainAndOffset(topDepth, bottomDepth, topRowIndex, bottomRowIndex);
			settings.CreateIndexHelper();
		}

		public void SetImageHeight(int height)
		{
			settings.ImageHeight = height;
		}

		protected double GetSampleValue(ICurve curve, int sampleIndex)
		{
			// If rendering averages (e.g. 360 images), the index - which is usually the sample index - must be zero
			// since the curve value will be the average of all samples.
			int index = sampleIndex;
			if (settings.RenderAverages)
			{
				index = 0;
			}
			
			// -999 marks a missing sample: there is no curve, or in Value mode the reading lies
			// outside ClipMin to ClipMax, for example 120 with limits 0 and 100.
			double val = -999;
			if (curve != null)
			{
				val = settings.Iterator.ArrayValueByCurve[curve, index, settings.Iterator.ArrayIndex];
			}
			if (settings.NormalizationMode == PaletteSettings.NormalizationMode.Value)
			{
				if (val < settings.ClipMin || val > settings.ClipMax)
				{
					val = -999;
				}
			}
			return val;
		}

		/// <summary>
		/// Returns the first range flagged as reference, or failing that the first range. Callers
		/// read OverdrawDetails from the result, so ranges must not be empty.
		/// </summary>
		private IProcessingRange GetReferenceRange(IEnumerable<IProcessingRange> ranges)
		{
			foreach (var range in ranges)
			{
				if (range.IsReference)
				{
					return range;
				}
			}
			var enumerator = ranges.GetEnumerator();
			enumerator.MoveNext();
			return enumerator.Current;
		}

		private void PopulateDynamicMapForRowIndex(IEnumerable<IProcessingRange> ranges, int bitmapRowIndex)
		{
			// Each range's overdraw details are loaded into the shared IndexHelper before the
			// iterator moves, because ranges can differ in overdraw and vertical offset. Values
			// are added only when the move lands on data. Every element must be a ProcessingRange,
			// or the foreach cast throws.
			foreach (ProcessingRange range in ranges)
			{
				settings.IndexHelper.UpdateOverdrawDetails(range.OverdrawDetails);

				if (settings.IndexHelper.MoveIteratorToDepthIndex(bitmapRowIndex, false, range.VerticalOffsetInWellUnits))
				{
					AddValuesToDynamicMapForDepth(range, bitmapRowIndex);
				}
			}

		}

        /// <summary>
        /// Works by calling the new normal value function for each depth.
        /// </summary>
        public void AddValuesToDynamicMap(IEnumerable<IProcessingRange> ranges, int topRowIndex, int bottomRowIndex, int originalIndex)
		{
			CheckSettings();
			// Extends the span by the reference range's overdraw rows: rows 0 to 100 with 5 rows
			// of overdraw visit rows 0 to 105.
			bottomRowIndex += GetReferenceRange(ranges).OverdrawDetails.OverdrawInRows;
			
			// Rows are walked in render direction, and then the iterator goes back to
			// originalIndex so the caller's rendering position is unchanged.
			if (settings.Direction == RenderDirection.Forwards)
			{
				for (int i = topRowIndex; i <= bottomRowIndex; i++)
				{
					PopulateDynamicMapForRowIndex(ranges, i);
				}
				settings.IndexHelper.MoveIteratorToDepthIndex(originalIndex);
			}
			else
			{
				for (int i = bottomRowIndex; i >= topRowIndex; i--)
				{
					PopulateDynamicMapForRowIndex(ranges, i);
				}
				settings.IndexHelper.MoveIteratorToDepthIndex(originalIndex);
			}
		}

		/// <summary>
		/// Converts both depths to rows and walks them top to bottom whatever the Direction. It
		/// uses the parameterless hook, with no ranges or overdraw, and leaves the iterator on the
		/// last row.
		/// </summary>
		public void AddValues(double topDepth, double bottomDepth)
		{
			int topY = settings.IndexHelper.CalculateYPositionForDepthAsInt(topDepth);
			int bottomY = settings.IndexHelper.CalculateYPositionForDepthAsInt(bottomDepth);
			
			for (int j = topY; j <= bottomY; j++)
			{
				settings.IndexHelper.MoveIteratorToDepthIndex(j);
				AddValuesToDynamicMapForDepth();
			}
		}

		/// <summary>
		/// Mirrors PopulateDynamicMapForRowIndex but calls the remove hook.
		/// </summary>
		private void DepopulateDynamicMapForRowIndex(IEnumerable<IProcessingRange> ranges, int bitmapRowIndex)
		{
			foreach (ProcessingRange range in ranges)
			{
				settings.IndexHelper.UpdateOverdrawDetails(range.OverdrawDetails);

				if (settings.IndexHelper.MoveIteratorToDepthIndex(bitmapRowIndex, false, range.VerticalOffsetInWellUnits))
				{
					RemoveValuesFromDynamicMapForDepth(range, bitmapRowIndex);
				}
			}

		}

		/// <summary>
		/// Performs a remove operation for a range of values.
		/// </summary>
		public void RemoveValuesFromDynamicMap(IEnumerable<IProcessingRange> ranges, int topRowIndex, int bottomRowIndex, int originalIndex)
		{
			CheckSettings();
			// Uses the same overdraw extension as AddValuesToDynamicMap, so removing an interval
			// visits the same rows that adding it did.
			bottomRowIndex += GetReferenceRange(ranges).OverdrawDetails.OverdrawInRows;

			if (settings.Direction == RenderDirection.Forwards)
			{
				for (int i = topRowIndex; i <= bottomRowIndex; i++)
				{
					DepopulateDynamicMapForRowIndex(ranges, i);
				}
				settings.IndexHelper.MoveIteratorToDepthIndex(originalIndex);
			}
			else
			{
				for (int i = bottomRowIndex; i >= topRowIndex; i--)
				{
					DepopulateDynamicMapForRowIndex(ranges, i);
				}
				settings.IndexHelper.MoveIteratorToDepthIndex(originalIndex);
			}
		}
		
		/// <summary>
		/// Removal counterpart of AddValues, with the same top-to-bottom walk.
		/// </summary>
		public void RemoveValues(double topDepth, double bottomDepth)
		{
			int topY = settings.IndexHelper.CalculateYPositionForDepthAsInt(topDepth);
			int bottomY = settings.IndexHelper.CalculateYPositionForDepthAsInt(bottomDepth);
			
			for (int j = topY; j <= bottomY; j++)
			{
				settings.IndexHelper.MoveIteratorToDepthIndex(j);
				RemoveValuesFromDynamicMapForDepth();
			}
		}

		public void PopulateScrollingNormalization(IEnumerable<IProcessingRange> ranges, DrawingSettings drawingSettings, ToolDrawingSettings toolDrawingSettings, int originalIndex)
		{
			// Does nothing unless normalisation is on, a selected range is used and the depth
			// window is positive.
			if (drawingSettings.PaletteSettings.Normalization != ColorMappingTypes.None &&
			    drawingSettings.PaletteSettings.SelectedRange &&
			    drawingSettings.PaletteSettings.DepthRange > 0)
			{
				CheckSettings();

				int topRowIndex = 0, bottomRowIndex = 0;
				bool dynamicRollingInterval = false;

				if (!dynamicRollingIntervalPopulated)
				{
					// First call: fills a window DepthRange long. Forwards, it runs from
					// originalIndex down to the row of TopDepth plus the range; backwards, from
					// the row of BottomDepth minus the range down to originalIndex.
					if (settings.Direction == RenderDirection.Forwards)
					{
						topRowIndex = originalIndex;
						var bottomDepth = settings.DepthHelper.IncreaseDepth(toolDrawingSettings.TopDepth, drawingSettings.PaletteSettings.DepthRange); 
						bottomRowIndex = settings.IndexHelper.CalculateYPositionForDepthAsInt(bottomDepth);
					}
					else
					{
						var topDepth = settings.DepthHelper.DecreaseDepth(toolDrawingSettings.BottomDepth, drawingSettings.PaletteSettings.DepthRange);
						topRowIndex = settings.IndexHelper.CalculateYPositionForDepthAsInt(topDepth);
						bottomRowIndex = originalIndex;
					}
					
					AddValuesToDynamicMap(ranges, topRowIndex, bottomRowIndex, originalIndex);
					PopulationComplete();
					dynamicRollingInterval = true;
				}
				else
				{
					// Later calls centre the window on the current row's depth, moving half of
					// DepthRange each way through DepthHelper; a range of 10 shifts the depth by 5
					// in each direction before both ends are converted to rows.
					var topDepth = settings.DepthHelper.DecreaseDepth(settings.IndexHelper.CalculateDepthForYPosition(originalIndex), drawingSettings.PaletteSettings.DepthRange / 2.0);
					var bottomDepth = settings.DepthHelper.IncreaseDepth(settings.IndexHelper.CalculateDepthForYPosition(originalIndex), drawingSettings.PaletteSettings.DepthRange / 2.0);

					topRowIndex = settings.IndexHelper.CalculateYPositionForDepthAsInt(topDepth);
					bottomRowIndex = settings.IndexHelper.CalculateYPositionForDepthAsInt(bottomDepth);

					// The window moves only while it lies inside the image height plus overdraw
					// and its rows differ from the stored interval; otherwise the map is left as
					// is.
					if (topRowIndex >= 0 && bottomRowIndex < toolDrawingSettings.ImageSize.Height + GetReferenceRange(ranges).OverdrawDetails.OverdrawInRows)
					{
						if (dynamicTopIntervalIndex != topRowIndex || dynamicBottomIntervalIndex != bottomRowIndex)
						{
							if (settings.Direction == RenderDirection.Forwards)
							{
								// Forwards, the window never starts below the current row.
								if (topRowIndex > originalIndex) { topRowIndex = originalIndex; }
							}
							else if (settings.Direction == RenderDirection.Backwards)
							{
								// Backwards, the window's bottom row is held at the current row.
								if (bottomRowIndex > originalIndex) { bottomRowIndex = originalIndex; }
							}
							// In either direction the old interval is removed whole before the new
							// one is added.
							RemoveValuesFromDynamicMap(ranges, dynamicTopIntervalIndex, dynamicBottomIntervalIndex, originalIndex);
							AddValuesToDynamicMap(ranges, topRowIndex, bottomRowIndex, originalIndex);
							
							dynamicRollingInterval = true;
						}
					}
				}

				// The stored interval is updated only when the map changed, so the next removal
				// covers the rows that were added.
				if (dynamicRollingInterval)
				{
					dynamicTopIntervalIndex = topRowIndex;
					dynamicBottomIntervalIndex = bottomRowIndex;
				}
			}
		}
		
		public override string ToString()
		{
			return settings.ToString();
		}

		#region IDisposable Members

		/// <summary>
		/// Disposes the shared settings object, which in turn disposes its maps.
		/// </summary>
		public void Dispose()
		{
			settings.Dispose();
		}

		#endregion
	}
}
