/*
 * Adapts an IIntPetEx, whose curve values are doubles, to the float-based IIntPet interface, and
 * exposes the adapter to COM only through that interface. Every member forwards to the object
 * given to the constructor. Numeric reads narrow the double result to float, and writes hand the
 * float on to the double-taking wrapped methods. Text, unit, zone, parameter and X-value calls
 * pass through with no conversion. The chunk methods copy the caller's float arrays into double
 * arrays for the wrapped call and convert the results back.
 */
using System;
using System.Runtime.InteropServices;
using FENVITEC.IP.API;
// ReSharper disable InconsistentNaming

namespace FENVITEC.IP.UserProgDotNetInterface
{
	[ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
	public class IntPetExToIntPet:IIntPet
	{
		/// <summary>
		/// Receives every call; assigned once in the constructor and never replaced.
		/// </summary>
		private readonly IIntPetEx _intPet;

		public IntPetExToIntPet(IIntPetEx intPet)
		{
			_intPet = intPet;
		}

		/// <summary>
		/// Explicit double-to-float narrowing rounds to the nearest float, so a stored 0.1 comes
		/// back as 0.1f and magnitudes beyond float range become infinity; the other GetCurveData
		/// overloads narrow the same way.
		/// </summary>
		public float GetCurveData(int cn, int index)
		{
			return (float)_intPet.GetCurveData(cn, index);
		}

		public float GetCurveData(int cn, int curveIndex, int index, bool isInputCurve = false)
		{
			return (float)_intPet.GetCurveData(cn, curveIndex, index, isInputCurve);
		}

		public float GetCurveData(int cn, int index, int xval, int yval)
		{
			return (float)_intPet.GetCurveData(cn, index, xval, yval);
		}

		public float GetCurveData(int cn, int curveIndex, int index, int xval, int yval, bool isInputCurve = false)
		{
			return (float)_intPet.GetCurveData(cn, curveIndex, index, xval, yval, isInputCurve);
		}
		
		/// <summary>
		/// Returned as doubles exactly as the wrapped object gives them, unlike the curve value
		/// getters.
		/// </summary>
		public double[] GetXValues(int cn, int curveIndex, int depthIndex, int arrayYIndex = 1)
		{
			return _intPet.GetXValues(cn, curveIndex, depthIndex, arrayYIndex);
		}

		public string GetTextCurveValue(int cn, int index)
		{
			return _intPet.GetTextCurveValue(cn, index);
		}

		public string GetTextCurveValue(int cn, int index, int xval, int yval)
		{
			return _intPet.GetTextCurveValue(cn, index, xval, yval);
		}

		/// <summary>
		/// The float widens exactly to double on the way in, so writes lose no precision; the other
		/// setters behave the same.
		/// </summary>
		public void SetCurveData(int cn, int index, float value)
		{
			_intPet.SetCurveData(cn, index, value);
		}

		public void SetCurveData(int cn, int curveIndex, int index, float value, bool isInputCurve = false)
		{
			_intPet.SetCurveData(cn, curveIndex, index, value, isInputCurve);
		}

		public void SetCurveData(int cn, int index, float value, int xval, int yval)
		{
			_intPet.SetCurveData(cn, index, value, xval, yval);
		}

		public void SetCurveData(int cn, int curveIndex, int index, float value, int xval, int yval, bool isInputCurve = false)
		{
			_intPet.SetCurveData(cn, curveIndex, index, value, xval, yval, isInputCurve);
		}

		public void SetTextCurveValue(int cn, int index, string value)
		{
			_intPet.SetTextCurveValue(cn, index, value);
		}

		public void SetTextCurveValue(int cn, int index, string value, int xval, int yval)
		{
			_intPet.SetTextCurveValue(cn, index, value, xval, yval);
		}

		public void SetNumericParam(int index, float value)
		{
			_intPet.SetNumericParam(index, value);
		}

		// can't do get well attribute because it returns a date.

		public string GetWellText(string attributeName)
		{
			return _intPet.GetWellText(attributeName);
		}

		public void SetWellText(string attributeName, string value)
		{
			_intPet.SetWellText(attributeName, value);
		}

		public string GetLogText(string attributeName, int logRunNumber)
		{
			return _intPet.GetLogText(attributeName, logRunNumber);
		}

		public void SetLogText(string attributeName, string value, int logRunNumber)
		{
			_intPet.SetLogText(attributeName, value, logRunNumber);
		}

		public string GetCurveText(int cn, int textId)
		{
			return _intPet.GetCurveText(cn, textId);
		}

		public void SetCurveText(int cn, int textId, string newValue)
		{
			_intPet.SetCurveText(cn, textId, newValue);
		}

		public void SetZone(int zoneNumber)
		{
			_intPet.SetZone(zoneNumber);
		}

		public IUnit GetUnit(int cn)
		{
			return _intPet.GetUnit(cn);
		}

		public IUnit GetExpectedUnit(int curveIndex, bool isInputCurve)
		{
			return _intPet.GetExpectedUnit(curveIndex, isInputCurve);
            
		}

		public string GetText(int flags, int index, string textName)
		{
			return _intPet.GetText(flags, index, textName);
		}

		public void SetText(int flags, int index, string textName, string newValue)
		{
			_intPet.SetText(flags, index, textName, newValue);
		}

		#region Array methods

		/// <summary>
		/// These serve as the Converter delegates that Array.ConvertAll needs in the
		/// one-dimensional chunk methods; widening is exact, narrowing rounds.
		/// </summary>
		private static double InputToDouble(float input)
		{
			return input;
		}

		private static float DoubleToFloat(double input)
		{
			return (float)input;
		}

		/// <summary>
		/// Builds a double copy of the caller's array and lets the wrapped call fill it by
		/// reference. The caller is then given a new float array converted from that copy, so its
		/// reference ends up on a different array object than the one passed in; elements the call
		/// leaves alone round-trip unchanged.
		/// </summary>
		public void GetCurveDataChunk(int cn, int depthIndex, ref float[] data, int dataLength)
		{
		    float[] tmpArray = data;
		    double[] doubleData = Array.ConvertAll(tmpArray, InputToDouble);
		    _intPet.GetCurveDataChunk(cn, depthIndex, ref doubleData, dataLength);
		    data = Array.ConvertAll(doubleData, DoubleToFloat);
		}

		/// <summary>
		/// Only a double copy reaches the wrapped setter; the caller's float array itself is not
		/// modified.
		/// </summary>
		public void SetCurveDataChunk(int cn, int depthIndex, float[] data, int dataLength)
		{
            float[] tmpArray = data;
            double[] doubleData = Array.ConvertAll(tmpArray, InputToDouble);
            _intPet.SetCurveDataChunk(cn, depthIndex, doubleData, dataLength);
        }

		/// <summary>
		/// Unlike the one-dimensional version, results go back into the caller's existing array
		/// cell by cell, across its full dimensions rather than just the requested window; cells
		/// outside the window return unchanged because float to double to float is exact.
		/// </summary>
		public void GetCurveArrayDataChunk(int cn, int depthIndex, int startXIndex, int startYIndex, ref float[,] data, int xDataLength, int yDataLength)
		{
			double[,] oldData= ConvertMultiDimensionalArray(data);
			_intPet.GetCurveArrayDataChunk(cn, depthIndex, startXIndex, startYIndex, ref oldData, xDataLength, yDataLength);
			for (int i = 0; i < data.GetLength(0); i++)
			{
				for (int j = 0; j < data.GetLength(1); j++)
				{
					data[i, j] = (float)oldData[i, j];
				}
			}
		}
		
		public void SetCurveArrayDataChunk(int cn, int depthIndex, int startXIndex, int startYIndex, float[,] data, int xDataLength, int yDataLength)
		{
			double[,] newData = ConvertMultiDimensionalArray(data);
			_intPet.SetCurveArrayDataChunk(cn, depthIndex, startXIndex, startYIndex, newData, xDataLength, yDataLength);
		}

		/// <summary>
		/// Allocates a double array of the same two dimensions and copies every cell, widening each
		/// float exactly.
		/// </summary>
		private static double[,] ConvertMultiDimensionalArray(float[,] data)
		{
			double[,] newData = new double[data.GetLength(0), data.GetLength(1)];
			for (int i = 0; i < data.GetLength(0); i++)
			{
				for (int j = 0; j < data.GetLength(1); j++)
				{
					newData[i, j] = data[i, j];
				}
			}
            return newData;
		}
	}
		#endregion
}
