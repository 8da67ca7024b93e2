/*
 * Builds a regular polar grid of Z values indexed by angle and radial value, and can refine it by
 * linear interpolation between the original points. The constructor does all the work once. It
 * detects whether the angles close a full circle, sizes and fills the refined grid, then derives
 * finer steps and maxima from the counts. For example, a step of 10 with 2 intervals over 19
 * angles from 0 gives a step of 5 and a maximum of 90.
 */
using System;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.Charting.PolarPlot
{
	/// <exclude />
	public class PolarPlotMapDataset
	{
		/// <summary>
		/// Allowed gap, in degrees, between count times step and 360 when deciding that angles
		/// wrap; e.g. 120 angles of 2.9992 give 359.904, close enough.
		/// </summary>
		private const double wrapAngleTolerance = 0.1;
		private int _angleCount;
		private double _angleMinDeg;
		private double _angleMaxDeg;
		private double _angleStepDeg;
		private int _valueCount;
		private double _valueMin;
		private double _valueMax;
		private double _valueStep;
		private double[,] _zValues;

		#region Properties

		public double ValueMin
		{
			get { return _valueMin; }
		}

		public double ValueMax
		{
			get
			{
				return _valueMax;
			}
		}

		public double ValueStep
		{
			get { return _valueStep; }
		}

		public int ValueCount
		{
			get { return _valueCount; }
		}

		public double AngleMinDeg
		{
			get { return _angleMinDeg; }
		}

		public double AngleMaxDeg
		{
			get { return _angleMaxDeg; }
		}

		public double AngleStepDeg
		{
			get { return _angleStepDeg; }
		}

		public int AngleCount
		{
			get { return _angleCount; }
		}

		public double[,] ZValues
		{
			get { return _zValues; }
		}

		#endregion

		public PolarPlotMapDataset(double angleMinDeg, double angleStepDeg, double valueMin,
			double valueStep, double[,] zValues)
			: this(angleMinDeg, angleStepDeg, 1, valueMin, valueStep, 1, zValues)
		{
		}

		public PolarPlotMapDataset(double angleMinDeg, double angleStepDeg, int angleInterpolationIntervals,
			double valueMin, double valueStep, int valueInterpolationIntervals, double[,] origZValues)
		{
			int origAngleCount = origZValues.GetLength(0);
			int origValueCount = origZValues.GetLength(1);
			// The axis wraps only when it starts exactly at zero and spans 360 degrees, so the
			// last column blends back towards the first.
			bool wrapping = (angleMinDeg == 0) && (Math.Abs(origAngleCount * angleStepDeg - 360) <= wrapAngleTolerance);
			// Wrapping adds intervals after every original angle, including the last. E.g. with 2
			// intervals, 36 wrapping angles give 72, while 10 non-wrapping angles give 19.
			if (wrapping)
				_angleCount = origAngleCount * angleInterpolationIntervals;
			else
				_angleCount = (origAngleCount - 1) * angleInterpolationIntervals + 1;
			_valueCount = (origValueCount - 1) * valueInterpolationIntervals + 1;
			// With no refinement the caller's array is kept as is, not copied.
			if (angleInterpolationIntervals == 1 && valueInterpolationIntervals == 1)
				_zValues = origZValues;
			else
			{
				_zValues = new double[_angleCount, _valueCount];
				for (int valueIdx = 0; valueIdx < _valueCount; valueIdx++)
				{
					// E.g. with 4 intervals, refined index 6 lies 2 of 4 steps between original
					// rows 1 and 2.
					int origValueIdx = valueIdx / valueInterpolationIntervals;
					int valueInterpolationIdx = valueIdx % valueInterpolationIntervals;
					for (int angleIdx = 0; angleIdx < _angleCount; angleIdx++)
					{
						int origAngleIdx = angleIdx / angleInterpolationIntervals;
						int angleInterpolationIdx = angleIdx % angleInterpolationIntervals;
						int origAngleIdxPlus1 = (origAngleIdx + 1) % origAngleCount;
						double zValue1, zValue2;
						// The last original row is reached only by the final refined index, whose
						// fraction is zero, so no next row is read.
						if (origValueIdx == origValueCount - 1)
						{
							zValue1 = origZValues[origAngleIdx, origValueIdx];
							zValue2 = origZValues[origAngleIdxPlus1, origValueIdx];
						}
						else
						{
							double zValue1a = origZValues[origAngleIdx, origValueIdx];
							double zValue1b = origZValues[origAngleIdx, origValueIdx + 1];
							double zValue2a = origZValues[origAngleIdxPlus1, origValueIdx];
							double zValue2b = origZValues[origAngleIdxPlus1, origValueIdx + 1];
							zValue1 = zValue1a + (valueInterpolationIdx * (zValue1b - zValue1a)) / valueInterpolationIntervals;
							zValue2 = zValue2a + (valueInterpolationIdx * (zValue2b - zValue2a)) / valueInterpolationIntervals;
						}
						// Without wrapping, the final original angle is reached only by the last
						// refined column, which copies it directly.
						if (!wrapping && (origAngleIdx == origAngleCount - 1))
							_zValues[angleIdx, valueIdx] = zValue1;
						else
							_zValues[angleIdx, valueIdx] = zValue1 + (angleInterpolationIdx * (zValue2 - zValue1)) / angleInterpolationIntervals;
					}
				}
			}
			_angleMinDeg = angleMinDeg;
			_angleStepDeg = angleStepDeg / angleInterpolationIntervals;
			_angleMaxDeg = _angleMinDeg + (_angleCount - 1) * _angleStepDeg;
			_valueMin = valueMin;
			_valueStep = valueStep / valueInterpolationIntervals;
			_valueMax = _valueMin + (_valueCount - 1) * _valueStep;
		}

		public double GetValue(int vIdx)
		{
			return _valueMin + vIdx * _valueStep;
		}

		public double GetAngleDeg(int aIdx)
		{
			return _angleMinDeg + aIdx * _angleStepDeg;
		}
	}
}
