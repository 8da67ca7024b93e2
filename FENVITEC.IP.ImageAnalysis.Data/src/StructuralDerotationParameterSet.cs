/*
 * Holds the fixed names, indices and defaults for the structural de-rotation parameters, and
 * converts the interpolation method between its enum value and text. Parsing compares the trimmed,
 * upper-cased input with each enum name and falls back to Block.
 */
using System;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data
{
	/// <summary>
	/// Stores the parameters used to perform structural de-rotation on a FENVITEC.IP.Project.Project object
	/// </summary>
	public static class StructuralDerotationParameterSet
	{
		public enum InterpolationMethod { Block, Linear, Square };

		public const string Name = "Structural_De-rotation";

		public const string DipAngleName = "Structural Dip-Angle";

		/// <summary>
		/// The parameter indices run from 1 to 4, and ParameterCount matches the highest index.
		/// </summary>
		public const int DipAngleIndex = 1;

		public const string DipAzimuthName = "Structural Dip-Azimuth";

		public const int DipAzimuthIndex = 2;

		public const string InterpolationMethodName = "Interpolation Method";

		public const string InterpolationMethodDefault = "Block";

		public const int InterpolationMethodIndex = 3;

		public const string PerformDerotationName = "Perform De-Rotation";

		public const int PerformDerotationIndex = 4;

		public const int ParameterCount = 4;

		public const int AdditionalTabCount = 0;

		public const string FirstTabName = "Zone De-rotation Definitions";

		public static string GetDisplayStringForInterpolationMethod(InterpolationMethod method)
		{
			// The display text is the enum name, so parsing that text gives back the same value.
			return method.ToString();
		}

		public static InterpolationMethod GetInterpolationMethodFromString(String interpolationMethod)
		{
			InterpolationMethod method;
			// Matching ignores case and surrounding spaces, so " linear " gives Linear. A null
			// string throws on Trim.
			interpolationMethod = interpolationMethod.Trim().ToUpper();
			foreach (InterpolationMethod item in Enum.GetValues(typeof(InterpolationMethod)))
			{
				if (GetDisplayStringForInterpolationMethod(item).ToUpper().Equals(interpolationMethod))
				{
					method = item;
					return method;
				}
			}
			// Unrecognised text such as "cubic" falls back to Block, which matches
			// InterpolationMethodDefault.
			return StructuralDerotationParameterSet.InterpolationMethod.Block;
		}
	}
}
